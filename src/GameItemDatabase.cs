using UnityEngine;

using LitJson;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// The Obscured types keep the values masked in memory to resist memory editing.
/// </summary>
public class BallPriceData {
	//ball index
	public ObscuredInt index  = 0;
	// ball value
	public ObscuredInt value = 0;
}

/// <summary>
/// Defaults: type is SocialAchievementType.Size, the strings are empty and completeValue is 0 until
/// filled from data.
/// </summary>
public class AchievementData {
	// key value
	public ObscuredInt			index			= 0;

	// achievement name
	public ObscuredString		name			= string.Empty;
	
	// achievement type
	public SocialAchievementType	type			= SocialAchievementType.Size;
	
	// social id of achievement
	public ObscuredString		socialId		= string.Empty;
		
	// id of achievement for ios 
	public ObscuredString 		iosCode 		= string.Empty;	
				
	// id of achievement for android 
	public ObscuredString 		aosCode 		= string.Empty;
	
	// complete value
	public ObscuredInt			completeValue	= 0;	
}

public class LeaderboardData {
	// key value
	public ObscuredInt		index			= 0;

	// leaderboard name
	public ObscuredString	name			= string.Empty;
		
	// id of leaderboard for ios 
	public ObscuredString 	iosCode 		= string.Empty;
			
	// id of leaderboard for android 
	public ObscuredString 	aosCode 		= string.Empty;
}

/// <summary>
/// type defaults to ShopData.ChargeType._Size until set.
/// </summary>
public class SingleContinuePriceData {
	// key value
	public ObscuredInt index = 0;

	// charge type
	public ShopData.ChargeType type = ShopData.ChargeType._Size;
	
	// continue price
	public ObscuredInt price = 0;
	
}
