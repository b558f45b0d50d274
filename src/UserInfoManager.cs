/// <summary>
/// The player's best score and a counter for each kind of achievement.
/// </summary>
public class UserInfoManager {
	private static UserInfoManager instance = null;

	public float bestScore = 0;
	public int[] achievementCounts = new int[(int)SocialAchievementType.Size];

	public static UserInfoManager GetInstance() {
		if(instance == null) {
			instance = new UserInfoManager();
		}
		return instance;
	}

	public int GetAchievementCount(SocialAchievementType type) {
		return achievementCounts[(int)type];
	}
}
