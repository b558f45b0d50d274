using UnityEngine;

/// <summary>
/// One game of the more-games list: its Android package name and item picture.
/// </summary>
public class MoreGamePackage {
	public string aosPackage = string.Empty;
	public Texture itemBGTexture;
}

public class MoreGameManager : MonoBehaviour {
	public static MoreGameManager Instance;

	public Texture itemBackBGTexture;
	public Texture gotItTexture;

	void Awake() {
		Instance = this;
	}
}
