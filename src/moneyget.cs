using UnityEngine;

public class moneyget : MonoBehaviour {

	public carSelection carselect;

	/// <summary>
	/// Finds the first active carSelection in the scene, or null if there is none.
	/// </summary>
	void Start () {
		carselect = FindObjectOfType<carSelection> ();
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
	public void Money ()
	{
		
	}
	
	public void OnVungleEnd()
	{
		
		
	}
}
