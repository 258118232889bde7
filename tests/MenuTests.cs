/*
 * Drives the menu and showAd scenes through Player.Main with scripted console input, one line per
 * frame, then checks the console lines printed by the stubs and the PlayerPrefs values. State is
 * shared across runs because menu, Application and PlayerPrefs are static, so each test sets the
 * preferences and flags it depends on before running.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests {
	/// <summary>
	/// The quit flags are reset because a run that quit would otherwise end the next loop at once.
	/// The loop then stops when the input runs out.
	/// </summary>
	static string Run(string input, params string[] args)
	{
		menu.isQuit = false;
		Application.quit = false;
		StringWriter output = new StringWriter();
		Console.SetIn(new StringReader(input));
		Console.SetOut(output);
		Player.Main(args);
		return output.ToString();
	}
	static int Count(string output, string line)
	{
		// Splitting yields one more piece than there are matches: two matches give three pieces,
		// so the count is 2.
		return output.Split(line).Length - 1;
	}

	[Fact]
	public void StartKeepsSettingsLoadsArtAndAsksForTheAdOnce()
	{
		PlayerPrefs.SetString("MusicOn", "False");
		PlayerPrefs.SetString("SoundOn", "");
		menu.isMenuAds = true;
		string output = Run("\n");
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.Contains("MenuAudio.SetActive False", output);
		Assert.Contains("GUI.DrawTexture texTitle", output);
		Assert.Equal(1, Count(output, "AdController.loadAd display YOUR_AD_SECTION_ID"));
		// Runs again with the static state left by the first run, which must not ask for an ad a
		// second time.
		Assert.DoesNotContain("AdController", Run("\n"));
	}

	[Fact]
	public void MusicButtonSwitchesMusicAndMenuAudio()
	{
		PlayerPrefs.SetString("MusicOn", "True");
		// The empty lines give frames without a tap between the two taps. Music goes off and then
		// back on, so MusicOn ends at True.
		string output = Run("tap 750 380\n\ntap 750 380\n\n");
		Assert.Contains("MenuAudio.SetActive False", output);
		Assert.Contains("GUI.Button musicOff", output);
		Assert.Contains("MenuAudio.SetActive True", output);
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
	}

	[Fact]
	public void SoundButtonSwitchesSound()
	{
		PlayerPrefs.SetString("SoundOn", "True");
		string output = Run("tap 650 380\ntap 650 380\n");
		Assert.Contains("GUI.Button texSoundOff", output);
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
	}

	[Fact]
	public void MissionButtonLoadsLevelOne()
	{
		menu.isPlay = false;
		string output = Run("tap 400 230\n");
		Assert.Contains("Handheld.StartActivityIndicator Large", output);
		Assert.Contains("Application.LoadLevel 1", output);
		Assert.True(menu.isPlay);
	}

	[Fact]
	public void AppButtonOpensTheMakersApps()
	{
		Assert.Contains("Application.OpenURL https://play.google.com/store/search?q=drasadex&c=apps", Run("tap 80 380\n"));
	}

	[Fact]
	public void TapBesideTheButtonsChangesNothing()
	{
		PlayerPrefs.SetString("MusicOn", "True");
		PlayerPrefs.SetString("SoundOn", "True");
		// Both taps land close to buttons but on none of them, so no preference may change and no
		// Application call may be printed.
		string output = Run("tap 700 380\ntap 400 300\n");
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.DoesNotContain("Application.", output);
	}

	[Fact]
	public void BackOpensTheQuitDialog()
	{
		Assert.Contains("GUI.DrawTexture texQuit", Run("escape\ntap 500 300\n"));
		Assert.False(menu.isQuit);
		// Two escapes in a row are expected to leave the dialog without quitting, just as the tap
		// at (500, 300) does.
		Run("escape\nescape\n");
		Assert.False(menu.isQuit);
		Assert.Contains("Application.Quit", Run("escape\ntap 250 300\nescape\n"));
		Assert.True(menu.isQuit);
	}

	[Fact]
	public void FailedAdIsAskedForAgain()
	{
		menu.isMenuAds = false;
		// With isMenuAds false, only the onModuleFailedEvent call made for the adfailed line can
		// account for the single loadAd.
		Assert.Equal(1, Count(Run("adfailed\n\n"), "AdController.loadAd display YOUR_AD_SECTION_ID"));
	}

	[Fact]
	public void ShowAdsButtonShowsClickWhenTapped()
	{
		// The showAd argument makes Player start the showAd scene in place of the menu.
		Assert.Equal(1, Count(Run("\ntap 100 100\n\n", "showAd"), "GUI.Label click (0, 0, 100, 100)"));
	}
}
