using UnityEngine;


public class restart : MonoBehaviour 
{

    public Texture2D buttonimg;

    public GUIStyle buttonstyle;

	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel("main");
        }


	}

    void OnGUI()
    {

        // A 75-pixel square button near the top right corner. Clicking it reloads the current
        // scene by its build index.
        if (GUI.Button(new Rect(Screen.width - 100, 5, 75, 75), buttonimg, buttonstyle))
            Application.LoadLevel(Application.loadedLevel);
    }

}
