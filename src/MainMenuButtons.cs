/*
 * Handles the main menu buttons: quitting, loading the car selection scene, toggling music volume,
 * opening social links and choosing a control scheme. Each scheme button reports the choice
 * through GaManager, stores it as three PlayerPrefs string flags with exactly one set to "true",
 * then closes the settings panel and shows fxtext again.
 */
using UnityEngine;

public class MainMenuButtons : MonoBehaviour
{
	public GameObject panel;
	public AudioSource aus;
	public GameObject fxtext;
	public GameObject controllerText;
	public GaManager ga;

	// Use this for initialization
	void Start ()
	{
	}

	private void RequestBanner()
	{
	}
	
	public void quitButton ()
	{
		Application.Quit ();
    }
	
	public void levelSelectionButton ()
	{
		Application.LoadLevel ("CarSelectionScene");
	}
	
	public void settingsSteeringWheelButton ()
	{
		ga.wheelControl();
		// MobileController reads these flags back when a car starts; writing all three keeps a
		// "true" left from an earlier choice from winning.
		PlayerPrefs.SetString ("Direksiyon", "true");
		PlayerPrefs.SetString ("Ivme", "false");
		PlayerPrefs.SetString ("Yon", "false");
		panel.SetActive (false);
		fxtext.SetActive (true);
	}
	
	public void settingsGyrometerButton ()
	{
		ga.gyrometerControl();
		PlayerPrefs.SetString ("Ivme", "true");
		PlayerPrefs.SetString ("Yon", "false");
		PlayerPrefs.SetString ("Direksiyon", "false");
		panel.SetActive (false);
		fxtext.SetActive (true);
	}
	
	public void musicOnOffButton ()
	{
		// Only an exact 0 or 1 is toggled; any other volume set elsewhere makes this button do
		// nothing.
		if (aus.volume == 0) {
			aus.volume = 1;
		} else if (aus.volume == 1) {
			aus.volume = 0;
		}
	}
	
	public void facebookButton ()
	{
		Application.OpenURL ("https://www.facebook.com/samplestudio");
	}
	
	public void twitterButton ()
	{
		Application.OpenURL ("https://twitter.com/samplestudio_net");
	}
	
	public void gplusButton ()
	{
		Application.OpenURL ("https://plus.google.com/u/2/000000000000000000000");
	}
	
	public void settingsArrowButton ()
	{
		ga.arrowControl();
		PlayerPrefs.SetString ("Yon", "true");
		PlayerPrefs.SetString ("Ivme", "false");
		PlayerPrefs.SetString ("Direksiyon", "false");
		panel.SetActive (false);
		fxtext.SetActive (true);
	}
	
	public void settingsOkButton ()
	{
		panel.SetActive (false);
		fxtext.SetActive (true);
	}
	
	public void optionsButton ()
	{
		fxtext.SetActive (false);
		panel.SetActive (true);
	}
}
