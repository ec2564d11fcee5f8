// Stand-in for the car-physics asset's vehicle controller (not rebuilt here): just the fields that
// the scripts set.
using UnityEngine;

public class CarControllerV2 : MonoBehaviour {
	public bool mobileController;
	public bool steeringWheelControl;
	public bool useAccelerometerForSteer;
	public GUITexture gasPedal;
	public GUITexture brakePedal;
	public GUITexture leftArrow;
	public GUITexture rightArrow;
	public GUITexture handBrakeGui;
}
