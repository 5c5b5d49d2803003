/*
 * Hides the language menu at start; Open shows it again.
 */
using UnityEngine;

public class languagemanager : MonoBehaviour {
	public GameObject langMenu;
	
	void Start () 
	{
		langMenu.SetActive (false);
	}
	
	public void Open()
	{
		langMenu.SetActive (true);
	}
}
