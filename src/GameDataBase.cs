/*
 * Keeps the game's data tables in one lazily created instance. Initialize reads the Data/data JSON
 * resource and rebuilds the achievement, leaderboard and coin shop lists from its three arrays,
 * keeping row order. ShopData values are stored through the obscured types' implicit conversions.
 */
using UnityEngine;
using System.Collections.Generic;

using LitJson;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// One coin shop item; localPrice is the StringDatabase key of its local price text.
/// </summary>
public class ShopData {
	/// <summary>
	/// _Size counts the charge types, here 2.
	/// </summary>
	public enum ChargeType {
		Cash,
		InApp,
		_Size
	}

	public ObscuredString itemId = string.Empty;
	public ObscuredString localPrice = string.Empty;
	public ObscuredInt bonus = 0;
	public ObscuredInt bonusValue = 0;
	public ObscuredInt totalValue = 0;
}

public class GameDataBase {
	private static GameDataBase instance = null;

	public List<AchievementData> achievementDatas = new List<AchievementData>();
	public List<LeaderboardData> leaderboardDatas = new List<LeaderboardData>();
	public List<ShopData> shopDatas = new List<ShopData>();

	public static GameDataBase GetInstance() {
		if(instance == null) {
			instance = new GameDataBase();
		}
		return instance;
	}

	/// <summary>
	/// Loads Data/data and replaces the earlier lists; a missing or mistyped field throws.
	/// </summary>
	public bool Initialize() {
		// Resources.Load gives null when no such file exists, and reading asset.text then throws
		// before any list has been replaced.
		TextAsset asset = Common.ResourceLoad("Data/data", FileType.json) as TextAsset;
		JsonData dataAll = JsonMapper.ToObject(asset.text);

		// Each list is a new object, so a caller that held the earlier list keeps the old rows.
		achievementDatas = new List<AchievementData>();
		JsonData rows = dataAll["achievementData"];
		for(int i = 0; i < rows.Count; i++) {
			AchievementData data = new AchievementData();
			data.index = (int)rows[i]["index"];
			data.name = (string)rows[i]["name"];
			// Any integer is accepted, including one that has no SocialAchievementType name.
			data.type = (SocialAchievementType)(int)rows[i]["type"];
			data.socialId = (string)rows[i]["socialId"];
			data.iosCode = (string)rows[i]["iosCode"];
			data.aosCode = (string)rows[i]["aosCode"];
			data.completeValue = (int)rows[i]["completeValue"];
			achievementDatas.Add(data);
		}

		leaderboardDatas = new List<LeaderboardData>();
		rows = dataAll["leaderboardData"];
		for(int i = 0; i < rows.Count; i++) {
			LeaderboardData data = new LeaderboardData();
			data.index = (int)rows[i]["index"];
			data.name = (string)rows[i]["name"];
			data.iosCode = (string)rows[i]["iosCode"];
			data.aosCode = (string)rows[i]["aosCode"];
			leaderboardDatas.Add(data);
		}

		shopDatas = new List<ShopData>();
		rows = dataAll["shopData"];
		for(int i = 0; i < rows.Count; i++) {
			ShopData data = new ShopData();
			data.itemId = (string)rows[i]["itemId"];
			data.localPrice = (string)rows[i]["localPrice"];
			data.bonus = (int)rows[i]["bonus"];
			data.bonusValue = (int)rows[i]["bonusValue"];
			data.totalValue = (int)rows[i]["totalValue"];
			shopDatas.Add(data);
		}
		Debug.Log(string.Format("Complete GameData. Achievements [{0}] Leaderboards [{1}] Shop [{2}] (Data/data).", achievementDatas.Count, leaderboardDatas.Count, shopDatas.Count));
		// Errors come out as exceptions, so this only ever returns true.
		return true;
	}
}
