/*
 * Plays the menu (level 0) and the selection screens (levels 1 and 3) through Host commands,
 * checking the loaded level, saved choices, visible objects and the lines the game logs. Play runs
 * Reset, starts the level, runs each command in order and returns everything logged, while Obj
 * finds objects by name whether or not they are active. Static game state such as the back-to-menu
 * and SDK flags is set at the start of a test that depends on it, and parallel test runs are
 * disabled because every test shares these statics and the console.
 */
using System;
using System.IO;
using System.Linq;
using GssAdSdk;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The main menu and the selection screens, loaded and played through the start's commands.</summary>
public class MenuTests
{
	/// <summary>What the game has logged since the last Reset.</summary>
	internal static StringWriter Log;

	/// <summary>Lets go of what the stand-in keeps between tests, and captures the log.</summary>
	internal static void Reset()
	{
		// Statics outlive a test, so a pause or a held pointer from a previous test would
		// otherwise leak into the next one.
		Time.timeScale = 1;
		Input.held = false;
		Input.acceleration = Vector3.zero;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Log = new StringWriter();
		// Debug.Log writes through Console.WriteLine, so redirecting the console captures every
		// game log line in Log.
		Console.SetOut(Log);
	}

	internal static string Play(int level, params string[] commands)
	{
		Reset();
		Host.Start(level);
		foreach (string command in commands) Host.Run(command);
		// Returns the log from the level's start through the last command; later Host.Run output
		// keeps going into the same Log.
		return Log.ToString();
	}

	/// <summary>Active or not.</summary>
	internal static GameObject Obj(string name) { return Engine.objects.Find(o => o.name == name); }

	[Fact]
	public void MenuButtonsLoadTheirLevels()
	{
		// Static flag persists across tests, so it is cleared to show that the fly button sets it.
		mainmenu.isBackToMainMenu = false;
		Assert.DoesNotContain("PlayOneShot", Play(0, "tap Image"));
		Assert.Equal(0, Application.loadedLevel);
		// Splitting on a phrase yields one more piece than there are matches, so subtracting 1
		// counts two sounds for one tap.
		Assert.Equal(2, Play(0, "tap fly").Split("PlayOneShot bsound").Length - 1);
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(mainmenu.isBackToMainMenu);
		string[] buttons = { "planeSelection", "moodSelection", "airportSelection" };
		for (int level = 1; level <= 3; level++)
		{
			// buttons[level - 1] pairs planeSelection with level 1, moodSelection with 2 and
			// airportSelection with 3.
			Assert.Contains("PlayOneShot bsound", Play(0, "tap " + buttons[level - 1]));
			Assert.Equal(level, Application.loadedLevel);
		}
	}

	[Fact]
	public void MenuLinksOpenTheStoreAndThePromotedApp()
	{
		// Set before Play so the icon tap opens this address.
		MiniADdIcon_script.miniicon_url = "market://promoted";
		string[] opened = Play(0, "tap moreapps", "tap feedback", "tap icon").Split('\n').Where(l => l.StartsWith("OpenURL")).ToArray();
		Assert.Equal(3, opened.Length);
		Assert.Contains("store/apps/developer?id=", opened[0]);
		Assert.Contains("store/apps/details?id=", opened[1]);
		// Trim strips the carriage return that WriteLine can leave at the end of a line after
		// splitting on '\n'.
		Assert.Equal("OpenURL market://promoted", opened[2].Trim());
	}

	[Fact]
	public void ExitDialogSwapsTheMenuAndYesQuits()
	{
		string[] menu = { "fb", "exit", "play", "moreapps", "icon1" };
		Assert.Contains("MoPub showAd exit-unit", Play(0, "tap exit"));
		Assert.True(Obj("dialogexit").activeSelf && Obj("icon2").activeSelf);
		Assert.All(menu, name => Assert.False(Obj(name).activeSelf));
		Host.Run("tap no");
		// Choosing no also hides Image, which was not among the objects the dialog showed.
		Assert.False(Obj("dialogexit").activeSelf || Obj("icon2").activeSelf || Obj("Image").activeSelf);
		Assert.All(menu, name => Assert.True(Obj(name).activeSelf));
		Assert.False(Application.quit);
		Host.Run("tap yes");
		Assert.True(Application.quit);
	}

	[Fact]
	public void EscapeOnAndroidShowsTheExitAdAndDialog()
	{
		Assert.DoesNotContain("showAd exit-unit", Play(0, "key escape"));
		Assert.Contains("showAd exit-unit", Play(0, "platform android", "key escape"));
		// Level 1 is started by hand because Play's Reset would put the platform back to
		// LinuxPlayer before the level could read Android.
		Reset();
		Application.platform = RuntimePlatform.Android;
		Host.Start(1);
		Host.Run("key escape");
		Assert.Contains("Java com.unity.exitdialog.MainActivity.CreateExitDialog", Log.ToString());
		Assert.Contains("Java com.unity.exitdialog.MainActivity.ShowExitDialog", Log.ToString());
	}

	[Fact]
	public void MenuSetsUpAdsAndConfiguresTheSdkOnce()
	{
		// Cleared so this first Play runs the one-time SDK setup.
		MelrovikAds.melrovikAdsSdk_initialized = false;
		string[] expected = {
			"MoPub initBanner banner-unit MoPubAdPosition_Top", "MoPub loadAd gameplay-end-unit", "MoPub loadAd exit-unit",
			"MoPub loadAd selection-unit", "MoPub initializeRewardVideo reward-video-unit", "MoPub requestRewardVideo reward-video-unit" };
		string[] log = Play(0).Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()).ToArray();
		Assert.Equal(expected, log.Take(6));
		Assert.StartsWith("MelrovikAds.setConfig", log[6]);
		// log[7] is not asserted; Skip(8) requires exactly these three lines to end the log.
		Assert.Equal(new[] { "MelrovikAds.init null", "MoPub showBanner", "MoPub showAd selection-unit" }, log.Skip(8));
		Assert.True(MelrovikAds.melrovikAdsSdk_initialized);
		string again = Play(0);
		Assert.DoesNotContain("setConfig", again);
		Assert.Contains("MoPub showAd selection-unit", again);
	}

	[Theory]
	[InlineData(1, "plane", "Plane")]
	[InlineData(3, "airport", "Airport")]
	public void SelectionSavesTheChoiceAndReturnsToTheMenu(int level, string item, string key)
	{
		// Seeding 2 shows that loading the screen resets the saved choice to 1.
		PlayerPrefs.SetInt(key, 2);
		Play(level);
		Assert.Equal(1, PlayerPrefs.GetInt(key));
		foreach (int choice in new[] { 2, 1 })
		{
			Host.Run("tap " + item + choice);
			Assert.Equal(choice, PlayerPrefs.GetInt(key));
			Assert.Equal("Sprite" + choice, Obj(item).GetComponent<SpriteRenderer>().sprite.name);
			Assert.True(Obj("green" + choice).activeSelf);
			// 3 - choice names the other marker: choice 2 hides green1 and choice 1 hides green2.
			Assert.False(Obj("green" + (3 - choice)).activeSelf);
		}
		foreach (string button in new[] { "ok", "back" })
		{
			// Each button is tried on a freshly started level, and both return to the menu.
			Play(level, "tap " + button);
			Assert.Equal(0, Application.loadedLevel);
		}
	}
}
