/*
 * Builds a two-item coin shop over the loaded game data. It checks what each item shows, that a
 * click reaches the listener, and that a cash charge redraws the item from its current ShopData.
 */
using NUnit.Framework;
using UnityEngine;

public class BuyListener : MonoBehaviour {
	public ShopData bought;

	void OnBought(ShopData shopData) {
		bought = shopData;
	}
}

public class ShopTests {
	ChargeShopContainer shop;
	BuyListener listener;

	static T Add<T>() where T : MonoBehaviour, new() {
		return new GameObject(typeof(T).Name).AddComponent<T>();
	}

	[SetUp]
	public void SetUp() {
		StartTests.StartGame();
		VelrovoGoogleIAB.Instance.itemPrices.Clear();
		listener = Add<BuyListener>();
		shop = Add<ChargeShopContainer>();
		shop.chargeItemContainers = new ChargeItemContainer[2];
		for(int i = 0; i < 2; i++) {
			ChargeItemContainer item = Add<ChargeItemContainer>();
			item.bonusValue = new GameObject("Bonus");
			item.valueIcon = Add<UISprite>();
			item.priceIcon = Add<UISprite>();
			item.valueLabel = Add<UILabel>();
			item.bonusLabel = Add<UILabel>();
			item.priceCashLabel = Add<UILabel>();
			item.priceInAppLabel = Add<UILabel>();
			shop.chargeItemContainers[i] = item;
		}
		shop.SetShopData(listener.gameObject, "OnBought", false);
	}

	[Test]
	public void ItemsShowBonusWithCommasAndPriceFromStoreOrTable() {
		ChargeItemContainer small = shop.chargeItemContainers[0];
		ChargeItemContainer large = shop.chargeItemContainers[1];
		Assert.That(small.bonusValue.activeInHierarchy, Is.False);
		Assert.That(large.bonusValue.activeInHierarchy, Is.True);
		Assert.That(large.bonusLabel.text, Is.EqualTo("2,500"));
		Assert.That(large.valueLabel.text, Is.EqualTo("12,500"));
		// With no store price, the table's local price text is shown.
		Assert.That(large.priceInAppLabel.text, Is.EqualTo("11,000원"));

		VelrovoGoogleIAB.Instance.itemPrices["coin_large"] = "₩12,000";
		shop.SetShopData(listener.gameObject, "OnBought", false);
		// A store price replaces the table text once SetShopData runs again; the small item has no
		// store price and keeps its table price.
		Assert.That(large.priceInAppLabel.text, Is.EqualTo("₩12,000"));
		Assert.That(small.priceInAppLabel.text, Is.EqualTo("1,100원"));

		// Neither of these store answers is shown; the test expects the table price instead.
		foreach(string failed in new string[] { "Error", "0.99 $" }) {
			VelrovoGoogleIAB.Instance.itemPrices["coin_large"] = failed;
			shop.SetShopData(listener.gameObject, "OnBought", false);
			Assert.That(large.priceInAppLabel.text, Is.EqualTo("11,000원"));
		}
	}

	[Test]
	public void BuyClickHandsTheItemToTheShopListener() {
		shop.chargeItemContainers[1].OnClickBuyItem();
		Assert.That(listener.bought, Is.SameAs(GameDataBase.GetInstance().shopDatas[1]));

		ChargeItemContainer alone = shop.chargeItemContainers[0];
		// With no listener object the click has to do nothing, so bought still holds the earlier
		// item.
		alone.SetItem(GameDataBase.GetInstance().shopDatas[0], null, "OnBought");
		Assert.DoesNotThrow(() => alone.OnClickBuyItem());
		Assert.That(listener.bought, Is.SameAs(GameDataBase.GetInstance().shopDatas[1]));
	}

	[Test]
	public void CashChargeRefillsTheShopFromGameData() {
		ShopData changed = GameDataBase.GetInstance().shopDatas[0];
		// Changes the shared ShopData itself; StartGame in SetUp loads fresh objects for the next
		// test.
		changed.totalValue = 3000;
		shop.chargeItemContainers[0].OnCashCharge();
		Assert.That(shop.chargeItemContainers[0].valueLabel.text, Is.EqualTo("3,000"));

		shop.chargeItemContainers[0].OnClickBuyItem();
		Assert.That(listener.bought, Is.SameAs(changed));
	}
}
