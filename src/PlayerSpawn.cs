/*
 * Spawns the player's car from PlayerPrefs. It reads the stored spawn position and rotation and
 * instantiates the prefab whose name matches the stored "car" string. It then gives the on-screen
 * control textures to the spawned object named "taxi(Clone)".
 */
using UnityEngine;

public class PlayerSpawn : MonoBehaviour
{
	public GameObject sahin;
	public GameObject audi;
	public GameObject doblo;
	public GameObject eldorado;

	public GUITexture gas;
	public GUITexture brake;
	public GUITexture left;
	public GUITexture right;
	public GUITexture handbrake;
	
	
	void Start () 
	{
	Vector3 pos = new Vector3(PlayerPrefs.GetFloat("playerspawnx"),PlayerPrefs.GetFloat("playerspawny"),PlayerPrefs.GetFloat("playerspawnz"));
	Vector3 eul = new Vector3(PlayerPrefs.GetFloat("playereulerx"),PlayerPrefs.GetFloat("playereulery"),PlayerPrefs.GetFloat("playereulerz"));
	
		if(PlayerPrefs.GetString("car").Equals("sahin"))
		{
		// The prefab's own transform is set before Instantiate, so the clone is created at that
		// position and rotation.
		sahin.transform.position=pos;
		sahin.transform.eulerAngles=eul;
		Instantiate(sahin);
		}
		
		if(PlayerPrefs.GetString("car").Equals("audi"))
		{
		audi.transform.position=pos;
		audi.transform.eulerAngles=eul;
		Instantiate(audi);
		}
		
		if(PlayerPrefs.GetString("car").Equals("doblo"))
		{
		doblo.transform.position=pos;
		doblo.transform.eulerAngles=eul;
		Instantiate(doblo);
		}
		if(PlayerPrefs.GetString("car").Equals("eldorado"))
		{
		eldorado.transform.position=pos;
		eldorado.transform.eulerAngles=eul;
		Instantiate(eldorado);
		}
		
		// Every car prefab is looked up under the same clone name, so its root object must be
		// named taxi.
		GameObject car = GameObject.Find("taxi(Clone)");
		car.GetComponent<CarControllerV2>().handBrakeGui=handbrake;
		car.GetComponent<CarControllerV2>().brakePedal=brake;
		car.GetComponent<CarControllerV2>().gasPedal=gas;
		car.GetComponent<CarControllerV2>().leftArrow=left;
		car.GetComponent<CarControllerV2>().rightArrow=right;
	}
	
}
