using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// Prefs, screen, input, the clock and isQuit are static, as in the engine, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts each test on empty prefs of its own and plays the menus through the example's scene,
/// reading what the stand-in writes.
/// </summary>
public abstract class SceneTest
{
	readonly StringWriter output = new StringWriter ();

	protected SceneTest ()
	{
		// The new GUID names a file that does not exist yet, so each test starts on empty prefs,
		// and setting the path drops any prefs an earlier test read.
		PlayerPrefs.path = Path.Combine (Path.GetTempPath (), Guid.NewGuid () + ".txt");
		Menu.isQuit = false;
		Menu22.isQuit = false;
		Application.hasQuit = false;
		// The volume is reset before the output is redirected, so the line this change may write
		// does not land in the test's buffer.
		AudioListener.volume = 1;
		Console.SetOut (output);
	}

	protected Scene Start (string menuName)
	{
		// The scene runs Start, and the empty line then plays one frame, so Output holds both the
		// startup lines and the first frame's drawing.
		Scene scene = new Scene (menuName);
		scene.Play ("");
		return scene;
	}

	/// <summary>
	/// Plays the lines and returns what was written while they played.
	/// </summary>
	protected string Play (Scene scene, params string[] lines)
	{
		// The buffer is cleared first, so the returned text holds only these lines' frames.
		// Output, by contrast, still holds everything since the last clear.
		output.GetStringBuilder ().Clear ();
		foreach (string line in lines)
			scene.Play (line);
		return output.ToString ();
	}

	protected string Output ()
	{
		return output.ToString ();
	}
}

public class MenuJobs : SceneTest
{
	const string Help = "click 1180 68";

	[Fact]
	public void Start_SavesPrefsAsTrue_AsksForAnAd_AndLoadsTheTextures ()
	{
		Scene scene = Start ("Menu");
		Assert.Contains ("interstitial ad asked for", Output ());
		// Setting the path to itself drops the cached prefs, so the values below come from the
		// file and show that Start saved them.
		PlayerPrefs.path = PlayerPrefs.path;
		Assert.Equal ("True", PlayerPrefs.GetString ("MusicOn"));
		Assert.Equal ("True", PlayerPrefs.GetString ("SoundOn"));
		// This collects Menu's non-public instance fields whose type is Texture or a subclass of
		// it. Resources.Load gives a texture only when a matching file is in the Resources folder,
		// so the count depends on the files that ship beside the tests.
		FieldInfo[] textures = typeof (Menu).GetFields (BindingFlags.NonPublic | BindingFlags.Instance).Where (f => typeof (Texture).IsAssignableFrom (f.FieldType)).ToArray ();
		Assert.Equal (18, textures.Count (f => f.GetValue (scene.menu) != null));
	}

	[Fact]
	public void Play_ClicksShowsTheIndicatorAndLoadsGamePlay ()
	{
		string shown = Play (Start ("Menu"), "click 634 432");
		// A click is a press frame followed by a release frame, and the wanted lines must appear
		// in this order. Removing carriage returns lets the match work on both newline styles.
		Assert.Contains ("sound buttonClick volumeScale 2\nactivity indicator Large\nload level GamePlay\n", shown.Replace ("\r", ""));
	}

	[Fact]
	public void Settings_TogglesMusicAndSound_AndCloses ()
	{
		Scene scene = Start ("Menu");
		Assert.Contains ("draw settingsbg", Play (scene, "click 634 597"));
		// The empty frame after the click confirms that the press did not reach any button under
		// the settings panel.
		Assert.DoesNotContain ("load level", Play (scene, "click 515 430", ""));
		Assert.Equal ("False", PlayerPrefs.GetString ("MusicOn"));
		Assert.Equal (0, AudioListener.volume);
		Assert.Contains ("button musicOff", Play (scene, "click 802 430"));
		Assert.Equal ("False", PlayerPrefs.GetString ("SoundOn"));
		Play (scene, "click 926 295");
		Assert.DoesNotContain ("settingsbg", Play (scene, ""));
	}

	[Fact]
	public void Help_ShowsTheOverlay_UntilAKeyOrAClick ()
	{
		Scene scene = Start ("Menu");
		Play (scene, Help);
		// The overlay is still drawn in the frame that has the key, and it is gone by the next
		// frame.
		Assert.Contains ("draw hlpp", Play (scene, "key Space"));
		Assert.DoesNotContain ("hlpp", Play (scene, ""));
		Play (scene, Help, "click 640 200");
		Assert.DoesNotContain ("hlpp", Play (scene, ""));
	}
}

public class Menu22Jobs : SceneTest
{
	[Fact]
	public void StartAndUpdate_SoundObjectsFollowThePrefs ()
	{
		Scene scene = Start ("Menu22");
		Menu22 menu = (Menu22)scene.menu;
		Assert.Equal ("True", PlayerPrefs.GetString ("MusicOn"));
		Assert.True (menu.Music.activeSelf && menu.Water_sound.activeSelf && menu.Boat_sound.activeSelf);
		// The prefs are changed directly with no click, so the only thing that can switch the
		// sound objects off is the next frame's Update.
		PlayerPrefs.SetString ("MusicOn", "False");
		Play (scene, "");
		Assert.False (menu.Music.activeSelf);
		Assert.True (menu.Water_sound.activeSelf);
		PlayerPrefs.SetString ("SoundOn", "False");
		Play (scene, "");
		Assert.False (menu.Water_sound.activeSelf || menu.Boat_sound.activeSelf);
	}

	[Fact]
	public void Play_LoadsLevelOne ()
	{
		string shown = Play (Start ("Menu22"), "click 646 360");
		// In Menu22 the click sound comes after the level load, which is the reverse of Menu.
		Assert.Contains ("activity indicator Large\nload level 1\nsound buttonClick volumeScale 2\n", shown.Replace ("\r", ""));
	}

	[Fact]
	public void Settings_HidesTheButtons_TogglesMusicAndSound_AndCloses ()
	{
		Scene scene = Start ("Menu22");
		Menu22 menu = (Menu22)scene.menu;
		Play (scene, "click 396 288");
		// Both toggles and an empty frame play while the settings panel is open, and the play
		// button must not be drawn at any point during them.
		string shown = Play (scene, "click 524 336", "click 700 337", "");
		Assert.Contains ("draw SettingBG", shown);
		Assert.DoesNotContain ("button play", shown);
		Assert.Equal ("False", PlayerPrefs.GetString ("MusicOn"));
		Assert.Equal ("False", PlayerPrefs.GetString ("SoundOn"));
		Assert.False (menu.Music.activeSelf || menu.Water_sound.activeSelf || menu.Boat_sound.activeSelf);
		Play (scene, "click 800 212");
		Assert.Contains ("button play", Play (scene, ""));
	}

	[Fact]
	public void Help_ClosesOnAKey_AndTheButtonsComeBackAfterPointFourSeconds ()
	{
		Scene scene = Start ("Menu22");
		Play (scene, "click 896 430");
		Assert.Contains ("draw hlp", Play (scene, "key Space"));
		// Play passes the time before the frame. After 0.3 s nothing is due yet, and the extra 0.1
		// s brings the clock to exactly 400 ms, which fires the delayed call.
		Assert.DoesNotContain ("button", Play (scene, "wait 0.3"));
		Assert.Contains ("button play", Play (scene, "wait 0.1"));
	}
}

public class BothMenus : SceneTest
{
	[Theory]
	[InlineData ("Menu", "click 1068 597", "https://play.google.com/store/apps/developer?id=QuadeTix+Studios")]
	[InlineData ("Menu", "click 172 597", "https://www.facebook.com/sharer/sharer.php?u=")]
	[InlineData ("Menu22", "click 896 288", "https://play.google.com/store/search?q=strayaapps&hl=en")]
	[InlineData ("Menu22", "click 396 430", "https://www.facebook.com/sharer/sharer.php?u=")]
	public void MoreAppsAndShare_OpenTheirURLs (string menuName, string click, string url)
	{
		Assert.Contains ("open URL " + url, Play (Start (menuName), click));
	}

	[Theory]
	[InlineData ("Menu", "draw quit", "click 851 464", "click 422 464")]
	[InlineData ("Menu22", "draw texQuit", "click 900 464", "click 500 420")]
	public void QuitDialog_OpensOnEscape_ClosesOnEscapeOrRightButton_QuitsOnLeftButton (string menuName, string dialog, string right, string left)
	{
		Scene scene = Start (menuName);
		string shown = Play (scene, "key Escape");
		Assert.Contains (dialog, shown);
		Assert.DoesNotContain ("button play", shown);
		Assert.Contains ("button play", Play (scene, "key Escape"));
		// Escape reopens the dialog so that the right-hand button can be tested on it.
		Play (scene, "key Escape", right);
		Assert.Contains ("button play", Play (scene, ""));
		Assert.Contains ("quit\n", Play (scene, "key Escape", left).Replace ("\r", ""));
		Assert.True (Application.hasQuit);
	}

	[Theory]
	[InlineData ("Menu", "click 634 432")]
	[InlineData ("Menu22", "click 646 360")]
	public void QuitDialog_TakesAllInputWhileOpen (string menuName, string play)
	{
		Scene scene = Start (menuName);
		// The Escape frame opens the dialog, so the click that follows lands on the dialog rather
		// than on Play.
		Assert.DoesNotContain ("load level", Play (scene, "key Escape", play));
	}

	[Theory]
	[InlineData ("Menu")]
	[InlineData ("Menu22")]
	public void Start_KeepsFalse_AndRewritesAnyOtherValueAsTrue (string menuName)
	{
		// Prefs set before Start exist only in memory, because the test's file is not written
		// until something calls Save.
		PlayerPrefs.SetString ("MusicOn", "False");
		PlayerPrefs.SetString ("SoundOn", "on");
		Start (menuName);
		Assert.Equal ("False", PlayerPrefs.GetString ("MusicOn"));
		Assert.Equal ("True", PlayerPrefs.GetString ("SoundOn"));
	}

	[Theory]
	[InlineData ("Menu", "click 634 432", "load level GamePlay")]
	[InlineData ("Menu22", "click 646 360", "load level 1")]
	public void ButtonClicks_AreSilentWhileSoundIsOff (string menuName, string play, string loaded)
	{
		PlayerPrefs.SetString ("SoundOn", "False");
		string shown = Play (Start (menuName), play);
		Assert.Contains (loaded, shown);
		Assert.DoesNotContain ("sound", shown);
	}

	[Theory]
	[InlineData ("Menu", "click 1180 68", "click 172 597")]
	[InlineData ("Menu22", "click 896 430", "click 396 430")]
	public void Help_ClosesOnAClick_ThatPressesNoButtonBeneath (string menuName, string help, string share)
	{
		Scene scene = Start (menuName);
		Play (scene, help);
		// The wait lets any delayed call run, so no URL may open even after the buttons come back.
		Assert.DoesNotContain ("open URL", Play (scene, share, "wait 0.4"));
	}

	[Fact]
	public void MusicTurnedOff_IsStillOffInTheNextRun ()
	{
		Play (Start ("Menu"), "click 634 597", "click 463 430");
		// Dropping the cache and resetting the volume stand in for a fresh run, so the second
		// Start must restore the volume from the saved file.
		PlayerPrefs.path = PlayerPrefs.path;
		AudioListener.volume = 1;
		Start ("Menu");
		Assert.Equal ("False", PlayerPrefs.GetString ("MusicOn"));
		Assert.Equal (0, AudioListener.volume);
	}
}
