using System.Collections.Generic;
using NUnit.Framework;

public class SocialTests {
	UM_GameServiceManager service = UM_GameServiceManager.Instance;
	int[] counts;

	[SetUp]
	public void SetUp() {
		StartTests.StartGame();
		service.ConnectionSate = UM_ConnectionState.DISCONNECTED;
		service.achievementSteps.Clear();
		service.scores.Clear();
		SocialManager.Instance.isAchievementSync = false;
		// A fresh counter array, kept in counts so the tests can set counters directly.
		counts = UserInfoManager.GetInstance().achievementCounts = new int[(int)SocialAchievementType.Size];
	}

	[Test]
	public void InitializeRegistersEachEntryOnceAndRejectsDuplicateNames() {
		List<AchievementData> achievements = GameDataBase.GetInstance().achievementDatas;
		// Start has already run Initialize once, so the expected lists also show that a second run
		// adds no duplicate entries.
		SocialManager.Instance.Initialize();
		Assert.That(UltimateMobileSettings.Instance.Achievements.ConvertAll(a => a.id + " " + a.IOSId + " " + a.AndroidId),
			Is.EqualTo(new string[] { "ach_first_play ios.first_play aos_first_play", "ach_high_score ios.high_score aos_high_score" }));
		Assert.That(UltimateMobileSettings.Instance.Leaderboards.ConvertAll(l => l.id + " " + l.IOSId + " " + l.AndroidId),
			Is.EqualTo(new string[] { "SinglePlayBestScore ios.best_score aos_best_score" }));

		// Appending the first row again repeats its name, which Initialize is expected to reject
		// with ArgumentException.
		achievements.Add(achievements[0]);
		Assert.That(() => SocialManager.Instance.Initialize(), Throws.ArgumentException);
	}

	[Test]
	public void SucceededInfoLoadMarksCompletedAchievementsOnce() {
		service.achievementSteps["ach_first_play"] = 1;
		// A failed info load leaves the achievements unsynced.
		service.SignIn(false);
		Assert.That(SocialManager.Instance.isAchievementSync, Is.False);
		service.SignIn(true);
		Assert.That(SocialManager.Instance.isAchievementSync, Is.True);
		service.achievementSteps["ach_high_score"] = 1;
		// ach_high_score was completed only after the first sync, so this second load is expected
		// not to mark it.
		service.SignIn(true);

		// Marked achievements are not unlocked again.
		service.achievementSteps.Clear();
		for(int i = 0; i < counts.Length; i++) counts[i] = 100000;
		// Every counter is far above its goal, yet only the achievement that was not marked at
		// sync is unlocked.
		SocialManager.Instance.UpdateAchievementDatas();
		Assert.That(service.GetAchievementProgressInSteps("ach_first_play"), Is.EqualTo(0));
		Assert.That(service.GetAchievementProgressInSteps("ach_high_score"), Is.EqualTo(1));
	}

	[Test]
	public void AchievementUnlocksOnceWhenConnectedAndItsCounterIsReached() {
		AchievementData highScore = GameDataBase.GetInstance().achievementDatas[1];
		counts[(int)highScore.type] = highScore.completeValue;
		// While disconnected, a reached counter unlocks nothing.
		SocialManager.Instance.UpdateAchievementDatas();
		Assert.That(service.achievementSteps, Is.Empty);

		service.SignIn(true);
		counts[(int)highScore.type] = highScore.completeValue - 1;
		SocialManager.Instance.UpdateAchievementDatas();
		Assert.That(service.achievementSteps, Is.Empty);
		counts[(int)highScore.type] = highScore.completeValue;
		SocialManager.Instance.UpdateAchievementDatas();
		Assert.That(service.GetAchievementProgressInSteps("ach_high_score"), Is.EqualTo(1));
		service.achievementSteps.Clear();
		// An achievement already unlocked is not sent again, even though the service no longer
		// shows its step.
		SocialManager.Instance.UpdateAchievementDatas();
		Assert.That(service.achievementSteps, Is.Empty);
	}

	[Test]
	public void LeaderboardGetsTheTruncatedBestScoreOnlyWhenConnected() {
		// 1234.9 is expected to be truncated, not rounded, to 1234.
		UserInfoManager.GetInstance().bestScore = 1234.9f;
		SocialManager.Instance.UpdateLeaderBoard(GamePlayMode.SinglePlay);
		Assert.That(service.scores, Is.Empty);
		service.SignIn(true);
		SocialManager.Instance.UpdateLeaderBoard(GamePlayMode.SinglePlay);
		Assert.That(service.scores["SinglePlayBestScore"], Is.EqualTo(1234L));
	}
}
