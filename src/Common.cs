using UnityEngine;

public enum FileType {
	json,
}

// Column names of the string tables.
public enum LanguageType {
	English,
	Korean,
}

public enum DigiType {
	Normal,
	Bonus,
	BallCount,
}

public enum GamePlayMode {
	SinglePlay,
}

public enum SocialAchievementType {
	PlayCount,
	BestScore,
	CoinCount,
	Size,
}

public class Common {
	// Seconds the loading panel stays up before it closes itself.
	public const float LoadingWaitingTime = 2.0f;

	public static Object ResourceLoad(string path, FileType fileType) {
		return Resources.Load(path);
	}
}
