/*
 * At scene start, reads the level argument held by MadLevelManager.MadLevel and moves the three
 * shared scene objects musteri, hedef and taxi onto the marker objects set up for that level,
 * copying both position and rotation. Each level from level1 to level11 has its own triple of
 * marker fields assigned in the Inspector. The comparisons are exact string matches, so an
 * argument outside those eleven names leaves the objects where the scene placed them.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {
	/// <summary>
	/// These are the objects that get moved; they must be assigned, since targetCoordinates writes
	/// to their transforms directly.
	/// </summary>
	public GameObject musteri,hedef,taxi;
	public GameObject level1_musteri,level1_hedef,level1_taxi;
	public GameObject level2_musteri,level2_hedef,level2_taxi;
	public GameObject level3_musteri,level3_hedef,level3_taxi;
	public GameObject level4_musteri,level4_hedef,level4_taxi;
	public GameObject level5_musteri,level5_hedef,level5_taxi;
	public GameObject level6_musteri,level6_hedef,level6_taxi;
	public GameObject level7_musteri,level7_hedef,level7_taxi;
	public GameObject level8_musteri,level8_hedef,level8_taxi;
	public GameObject level9_musteri,level9_hedef,level9_taxi;
	public GameObject level10_musteri,level10_hedef,level10_taxi;
	public GameObject level11_musteri,level11_hedef,level11_taxi;
    /// <summary>
    /// Moves the customer, the destination and the taxi to the level's markers.
    /// </summary>
    void targetCoordinates(GameObject argMusteri,GameObject argHedef,GameObject argTaxi){
        // Only world position and Euler rotation are copied; scale and parent stay as they are.
        musteri.transform.position = argMusteri.transform.position;
        musteri.transform.eulerAngles = argMusteri.transform.eulerAngles;
		hedef.transform.position = argHedef.transform.position;
		hedef.transform.eulerAngles = argHedef.transform.eulerAngles;
		taxi.transform.position = argTaxi.transform.position;
		taxi.transform.eulerAngles = argTaxi.transform.eulerAngles;
    }
	// Use this for initialization  
	void Start () {
		// The checks are separate ifs rather than else-if, but at most one can match because the
		// names are distinct; for example "level10" does not equal "level1".
		if(MadLevelManager.MadLevel.arguments.Equals("level1")){
			targetCoordinates(level1_musteri,level1_hedef,level1_taxi);
		}
		if(MadLevelManager.MadLevel.arguments.Equals("level2")){
			targetCoordinates(level2_musteri,level2_hedef,level2_taxi);
		}
		if(MadLevelManager.MadLevel.arguments.Equals("level3")){
			targetCoordinates(level3_musteri,level3_hedef,level3_taxi);
		}
		if(MadLevelManager.MadLevel.arguments.Equals("level4")){
			targetCoordinates(level4_musteri,level4_hedef,level4_taxi);
		}
		if(MadLevelManager.MadLevel.arguments.Equals("level5")){
			targetCoordinates(level5_musteri,level5_hedef,level5_taxi);
		}
		if(MadLevelManager.MadLevel.arguments.Equals("level6")){
			targetCoordinates(level6_musteri,level6_hedef,level6_taxi);
		}
		if(MadLevelManager.MadLevel.arguments.Equals("level7")){
			targetCoordinates(level7_musteri,level7_hedef,level7_taxi);
		}
		if(MadLevelManager.MadLevel.arguments.Equals("level8")){
			targetCoordinates(level8_musteri,level8_hedef,level8_taxi);
		}
		if(MadLevelManager.MadLevel.arguments.Equals("level9")){
			targetCoordinates(level9_musteri,level9_hedef,level9_taxi);
		}
		if(MadLevelManager.MadLevel.arguments.Equals("level10")){
			targetCoordinates(level10_musteri,level10_hedef,level10_taxi);
		}
		if(MadLevelManager.MadLevel.arguments.Equals("level11")){
			targetCoordinates(level11_musteri,level11_hedef,level11_taxi);
		}
	}
}
