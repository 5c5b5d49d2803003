using UnityEngine;

public class panel2 : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
	
	}

	/// <summary>
	/// Scene names must match the build's scene list exactly.
	/// </summary>
	public void GarageGo()
	{	
	  Application.LoadLevel("garage");
	}

	public void MainMenu()
	{
		Application.LoadLevel("Main");
	}


	// Update is called once per frame
	void Update () {
	
	}
}
