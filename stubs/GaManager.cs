// Stand-in for the game's Google Analytics reporter (the service is not rebuilt here): each call
// logs the event that it would send.
using UnityEngine;

public class GaManager : MonoBehaviour {
	public void wheelControl() { Debug.Log("GA event: steering mode wheel"); }
	public void gyrometerControl() { Debug.Log("GA event: steering mode gyro"); }
	public void arrowControl() { Debug.Log("GA event: steering mode arrows"); }
}
