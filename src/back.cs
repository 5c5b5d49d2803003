/*
 * Button handler that hides the language menu object when close is called.
 */
using UnityEngine;

public class back : MonoBehaviour {
	public GameObject LangMenu ;
	void Start () {
	
	}
	public void close()
	{
		LangMenu.SetActive (false);
	}
}
