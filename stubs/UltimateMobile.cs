// Stand-in for the mobile game service plug-in (achievements and leaderboards). It is a sign-in
// service, so nothing is reached: it keeps each achievement's steps and each leaderboard's
// submitted score in memory, starts disconnected, and SignIn stands for the player signing in.
using System;
using System.Collections.Generic;

public enum UM_ConnectionState {
	DISCONNECTED,
	CONNECTED
}

public class UM_Result {
	public bool IsSucceeded;

	public UM_Result(bool isSucceeded) {
		IsSucceeded = isSucceeded;
	}
}

public class UM_Achievement {
	public string id;
	public string IOSId;
	public string AndroidId;
}

public class UM_Leaderboard {
	public string id;
	public string IOSId;
	public string AndroidId;
}

public class UltimateMobileSettings {
	public static readonly UltimateMobileSettings Instance = new UltimateMobileSettings();
	public List<UM_Achievement> Achievements = new List<UM_Achievement>();
	public List<UM_Leaderboard> Leaderboards = new List<UM_Leaderboard>();

	public void AddAchievement(UM_Achievement achievement) {
		Achievements.Add(achievement);
	}

	public void AddLeaderboard(UM_Leaderboard leaderboard) {
		Leaderboards.Add(leaderboard);
	}
}

public class UM_GameServiceManager {
	public static readonly UM_GameServiceManager Instance = new UM_GameServiceManager();
	public static event Action<UM_Result> ActionAchievementsInfoLoaded;

	public UM_ConnectionState ConnectionSate = UM_ConnectionState.DISCONNECTED;
	public Dictionary<string, int> achievementSteps = new Dictionary<string, int>();
	public Dictionary<string, long> scores = new Dictionary<string, long>();

	// The player signs in; then the achievements' info arrives, loaded or failed.
	public void SignIn(bool infoLoaded) {
		ConnectionSate = UM_ConnectionState.CONNECTED;
		if(ActionAchievementsInfoLoaded != null) {
			ActionAchievementsInfoLoaded(new UM_Result(infoLoaded));
		}
	}

	public int GetAchievementProgressInSteps(string id) {
		int steps;
		achievementSteps.TryGetValue(id, out steps);
		return steps;
	}

	public void UnlockAchievement(string id) {
		achievementSteps[id] = 1;
	}

	public void SubmitScore(string leaderboardId, long score) {
		scores[leaderboardId] = score;
	}
}
