/*
 * Play saves the active car's name to PlayerPrefs key "car" and loads LevelSelection, but only
 * while the locked object is hidden; Back loads MainMenu.
 */
using UnityEngine;

public class CarSelectionMenuButtons : MonoBehaviour {
	public GameObject[] cars;
	public GameObject locked;

	public void PlayButton(){
	if(locked.activeSelf == false){
			for (int i = 0; i < cars.Length; i++) {
				// If several cars are active, the last one in the array is the one saved.
				if (cars [i].activeSelf == true) {
					PlayerPrefs.SetString ("car", cars [i].name);
					Debug.Log (cars [i].name);
					}
				}
			Application.LoadLevel ("LevelSelection");
			}
		}
	public void backButton(){
		Application.LoadLevel ("MainMenu");
		}
	}
