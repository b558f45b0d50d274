using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Coin shop panel: fills its item containers with the shop data in order and hands a bought
/// item on to its own listener by message name.
/// </summary>
public class ChargeShopContainer : MonoBehaviour {
	public ChargeItemContainer[] chargeItemContainers;

	public GameObject eventListenerObject = null;
	public string listenerFuncName = string.Empty;
	public bool objDestroy = false;

	public void SetShopData(GameObject eventListenerObject, string listenerFuncName, bool objDestroy) {
		this.eventListenerObject = eventListenerObject;
		this.listenerFuncName = listenerFuncName;
		this.objDestroy = objDestroy;
		List<ShopData> shopDatas = GameDataBase.GetInstance().shopDatas;
		for(int i = 0; i < chargeItemContainers.Length && i < shopDatas.Count; i++) {
			chargeItemContainers[i].SetItem(shopDatas[i], gameObject, "OnBuyItem");
		}
	}

	void OnBuyItem(ShopData shopData) {
		if(eventListenerObject != null) {
			eventListenerObject.SendMessage(listenerFuncName, shopData, SendMessageOptions.DontRequireReceiver);
		}
	}
}
