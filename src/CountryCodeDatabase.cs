/*
 * Loads a country list from a bundled JSON resource into a static list, then answers lookups by
 * two-letter code by scanning that list. Initialize must run before either lookup, because the
 * list stays null until then.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using LitJson;

public class CountryCodeData {
	public int nCode = 0;
	public string name = string.Empty;
	public string a2Code = string.Empty;
	public string spriteName = string.Empty;		
}

public class CountryCodeDatabase : MonoBehaviour {
	private static List<CountryCodeData> countryCodeDatas = null;

	public static bool Initialize() {
		try {
			TextAsset asset = Common.ResourceLoad("Data/iso3166-1", FileType.json) as TextAsset;
			JsonData dataAll = JsonMapper.ToObject(asset.text);
			// The parameterless overload only finds and parses the resource; building the list is
			// left to the JsonData overload.
			return CountryCodeDatabase.Initialize(dataAll);
		} catch {
			throw;
		}
	}

	public static bool Initialize(JsonData jsData) {
		try {
			// A fresh list replaces any earlier one, so calling Initialize again reloads rather
			// than appends.
			CountryCodeDatabase.countryCodeDatas = new List<CountryCodeData>();
			JsonData dataAll = jsData["countryCode"];
			Debug.Log(string.Format("Start CountryCodeData. Total Count [{0}] (Data/countryCode)", dataAll.Count));			
			for(int i = 0; i < dataAll.Count; i++) {
				CountryCodeData data = new CountryCodeData();
				data.nCode = (int)dataAll[i]["nCode"];
				data.name = (string)dataAll[i]["name"];
				data.a2Code = (string)dataAll[i]["a2Code"];
				data.spriteName = (string)dataAll[i]["spriteName"];

				CountryCodeDatabase.countryCodeDatas.Add(data);
			}
			Debug.Log(string.Format("Complete CountryCodeData. Total Count [{0}] (Data/countryCode).", dataAll.Count));
		} catch {
			throw;
		}

		return true;
	}

	public static CountryCodeData GetCountryCodeData(string a2Code) {
		for(int i = 0; i < CountryCodeDatabase.countryCodeDatas.Count; i++) {
			// The linear scan returns the first entry whose code matches exactly, case included,
			// so a later entry with the same code is never reached.
			if(CountryCodeDatabase.countryCodeDatas[i].a2Code == a2Code) {
				return CountryCodeDatabase.countryCodeDatas[i];
			}	
		}
		return null;
	}
	
	public static string GetNationalFlagName(string a2Code) {
		for(int i = 0; i < CountryCodeDatabase.countryCodeDatas.Count; i++) {
			if(CountryCodeDatabase.countryCodeDatas[i].a2Code == a2Code) {
				return CountryCodeDatabase.countryCodeDatas[i].spriteName;
			}				
		}
		
		// An unmatched code yields the literal "none" rather than null.
		return "none";
	}
	
}
