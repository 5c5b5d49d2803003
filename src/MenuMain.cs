/*
 * Handles the main menu buttons: each public method loads a scene, opens the store page or quits.
 * The three mode buttons first save a mode number (1, 2 or 3) under the "mode" PlayerPrefs key,
 * then open the garage.
 */
using UnityEngine;
public class MenuMain : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
    public void garage()
    {
        Application.LoadLevel("garage");
    }
    public void playgame()
    {
        // Loads "loading" without writing "mode", so whatever value was saved last stays in
        // PlayerPrefs.
        Application.LoadLevel("loading");
        
    }
    public void rategame()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.cyneno.missioncity");
    }
    public void quitgame()
    {
        Application.Quit();

    }
    public void freemode()
    {
        PlayerPrefs.SetInt("mode", 1);
        Application.LoadLevel("garage");
    }
    public void parkmode()
    {
        PlayerPrefs.SetInt("mode", 2);
        Application.LoadLevel("garage");
    }
    public void driftmode()
    {
        PlayerPrefs.SetInt("mode", 3);
        Application.LoadLevel("garage");
    }

}
