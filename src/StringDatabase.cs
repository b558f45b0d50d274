/*
 * Keeps a static key-to-text table in the game's default language, filled either from a bundled
 * JSON resource or from JSON the caller has already parsed, and serves lookups with a placeholder
 * or key fallback. Both Initialize overloads discard the previous table and read the same
 * languageData array with the same per-row rules.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using LitJson;

public class StringDatabase : MonoBehaviour {
    private static Dictionary<string, string> languages;

    public static string NOT_FOUND_STRING { get { return "[STRING]"; } }

    public static bool Initialize() {
        StringDatabase.languages = new Dictionary<string, string>();

        TextAsset asset = Common.ResourceLoad("Data/data", FileType.json) as TextAsset;
        JsonData data = JsonMapper.ToObject(asset.text);
        data = data["languageData"];
        Debug.Log(string.Format("Start LanguageData. Total Count [{0}] (Data/LanguageData)", data.Count));
        for(int i = 0; i < data.Count; i++) {
            try {
                // The column is named by GameManager's defalutLanguage; when reading it throws,
                // the English column fills in, and a repeated key keeps the last row's text.
                StringDatabase.languages[(string)data[i]["StrKey"]] = (string)data[i][GameManager.Instance.defalutLanguage.ToString()];
            } catch(Exception) {
                StringDatabase.languages[(string)data[i]["StrKey"]] = (string)data[i][LanguageType.English.ToString()];
            }
        }
        Debug.Log(string.Format("Complete LanguageData. Total Count [{0}] (Data/LanguageData).", data.Count));
        return true;
    }

    public static bool Initialize(JsonData data) {
        // This overload expects the root object that holds languageData, not the array itself.
        StringDatabase.languages = new Dictionary<string, string>();

        data = data["languageData"];
        Debug.Log(string.Format("Start LanguageData. Total Count [{0}] (Data/LanguageData)", data.Count));
        for(int i = 0; i < data.Count; i++) {
            try {
                StringDatabase.languages[(string)data[i]["StrKey"]] = (string)data[i][GameManager.Instance.defalutLanguage.ToString()];
            } catch(Exception) {
                StringDatabase.languages[(string)data[i]["StrKey"]] = (string)data[i][LanguageType.English.ToString()];
            }
        }
        Debug.Log(string.Format("Complete LanguageData. Total Count [{0}] (Data/LanguageData).", data.Count));
        return true;
    }
	
	public static string GetString(string strKey) {
        string value = StringDatabase.NOT_FOUND_STRING;
		if(StringDatabase.languages != null && StringDatabase.languages.ContainsKey(strKey)) {
			value = StringDatabase.languages[strKey];
		}
		// The placeholder comes back when Initialize has not run or the key is absent; literal
		// backslash-n pairs become line breaks.
		return value.Replace("\\n", "\n");
	}
	
	public static string GetStringOrOrgString(string strKey) {
        string value = StringDatabase.NOT_FOUND_STRING;
		if(StringDatabase.languages != null && StringDatabase.languages.ContainsKey(strKey)) {
			value = StringDatabase.languages[strKey];
		}
		
		// The key is also returned when the stored text equals the placeholder itself.
		if(value == StringDatabase.NOT_FOUND_STRING) {
			return strKey;
		}
		return value.Replace("\\n", "\n");
	}
}
