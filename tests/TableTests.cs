/*
 * Checks lookups in the string, local string and country tables after a Korean start, including
 * fallbacks and rejected input.
 */
using NUnit.Framework;
using LitJson;

public class TableTests {
	[SetUp]
	public void SetUp() {
		StartTests.StartGame();
	}

	[Test]
	public void StringTablesUseTheirLanguageAndFallBack() {
		// The test expects CREDITS to have no Korean text, so the English text is returned.
		Assert.That(StringDatabase.GetString("CREDITS"), Is.EqualTo("Credits"));
		Assert.That(StringDatabase.GetString("HELP"), Is.EqualTo("탭하여\n발사"));
		// A missing key gives [STRING], while GetStringOrOrgString returns the key itself.
		Assert.That(StringDatabase.GetString("MISSING"), Is.EqualTo("[STRING]"));
		Assert.That(StringDatabase.GetStringOrOrgString("MISSING"), Is.EqualTo("MISSING"));

		// Loading new JSON replaces the whole table, so TITLE is gone afterwards.
		StringDatabase.Initialize(JsonMapper.ToObject("{\"languageData\":[{\"StrKey\":\"K\",\"English\":\"e\",\"Korean\":\"k\"}]}"));
		Assert.That(StringDatabase.GetString("K"), Is.EqualTo("k"));
		Assert.That(StringDatabase.GetString("TITLE"), Is.EqualTo("[STRING]"));

		LocalStringDatabase.Initialize(LanguageType.English);
		Assert.That(LocalStringDatabase.GetString("LOADING"), Is.EqualTo("Loading..."));
		LocalStringDatabase.Initialize(LanguageType.Korean);
		Assert.That(LocalStringDatabase.GetString("RETRY"), Is.EqualTo("Retry"));
		Assert.That(LocalStringDatabase.GetStringOrOrgString("MISSING"), Is.EqualTo("MISSING"));
	}

	[Test]
	public void CountryTableFindsRowsAndRejectsIncompleteOnes() {
		Assert.That(CountryCodeDatabase.GetCountryCodeData("US").nCode, Is.EqualTo(840));
		Assert.That(CountryCodeDatabase.GetCountryCodeData("ZZ"), Is.Null);
		Assert.That(CountryCodeDatabase.GetNationalFlagName("ZZ"), Is.EqualTo("none"));
		// A row without its code columns is expected to make Initialize throw.
		Assert.That(() => CountryCodeDatabase.Initialize(JsonMapper.ToObject("{\"countryCode\":[{\"nCode\":1,\"name\":\"X\"}]}")), Throws.Exception);
	}
}
