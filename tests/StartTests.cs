/*
 * Starts the game as the engine would, which every other test class also does in its SetUp, and
 * checks that one start fills each table and registers the social entries.
 */
using NUnit.Framework;
using UnityEngine;

public class StartTests {
	// Plays the engine's part: the GameManager object, its inspector language, then Start.
	public static void StartGame() {
		// Each call adds a new GameManager object, and its Awake replaces GameManager.Instance.
		GameObject obj = new GameObject("GameManager");
		obj.AddComponent<GameManager>().defalutLanguage = LanguageType.Korean;
		obj.SendMessage("Start");
	}

	[Test]
	public void StartLoadsEveryTableAndRegistersSocialEntries() {
		StartGame();
		Assert.That(StringDatabase.GetString("TITLE"), Is.EqualTo("볼 샷"));
		Assert.That(LocalStringDatabase.GetString("LOADING"), Is.EqualTo("로딩 중..."));
		Assert.That(CountryCodeDatabase.GetNationalFlagName("JP"), Is.EqualTo("flag_jp"));
		Assert.That((string)GameDataBase.GetInstance().shopDatas[1].itemId, Is.EqualTo("coin_large"));
		Assert.That(UltimateMobileSettings.Instance.Achievements[1].id, Is.EqualTo("ach_high_score"));
		Assert.That(UltimateMobileSettings.Instance.Leaderboards[0].id, Is.EqualTo("SinglePlayBestScore"));
	}
}
