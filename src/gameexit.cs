using UnityEngine;

public class gameexit : MonoBehaviour {

	static gameexit kept;

	void Start () 
	{
        // The first object survives scene loads, so Escape returns to "Main" from any later scene;
        // the copy that each load of "Main" brings is removed.
        if (kept != null)
        {
            Destroy(this);
            return;
        }
        kept = this;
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
