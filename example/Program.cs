/*
 * Drives the game through its main paths without the engine. It adds the GameManager and sends
 * Start so every table loads, then builds the coin shop, score digits, loading panel and
 * more-games items by hand, setting each widget before the call that fills it. Each component gets
 * its own new GameObject, and the stub's AddComponent runs Awake at once. The last step signs in
 * to the game service, pushes one achievement counter and the best score through SocialManager,
 * and prints what the service stored.
 */
using System;
using UnityEngine;

// The buyer the shop hands a chosen item to.
public class ShopListener : MonoBehaviour {
	/// <summary>
	/// Private, and reached only by name: the shop forwards a purchase with SendMessage under the
	/// name passed to SetShopData below, so renaming this method stops delivery without any log.
	/// </summary>
	void OnBought(ShopData shopData) {
		Console.WriteLine("  listener got " + shopData.itemId + " (" + shopData.totalValue + " coins)");
	}
}

// Plays the engine's and the player's part; all the work is in src/.
public class Program {
	static T Add<T>(string name) where T : MonoBehaviour, new() {
		return new GameObject(name).AddComponent<T>();
	}

	public static void Main() {
		Console.WriteLine("1. Start");
		GameObject game = new GameObject("GameManager");
		// The language has to be set before Start is sent, because Start hands it to
		// LocalStringDatabase.Initialize; Awake has already run inside AddComponent.
		game.AddComponent<GameManager>().defalutLanguage = LanguageType.Korean;
		game.SendMessage("Start");

		Console.WriteLine("2. Tables");
		Console.WriteLine("  TITLE: " + StringDatabase.GetString("TITLE") + ", CREDITS (English fallback): " + StringDatabase.GetString("CREDITS"));
		Console.WriteLine("  LOADING: " + LocalStringDatabase.GetString("LOADING"));
		Console.WriteLine("  flag KR: " + CountryCodeDatabase.GetNationalFlagName("KR") + ", flag ZZ: " + CountryCodeDatabase.GetNationalFlagName("ZZ"));

		Console.WriteLine("3. Coin shop");
		ChargeShopContainer shop = Add<ChargeShopContainer>("ChargeShop");
		shop.chargeItemContainers = new ChargeItemContainer[2];
		for(int i = 0; i < 2; i++) {
			ChargeItemContainer item = Add<ChargeItemContainer>("Item" + i);
			item.bonusValue = new GameObject("Bonus");
			item.valueIcon = Add<UISprite>("ValueIcon");
			item.priceIcon = Add<UISprite>("PriceIcon");
			item.valueLabel = Add<UILabel>("Value");
			item.bonusLabel = Add<UILabel>("BonusLabel");
			item.priceCashLabel = Add<UILabel>("Cash");
			item.priceInAppLabel = Add<UILabel>("InApp");
			shop.chargeItemContainers[i] = item;
		}
		// Pairs item i with shopDatas[i] up to the shorter of the two lists, so each item's
		// widgets have to be set before this call.
		shop.SetShopData(Add<ShopListener>("Listener").gameObject, "OnBought", false);
		foreach(ChargeItemContainer item in shop.chargeItemContainers) {
			Console.WriteLine("  value " + item.valueLabel.text + ", bonus " + (item.bonusValue.activeInHierarchy ? item.bonusLabel.text : "hidden") + ", price " + item.priceInAppLabel.text);
		}
		// The item was given the shop's object and the name OnBuyItem, and the shop forwards the
		// ShopData to ShopListener.OnBought.
		shop.chargeItemContainers[1].OnClickBuyItem();
		shop.chargeItemContainers[1].OnCashCharge();
		Console.WriteLine("  after cash charge: value " + shop.chargeItemContainers[1].valueLabel.text);

		Console.WriteLine("4. Score digits");
		ScoreDigiController score = Add<ScoreDigiController>("Score");
		score.digitObject = new UISprite[4];
		for(int i = 0; i < 4; i++) {
			score.digitObject[i] = Add<UISprite>("Digit" + i);
		}
		// With four sprites, 305 fills right to left as NUM_5 NUM_0 NUM_3, and the unused fourth
		// sprite shows NUM_BG.
		score.SetDigiNumber(305, DigiType.Normal);
		Console.WriteLine("  305 Normal: " + string.Join(" ", Array.ConvertAll(score.digitObject, d => d.spriteName)));
		score.SetDigiNumber(27, DigiType.Bonus);
		Console.WriteLine("  27 Bonus: " + string.Join(" ", Array.ConvertAll(score.digitObject, d => d.spriteName)));

		Console.WriteLine("5. Loading panel");
		LoadingTopPanel loading = Add<LoadingTopPanel>("Loading");
		int calls = 0;
		int steps = 0;
		loading.closeCallback = () => calls++;
		loading.gameObject.SetActive(true);
		// Stands in for the frame loop and ends only when the panel deactivates itself, after
		// about 2.0 / 0.02 = 100 steps.
		while(loading.gameObject.activeInHierarchy) {
			loading.gameObject.SendMessage("FixedUpdate");
			steps++;
		}
		Console.WriteLine("  closed after " + steps + " steps, callback ran " + calls + " time(s)");

		Console.WriteLine("6. More games");
		MoreGameManager moreGames = Add<MoreGameManager>("MoreGameManager");
		moreGames.itemBackBGTexture = new Texture();
		moreGames.gotItTexture = new Texture();
		// Only this package is reported as installed, so only the first item shows its marker.
		PlatformToolsManager.Instance.installedPackages.Add("com.example.installed");
		MoreGameItemContainer moreGameItem = null;
		foreach(string package in new string[] { "com.example.installed", "com.example.other" }) {
			MoreGamePackage moreGamePackage = new MoreGamePackage();
			moreGamePackage.aosPackage = package;
			moreGamePackage.itemBGTexture = new Texture();
			moreGameItem = Add<MoreGameItemContainer>("MoreGameItem");
			moreGameItem.backBGTexture = Add<UITexture>("Back");
			moreGameItem.ItemBGTexture = Add<UITexture>("Item");
			moreGameItem.GotItTexture = Add<UITexture>("GotIt");
			moreGameItem.gotItButton = new GameObject("GotItButton");
			moreGameItem.SetItem(moreGamePackage, null, string.Empty);
			Console.WriteLine("  " + package + " installed marker: " + moreGameItem.gotItButton.activeInHierarchy);
		}
		moreGameItem.OnClickItem();

		Console.WriteLine("7. Achievements and leaderboard");
		// Connects the service, which the updates below require; while disconnected nothing is
		// unlocked or submitted.
		UM_GameServiceManager.Instance.SignIn(true);
		AchievementData achievement = GameDataBase.GetInstance().achievementDatas[1];
		// A counter exactly equal to completeValue is enough to unlock that achievement on the
		// next update.
		UserInfoManager.GetInstance().achievementCounts[(int)achievement.type] = achievement.completeValue;
		// The leaderboard receives this score truncated to 1234.
		UserInfoManager.GetInstance().bestScore = 1234.75f;
		SocialManager.Instance.UpdateAchievementDatas();
		SocialManager.Instance.UpdateLeaderBoard(GamePlayMode.SinglePlay);
		foreach(UM_Achievement registered in UltimateMobileSettings.Instance.Achievements) {
			Console.WriteLine("  " + registered.id + " steps: " + UM_GameServiceManager.Instance.GetAchievementProgressInSteps(registered.id));
		}
		// The indexer throws KeyNotFoundException if no score was submitted, for example when the
		// player is not signed in.
		Console.WriteLine("  SinglePlayBestScore: " + UM_GameServiceManager.Instance.scores["SinglePlayBestScore"]);
	}
}
