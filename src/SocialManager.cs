/*
 * Registers the game's achievements and leaderboards with the UltimateMobile settings and keeps
 * achievement unlock state in step with the game service. Initialize builds the name-keyed
 * achievement table that both the load callback and UpdateAchievementDatas walk, so it must run
 * before either. The callback marks achievements the service already reports as done, only once.
 * UpdateAchievementDatas then unlocks the others whose counts have reached their targets, and it
 * and the score submission do nothing unless the service is connected.
 */
using UnityEngine;
using System.Collections.Generic;

public class SocialManager : MonoBehaviour
{
	private static SocialManager _instance;
	public bool isAchievementSync = false;

	public static SocialManager Instance
	{
		get
		{
			// The first access creates a persistent GameObject carrying this component, so later
			// scene loads keep the same instance.
			if(_instance == null)
			{
				GameObject obj = new GameObject("SocialManager");
				_instance = obj.AddComponent<SocialManager>();
				DontDestroyOnLoad(obj);
			}
			return _instance;
		}
	}
	Dictionary<string, SocialAchievementData> socialAchievementDatas;
	
	void Awake()
	{
		// The handler reads socialAchievementDatas, so an info-loaded event arriving before
		// Initialize would find it null.
		UM_GameServiceManager.ActionAchievementsInfoLoaded += ActionLoadAchievementsInfo;
	}
	
	public void Initialize()
	{
		UltimateMobileSettings.Instance.Achievements.Clear();
		socialAchievementDatas = new Dictionary<string, SocialAchievementData>();
		foreach (AchievementData achievementData in GameDataBase.GetInstance().achievementDatas)
		{
			// Dictionary.Add throws if two achievement rows share a name, and socialId becomes the
			// id that the service calls later use.
			socialAchievementDatas.Add(achievementData.name, new SocialAchievementData(achievementData.type, achievementData.socialId, achievementData.iosCode, achievementData.aosCode, achievementData.completeValue));
		}

		foreach (SocialAchievementData socialAchievementData in socialAchievementDatas.Values)
		{
			UM_Achievement achievement = new UM_Achievement();
			achievement.id = socialAchievementData.achievementId;
			achievement.IOSId = socialAchievementData.iOSId;
			achievement.AndroidId = socialAchievementData.androidId;
			UltimateMobileSettings.Instance.AddAchievement(achievement);	
		}

		UltimateMobileSettings.Instance.Leaderboards.Clear();
		foreach (LeaderboardData leaderboardData in GameDataBase.GetInstance().leaderboardDatas)
		{
			UM_Leaderboard leaderboard = new UM_Leaderboard();
			leaderboard.id = leaderboardData.name;
			leaderboard.IOSId = leaderboardData.iosCode;
			leaderboard.AndroidId = leaderboardData.aosCode;
			UltimateMobileSettings.Instance.AddLeaderboard(leaderboard);
		}
	}

	
	private void ActionLoadAchievementsInfo(UM_Result result)
	{
		if(result.IsSucceeded && !isAchievementSync)
		{
			foreach (SocialAchievementData socialAchievementData in socialAchievementDatas.Values)
			{
				// An achievement counts as complete only when its progress in steps is exactly 1,
				// and once the sync flag is set, later load results are ignored.
				socialAchievementData.isComplete = UM_GameServiceManager.Instance.GetAchievementProgressInSteps(socialAchievementData.achievementId) == 1;
			}
			isAchievementSync = true;

		}
	}
	
	public void UpdateAchievementDatas()
	{
		if(UM_GameServiceManager.Instance.ConnectionSate != UM_ConnectionState.CONNECTED)
		{
			return;
		}
		foreach (SocialAchievementData socialAchievementData in socialAchievementDatas.Values)
		{
			socialAchievementData.UpdateDataValue();
		}
	}
	public void UpdateLeaderBoard(GamePlayMode gamePlayMode)
	{
		if(UM_GameServiceManager.Instance.ConnectionSate != UM_ConnectionState.CONNECTED)
			return;

		UM_GameServiceManager.Instance.SubmitScore("SinglePlayBestScore", (long)(int)UserInfoManager.GetInstance().bestScore);
	}
	
	public class SocialAchievementData
	{
		public string achievementId;
		public string iOSId;
		public string androidId;
		public SocialAchievementType achievementType = SocialAchievementType.Size;
		public int completeValue;
		public bool isComplete;
		
		public SocialAchievementData(SocialAchievementType achievementType, string achievementId, string iOSId, string androidId, int completeValue)
		{
			this.achievementType = achievementType;
			this.achievementId = achievementId;
			this.iOSId = iOSId;
			this.androidId = androidId;
			this.completeValue = completeValue;
		}
		
		public void UpdateDataValue()
		{
			// A completed achievement is skipped, so UnlockAchievement is sent at most once per
			// entry per session.
			if(this.isComplete)
				return;
			
			UserInfoManager userInfo = UserInfoManager.GetInstance();
			
			if(userInfo == null)
				return;
			
			// For example, with a completeValue of 10, a count of 10 or more unlocks the
			// achievement, while 9 leaves it pending for the next update.
			if(userInfo.GetAchievementCount(achievementType) >= completeValue)
			{
				this.isComplete = true;
				UM_GameServiceManager.Instance.UnlockAchievement(achievementId);
			}
		}
	}
}
