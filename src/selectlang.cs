/*
 * Saves the chosen language as 1 or 2 and relabels the menu's lang component at once.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class selectlang : MonoBehaviour {
	
	public lang language;
	void Start () {
		
		language = FindObjectOfType<lang> ();
		
	}
	public void doEnglish ()
	{
		PlayerPrefs.SetInt ("lang",1);
		language.English();
	}
	public void doTurkish ()
	{
		PlayerPrefs.SetInt ("lang",2);
		language.Turkish ();
		
	}
}
