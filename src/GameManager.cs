using UnityEngine;

/// <summary>
/// The start: loads every table, then registers the achievements and leaderboards.
/// </summary>
public class GameManager : MonoBehaviour {
	public static GameManager Instance;

	public LanguageType defalutLanguage = LanguageType.English;

	void Awake() {
		Instance = this;
	}

	void Start() {
		StringDatabase.Initialize();
		LocalStringDatabase.Initialize(defalutLanguage);
		CountryCodeDatabase.Initialize();
		GameDataBase.GetInstance().Initialize();
		SocialManager.Instance.Initialize();
	}
}
