/*
 * Drives the score digits, the loading panel and a more-games item directly. It plays the frame
 * loop by sending FixedUpdate by hand and captures console output where the stub prints.
 */
using System;
using System.IO;
using NUnit.Framework;
using UnityEngine;

public class WidgetTests {
	[Test]
	public void DigitsFillRightToLeftAndKeepTheLowestDigits() {
		ScoreDigiController score = new GameObject("Score").AddComponent<ScoreDigiController>();
		score.digitObject = new UISprite[4];
		for(int i = 0; i < 4; i++) {
			score.digitObject[i] = new GameObject("Digit").AddComponent<UISprite>();
		}
		Func<string> sprites = () => string.Join(" ", Array.ConvertAll(score.digitObject, digit => digit.spriteName));

		score.SetDigiNumber(9999, DigiType.Normal);
		// Writing 305 after 9999 checks that the fourth digit goes back to NUM_BG.
		score.SetDigiNumber(305, DigiType.Normal);
		Assert.That(sprites(), Is.EqualTo("NUM_5 NUM_0 NUM_3 NUM_BG"));
		// Only the lowest four digits fit: 123456 shows 6 5 4 3.
		score.SetDigiNumber(123456, DigiType.Normal);
		Assert.That(sprites(), Is.EqualTo("NUM_6 NUM_5 NUM_4 NUM_3"));
		// Bonus and BallCount show fewer digits: one for 27 and two for 123.
		score.SetDigiNumber(27, DigiType.Bonus);
		Assert.That(sprites(), Is.EqualTo("NUM_7 NUM_BG NUM_BG NUM_BG"));
		score.SetDigiNumber(123, DigiType.BallCount);
		Assert.That(sprites(), Is.EqualTo("NUM_3 NUM_2 NUM_BG NUM_BG"));
	}

	[Test]
	public void LoadingPanelClosesOnceAfterTheWaitingTime() {
		LoadingTopPanel panel = new GameObject("Loading").AddComponent<LoadingTopPanel>();
		int calls = 0;
		// 2.0 / 0.02 gives 100 steps.
		int steps = (int)(Common.LoadingWaitingTime / Time.deltaTime);
		Action step = () => panel.gameObject.SendMessage("FixedUpdate");

		panel.closeCallback = () => calls++;
		for(int i = 0; i < steps - 1; i++) step();
		Assert.That(panel.gameObject.activeInHierarchy, Is.True);
		// Within three steps past the first 99, the panel must have closed and called back exactly
		// once.
		for(int i = 0; i < 3; i++) step();
		Assert.That(panel.gameObject.activeInHierarchy, Is.False);
		Assert.That(calls, Is.EqualTo(1));

		panel.gameObject.SetActive(true);
		panel.closeCallback = () => calls++;
		for(int i = 0; i < steps - 1; i++) step();
		// Closing early sends OnDisable, which is expected to drop the callback.
		panel.gameObject.SetActive(false);
		Assert.That(panel.closeCallback, Is.Null);
		panel.gameObject.SetActive(true);
		// After reopening, the waiting time starts over: 99 more steps leave the panel open and
		// the call count at one.
		for(int i = 0; i < steps - 1; i++) step();
		Assert.That(panel.gameObject.activeInHierarchy, Is.True);
		Assert.That(calls, Is.EqualTo(1));
	}

	[Test]
	public void MoreGamesMarkInstalledAppsAndOpenTheStorePage() {
		new GameObject("MoreGameManager").AddComponent<MoreGameManager>();
		PlatformToolsManager.Instance.installedPackages.Add("com.test.installed");
		MoreGameItemContainer item = new GameObject("MoreGameItem").AddComponent<MoreGameItemContainer>();
		item.backBGTexture = new GameObject("Back").AddComponent<UITexture>();
		item.ItemBGTexture = new GameObject("Item").AddComponent<UITexture>();
		item.GotItTexture = new GameObject("GotIt").AddComponent<UITexture>();
		item.gotItButton = new GameObject("GotItButton");
		MoreGamePackage package = new MoreGamePackage();

		package.aosPackage = "com.test.other";
		item.SetItem(package, null, string.Empty);
		Assert.That(item.gotItButton.activeInHierarchy, Is.False);
		package.aosPackage = "com.test.installed";
		item.SetItem(package, null, string.Empty);
		Assert.That(item.gotItButton.activeInHierarchy, Is.True);

		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		// OpenURL in the stub prints the address, so the console is swapped for a StringWriter and
		// restored before the assertion.
		Console.SetOut(output);
		item.OnClickItem();
		Console.SetOut(console);
		Assert.That(output.ToString(), Does.Contain("market://details?id=com.test.installed"));
	}
}
