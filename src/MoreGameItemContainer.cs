/*
 * Fills one more-games entry from a MoreGamePackage, using shared textures from MoreGameManager,
 * and opens that package's market page on click.
 */
using UnityEngine;

public class MoreGameItemContainer : MonoBehaviour {
	public UITexture backBGTexture;
	public UITexture ItemBGTexture;
	public UITexture GotItTexture;

	public GameObject gotItButton;

	private MoreGamePackage moreGamePackage;
	private GameObject eventListenerObject;
	private string listenerFuncName;

	public void SetItem(MoreGamePackage moreGamePackage, GameObject eventListenerObject, string listenerFuncName) {
		this.moreGamePackage = moreGamePackage;
		this.eventListenerObject = eventListenerObject;
		this.listenerFuncName = listenerFuncName;
		backBGTexture.mainTexture = MoreGameManager.Instance.itemBackBGTexture;
		ItemBGTexture.mainTexture = moreGamePackage.itemBGTexture;
		GotItTexture.mainTexture = MoreGameManager.Instance.gotItTexture;

		// The got-it button shows only when the package's aosPackage is already installed.
		gotItButton.SetActive(PlatformToolsManager.Instance.IsAppInstalled(moreGamePackage.aosPackage));
	}

	public void OnClickItem() {
		// SetItem must run first; otherwise moreGamePackage is still null here.
		Application.OpenURL("market://details?id=" + moreGamePackage.aosPackage);
	}
}
