using UnityEngine;

public class PlakaScript : MonoBehaviour {
    public GameObject plaka;
	// Use this for initialization  
	void Start () {
        plaka.GetComponent<TextMesh> ().text = "34 TRC 45";
        
	}
	
	// Update is called once per frame  
	void Update () {
	
		// The text is written again every frame, so any other change to the plate is overwritten.
		plaka.GetComponent<TextMesh> ().text = "34 TRC 45";   
	}
}
