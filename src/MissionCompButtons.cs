/*
 * Handles the buttons of a mission complete screen. Start parses the level argument once,
 * producing the display name of the next level plus the offset and value of its numeric suffix.
 * The buttons then unlock that next level in the MadLevel profile before loading a scene, and
 * NextLevelButton also rewrites the argument to the next level.
 */
using UnityEngine;
using System;

public class MissionCompButtons : MonoBehaviour
{
	public string levelSelectionScene;
	public GameObject NextLevelBtn;
	public int maxLevel;
	
	GameObject car;
    
	public void flipCarButton(){
		Debug.Log ("flip");
		// The car is found by its instantiated name, its rotation is reset to 180 degrees on y,
		// and it is lifted 5 units above its current spot.
		car = GameObject.Find ("taxi(Clone)");
		car.transform.eulerAngles = new Vector3(0,180f,0);
        car.transform.position = new Vector3(car.transform.position.x,car.transform.position.y+5f,car.transform.position.z);
	}
	
	string nextLevelUpperCaseWithNum;
	int digitStart, currentLevelNum;
	
	[System.NonSerialized]
	public bool debugmod;
	// Use this for initialization
	void Start ()
	{
		RequestInterstitialAd();
		RequestBanner();
		
		string levelName = MadLevelManager.MadLevel.arguments.ToString();
		if (levelName.Length == 6) {
			int lastCharInt = int.Parse(levelName[levelName.Length-1].ToString());
			lastCharInt++;
			// For a 6-character name such as "level4" this yields "Level 5": the first letter is
			// capitalised and the last digit is replaced by the incremented one.
			nextLevelUpperCaseWithNum = levelName[0].ToString().ToUpper()+levelName.Substring(1,levelName.Length-2)+" "+lastCharInt.ToString();
			Debug.Log("nxt"+nextLevelUpperCaseWithNum);
		} else if (levelName.Length == 7){
			// For a 7-character name such as "level10" the last two characters are parsed, giving
			// "Level 11".
			string nextLevelStringNum = levelName[levelName.Length-2].ToString()+levelName[levelName.Length-1].ToString();
			int nextLevelIntNum = int.Parse(nextLevelStringNum);
			nextLevelIntNum++;
			nextLevelUpperCaseWithNum = levelName[0].ToString().ToUpper()+levelName.Substring(1,levelName.Length-3)+" "+nextLevelIntNum.ToString();
			Debug.Log("nxt"+nextLevelUpperCaseWithNum);
		}
		
		digitStart = levelName.Length;
		// This loop walks back over trailing digits so that digitStart marks where the number
		// begins, for example 5 for "level12". NextLevelButton reuses this offset.
		while (digitStart > 0 && char.IsDigit(levelName[digitStart-1])) {
			digitStart--;
		}
		currentLevelNum = int.Parse(levelName.Substring(digitStart));
		
		// When the level equals maxLevel there is no next one, so the next button is hidden.
		if(maxLevel == currentLevelNum){
			NextLevelBtn.SetActive(false);
		}
	}

	public void RepeatLevelButton ()
	{
		MadLevelManager.MadLevelProfile.SetLocked(nextLevelUpperCaseWithNum,false);
		Application.LoadLevel ("level1");
	}
	
	public void NextLevelButton(){
		
		string levelName = MadLevelManager.MadLevel.arguments.ToString();
		// The whole level number found in Start is incremented, so "level9" becomes "level10" and
		// "level19" becomes "level20".
		int nextLevelNum = currentLevelNum;
		nextLevelNum++;
		levelName = levelName.Substring(0,digitStart);
		levelName += nextLevelNum.ToString();
		MadLevelManager.MadLevel.arguments = levelName;
		Debug.Log(levelName);
		MadLevelManager.MadLevelProfile.SetLocked(nextLevelUpperCaseWithNum,false);
		
		Application.LoadLevel ("level1");
	}
	
	private void RequestBanner(){
	}    
	
	private void RequestInterstitialAd() {
	}
	public void HandleAdClosed(object sender, EventArgs args)
	{
		RequestInterstitialAd();
		
		NextLevelButton ();
	}
	
	public void ShowInterstitialAd(){
	}
	
	public void LevelSelectionSceneButton()
	{
		MadLevelManager.MadLevelProfile.SetLocked(nextLevelUpperCaseWithNum,false);
		Application.LoadLevel (levelSelectionScene);
	}
	
	public void returnToLevelSelectionButton ()
	{
		MadLevelManager.MadLevelProfile.SetLocked(nextLevelUpperCaseWithNum,false);
		Application.LoadLevel ("LevelSelection");
	}
}
