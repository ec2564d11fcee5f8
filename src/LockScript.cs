using UnityEngine;
using MadLevelManager;

public class LockScript : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
		{
				// Lines print no level name, so read them as Level 3, 4, 5.
				Debug.Log ("locked:" + MadLevelProfile.IsLocked("Level 3"));
				Debug.Log ("locked:" + MadLevelProfile.IsLocked("Level 4"));
				Debug.Log ("locked:" + MadLevelProfile.IsLocked("Level 5"));
		}
	
	// Update is called once per frame
	void Update ()
		{
		
		}
}
