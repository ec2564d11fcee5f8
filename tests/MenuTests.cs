/*
 * Checks the main menu's buttons and the back-key plugin by calling the button methods directly.
 * The tests read panel state, PlayerPrefs, the volume, the loaded scene and the log lines that the
 * stubs write.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	/// <summary>
	/// A menu with the options panel hidden, as the scene starts it.
	/// </summary>
	MainMenuButtons Menu()
	{
		MainMenuButtons menu = Add<MainMenuButtons>("menu");
		menu.panel = new GameObject("panel");
		menu.fxtext = new GameObject("fxtext");
		menu.aus = menu.gameObject.AddComponent<AudioSource>();
		menu.ga = menu.gameObject.AddComponent<GaManager>();
		menu.panel.SetActive(false);
		return menu;
	}

	[Fact]
	public void PlayQuitAndLinks()
	{
		MainMenuButtons menu = Menu();
		menu.quitButton();
		menu.facebookButton();
		menu.twitterButton();
		menu.gplusButton();
		Assert.Contains("Application.Quit", log.ToString());
		// The three share buttons each open one https link.
		Assert.Equal(3, Regex.Matches(log.ToString(), "OpenURL: https://\\S+").Count);
		menu.levelSelectionButton();
		Assert.Equal("CarSelectionScene", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("settingsSteeringWheelButton", "Direksiyon", "wheel")]
	[InlineData("settingsGyrometerButton", "Ivme", "gyro")]
	[InlineData("settingsArrowButton", "Yon", "arrows")]
	public void SteeringModeIsSavedReportedAndClosesOptions(string button, string key, string mode)
	{
		MainMenuButtons menu = Menu();
		menu.optionsButton();
		menu.settingsOkButton();
		Assert.False(menu.panel.activeSelf);
		Assert.True(menu.fxtext.activeSelf);
		menu.optionsButton();
		Assert.True(menu.panel.activeSelf);
		Assert.False(menu.fxtext.activeSelf);
		// Calls the button by its name, so one theory covers all three modes.
		menu.gameObject.SendMessage(button);
		foreach (string k in new[] { "Direksiyon", "Ivme", "Yon" })
			Assert.Equal(k == key ? "true" : "false", PlayerPrefs.GetString(k));
		Assert.Contains("GA event: steering mode " + mode, log.ToString());
		Assert.False(menu.panel.activeSelf);
		Assert.True(menu.fxtext.activeSelf);
	}

	[Fact]
	public void MusicTogglesOnlyAFullOrSilentVolume()
	{
		MainMenuButtons menu = Menu();
		menu.musicOnOffButton();
		Assert.Equal(0, menu.aus.volume);
		menu.musicOnOffButton();
		Assert.Equal(1, menu.aus.volume);
		// A volume other than 0 or 1 is left as it is.
		menu.aus.volume = 0.5f;
		menu.musicOnOffButton();
		Assert.Equal(0.5f, menu.aus.volume);
	}

	[Fact]
	public void BackKeyQuitsOnceTheAdIsLoaded()
	{
		StartAppBackPlugin back = Add<StartAppBackPlugin>("menu");
		// Start asks for an ad, and an Update with no key released must not quit.
		Send(back, "Start", "Update");
		Assert.Contains("loadAd", log.ToString());
		Assert.DoesNotContain("Quit", log.ToString());
		Input.keysUp.Add(KeyCode.Escape);
		Send(back, "Update");
		Assert.Contains("Application.Quit", log.ToString());
	}
}
