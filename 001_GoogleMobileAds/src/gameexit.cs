using UnityEngine;

public class gameexit : MonoBehaviour {

	void Start () 
	{
        // The object survives scene loads, so Escape returns to "Main" from any later scene.
        DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () 
	{
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("Main");
        }
	}
}
