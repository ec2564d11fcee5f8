using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour {
	// Use this for initialization
	void Start () {
		StartApp.StartAppWrapper.loadAd();
	}
	
	// Update is called once per frame
	void Update () {
		// The app quits only when the ad plugin reports that it did not handle the back press.
		if (Input.GetKeyUp(KeyCode.Escape) && !StartApp.StartAppWrapper.onBackPressed(name)) {
			exit ();
			}
	}
	
	void exit()
	{		
		Application.Quit();
	}
}
