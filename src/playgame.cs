using UnityEngine;

public class playgame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void PlayGame()
	{
		
		// The "loading" scene then loads "level" in the background.
		Application.LoadLevel ("loading");
	}


}
