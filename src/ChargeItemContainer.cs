/*
 * Fills one shop row for a coin pack from a ShopData and passes its clicks on to a listener.
 * SetItem must run first, because it stores the data, listener object and method name that ByuItem
 * later hands to SendMessage. It also picks the shown price from the Google store price table,
 * falling back to the localized local price.
 */
using UnityEngine;
using Assets.Scripts.Util;

public class ChargeItemContainer : MonoBehaviour {
	public GameObject  bonusValue;
	public UISprite  valueIcon;
	public UISprite  priceIcon;
	public UILabel  valueLabel;
	public UILabel  bonusLabel;
	public UILabel  priceCashLabel;
	public UILabel  priceInAppLabel;
	
	ShopData shopData;
	GameObject eventListenerObject = null;
	string listenerFuncName = string.Empty;


	public void SetItem(ShopData shopData,GameObject eventListenerObject, string listenerFuncName){
		this.shopData = shopData;
		this.eventListenerObject = eventListenerObject;
		this.listenerFuncName = listenerFuncName;
		// The bonus block is shown only for a positive bonus, and it is hidden again otherwise so
		// a reused row does not keep an old bonus.
		if(shopData.bonus>0){
			bonusValue.SetActive(true);
			bonusLabel.text = FMUtil.FormatComma(shopData.bonusValue);
		} else {
			bonusValue.SetActive(false);
		}
		valueIcon.spriteName = "coin";
		priceIcon.gameObject.SetActive(true);
		priceIcon.gameObject.SetActive(false);
		priceCashLabel.gameObject.SetActive(false);
		priceInAppLabel.gameObject.SetActive(true);
		
		string itemPrice = string.Empty;
		
		// The local price is used when the store has loaded no prices or has no entry for this
		// item id, so the indexer below never sees a missing key.
		if(VelrovoGoogleIAB.Instance.itemPrices.Count == 0 || ( VelrovoGoogleIAB.Instance.itemPrices.Count != 0 && !VelrovoGoogleIAB.Instance.itemPrices.ContainsKey(shopData.itemId)))
		{
			itemPrice = StringDatabase.GetString(shopData.localPrice);
		}
		else
		{
			itemPrice = VelrovoGoogleIAB.Instance.itemPrices[shopData.itemId];
		}

		// A null or empty store price, or one of the listed literals, is replaced by the localized
		// local price.
		if(itemPrice == null || itemPrice == "0.99 $" || itemPrice == string.Empty || itemPrice=="Error")
		{
			priceInAppLabel.text = StringDatabase.GetString(shopData.localPrice);
		}
		else
		{
			priceInAppLabel.text = itemPrice;
		}
		valueLabel.text = FMUtil.FormatComma(shopData.totalValue);
	}
	public void OnClickBuyItem() {
		ByuItem();
	}
	
	public void ByuItem(){
		// Without a listener or method name a click does nothing, and DontRequireReceiver keeps
		// SendMessage from raising an error when no receiver has that method.
		if(eventListenerObject!=null && listenerFuncName!=string.Empty){
			eventListenerObject.SendMessage(listenerFuncName,shopData,SendMessageOptions.DontRequireReceiver);
		}
	}
	
	public void OnCashCharge(){
		// Requires the listener object to carry a ChargeShopContainer; otherwise chargeShopContainer
		// is null and the call throws.
		ChargeShopContainer chargeShopContainer = eventListenerObject.GetComponent<ChargeShopContainer>();
		chargeShopContainer.SetShopData(chargeShopContainer.eventListenerObject,chargeShopContainer.listenerFuncName,chargeShopContainer.objDestroy);
	}
	
	
	
}
