/*
 * Builds a static key-to-text table for one language from a bundled JSON resource and serves
 * lookups from it. Until Initialize runs, lookups return the placeholder or the key itself.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using LitJson;

public class LocalStringDatabase : MonoBehaviour {
    private static Dictionary<string, string> languages;

    public static string NOT_FOUND_STRING { get { return "[STRING]"; } }

    public static bool Initialize(LanguageType langType) {
        LocalStringDatabase.languages = new Dictionary<string, string>();

        TextAsset asset = Common.ResourceLoad("Data/localString", FileType.json) as TextAsset;
        JsonData data = JsonMapper.ToObject(asset.text);
        data = data["locallanguageData"];
        Debug.Log(string.Format("Start LanguageData. Total Count [{0}] (Data/locallanguageData)", data.Count));
        for(int i = 0; i < data.Count; i++) {
            try {
                // If reading the requested language's column throws, the English column is used
                // instead; if that also throws, the exception escapes and the table keeps only the
                // rows read so far. A repeated key keeps the last row's text.
                LocalStringDatabase.languages[(string)data[i]["StrKey"]] = (string)data[i][langType.ToString()];
            } catch(Exception) {
                LocalStringDatabase.languages[(string)data[i]["StrKey"]] = (string)data[i][LanguageType.English.ToString()];
            }
        }
        Debug.Log(string.Format("Complete LanguageData. Total Count [{0}] (Data/locallanguageData).", data.Count));
        return true;
    }
	
	public static string GetString(string strKey) {
        string value = LocalStringDatabase.NOT_FOUND_STRING;
		if(LocalStringDatabase.languages != null && LocalStringDatabase.languages.ContainsKey(strKey)) {
			value = LocalStringDatabase.languages[strKey];
		}
		// Stored text holds backslash-n as two characters; these become real line breaks, so a
		// stored A\nB prints on two lines.
		return value.Replace("\\n", "\n");
	}
	
	public static string GetStringOrOrgString(string strKey) {
        string value = LocalStringDatabase.NOT_FOUND_STRING;
		if(LocalStringDatabase.languages != null && LocalStringDatabase.languages.ContainsKey(strKey)) {
			value = LocalStringDatabase.languages[strKey];
		}
		
		// A stored value that equals the placeholder text is also treated as missing.
		if(value == LocalStringDatabase.NOT_FOUND_STRING) {
			return strKey;
		}
		return value.Replace("\\n", "\n");
	}
}
