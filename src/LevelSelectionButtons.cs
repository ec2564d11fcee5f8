/*
 * Unity component whose public back handler returns to the car selection scene.
 */
using UnityEngine;

public class LevelSelectionButtons : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        RequestBanner();
    }

    void RequestBanner()
    {
    }

    public void backButton()
    {
        // The scene is loaded by name, so it must be listed in the build settings.
        Application.LoadLevel("CarSelectionScene");
    }
}
