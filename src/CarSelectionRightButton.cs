/*
 * Browses carlist with left and right buttons and shows one car at a time. It writes that car's
 * speed, braking and handling to PlayerPrefs and shows the locked overlay when the car is locked.
 * Start sets lock flags 1 to 3 by checking MadLevelManager's profile for levels 1-9, 10-18 and
 * 19-27.
 */
using UnityEngine;

public class CarSelectionRightButton : MonoBehaviour {

	public static int selection = 0;
	public GameObject[] carlist;
	public GameObject locked;
	public bool[] carLocked = new bool[4];
	
	void Start()
	{

// The first car is never set locked.
carLocked[0] = false;
	for(int i=1;i<=9;i++)
		{
			if(MadLevelManager.MadLevelProfile.IsLocked("Level "+i))
			{
			carLocked[1] = true;
			}
			else
			{
			carLocked[1] = false;
			}
		}
		
		
		for(int j=10;j<=18;j++)
		{
			if(MadLevelManager.MadLevelProfile.IsLocked("Level "+j))
			{
				carLocked[2] = true;
			}
			else
			{
				carLocked[2] = false;
			}
		}
		
		for(int k=19;k<=27;k++)
		{
			if(MadLevelManager.MadLevelProfile.IsLocked("Level "+k))
			{
				carLocked[3] = true;
			}
			else
			{
				carLocked[3] = false;
			}
		}
	
		for(int l=0;l<carlist.Length;l++)
		carlist[l].SetActive(false);
		
		carlist[selection].SetActive(true);
		SaveCarStats();
	}
	/// <summary>
	/// Hides every car, shows the selected one, and then writes its stats so the stored stats
	/// follow the shown car.
	/// </summary>
	void UpdateCarlist()
	{
		for(int l=0;l<carlist.Length;l++)
		carlist[l].SetActive(false);
		
		carlist[selection].SetActive(true);
		SaveCarStats();
	}
	void SaveCarStats()
	{
		// Only indices 0 to 3 have stats. Any other selection leaves the previous PlayerPrefs
		// values in place.
		if(selection == 0)
		{
		PlayerPrefs.SetInt("Speed",21);
		PlayerPrefs.SetInt("Braking",37);
		PlayerPrefs.SetInt("Handling",26);
		}
		else if(selection == 1)
		{
		PlayerPrefs.SetInt("Speed",32);
		PlayerPrefs.SetInt("Braking",43);
		PlayerPrefs.SetInt("Handling",56);
		}
		else if(selection == 3)
		{
		PlayerPrefs.SetInt("Speed",42);
		PlayerPrefs.SetInt("Braking",73);
		PlayerPrefs.SetInt("Handling",46);
		}
		else if(selection == 2)
		{
		PlayerPrefs.SetInt("Speed",72);
		PlayerPrefs.SetInt("Braking",63);
		PlayerPrefs.SetInt("Handling",56);
		}
	}

	public void RightButtonCarSelect()
	{
		selection++;
		Debug.Log(selection);
		// Stepping right from the last index wraps to 0. With 4 cars, 3 becomes 4 and then 0.
		if(selection == carlist.Length)
		{
		selection=0;
		}
		UpdateCarlist();
		if(carLocked[selection])
		{
		locked.SetActive(true);
		}
		else
		{
		locked.SetActive(false);
		}
	}
	public void backButton()
	{
	Application.LoadLevel(0);
	}
	
	
	public void LeftButtonCarSelect()
	{
	
		selection--;
		if(selection == -1)
		{
		selection=carlist.Length-1;
		}
		UpdateCarlist();
		
		if(carLocked[selection])
		{
		locked.SetActive(true);
		}
		else
		{
		locked.SetActive(false);
		}

	}
}
