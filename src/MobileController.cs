/*
 * Configures the sibling CarControllerV2 at start: it copies mobileController and picks the
 * steering mode from PlayerPrefs flags checked in the order Direksiyon, Ivme, Yon. If none of them
 * is "true", the controller's defaults stay.
 */
using UnityEngine;

public class MobileController : MonoBehaviour {
	public bool mobileController = true;
	CarControllerV2 script;
	GameObject mobile;
	void Start () {
		script = this.gameObject.GetComponent<CarControllerV2>();
		script.mobileController = mobileController;
		
		if(PlayerPrefs.GetString("Direksiyon").Equals("true")){
			script.steeringWheelControl = true;
			script.useAccelerometerForSteer = false;
		} else if(PlayerPrefs.GetString("Ivme").Equals("true")){
			script.useAccelerometerForSteer = true;
			script.steeringWheelControl = false;
		} else if(PlayerPrefs.GetString("Yon").Equals("true")){
			script.useAccelerometerForSteer = false;
			script.steeringWheelControl = false;
		}
	}
}
