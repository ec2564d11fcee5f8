/*
 * While any collider stays inside this trigger and GameLayer reports the taxi as fixed, human is
 * hidden, hedef is shown, and the musteriAlindi PlayerPrefs flag, reset to "false" on start,
 * becomes "true".
 */
using UnityEngine;

public class MusteriSys : MonoBehaviour {
    public GameObject human,taxi,hedef,musteri;
    private float distance;
    
    // Use this for initialization
    void Start () {
        distance = Vector3.Distance(hedef.transform.position,musteri.transform.position);
        
        PlayerPrefs.SetString("musteriAlindi","false");
        
    }

    // Update is called once per frame
    void Update () {
        
    }
    

    void OnTriggerStay(Collider other) {
        if (GameLayer.isObjectFixed(taxi))
        {
            gameStarted();
        }
    }

    void gameStarted() {
        human.SetActive(false);
        hedef.SetActive(true);
        PlayerPrefs.SetString("musteriAlindi", "true");
    }
    
}
