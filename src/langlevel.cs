/*
 * Sets the level screen's retry, garage and menu labels at start: English when the saved language
 * is 1, Turkish for anything else, including no saved choice.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class langlevel : MonoBehaviour
{
	public int doLang;
	public Text replayText;
	public Text selectCarText;
	public Text mainText;

	void Start()
	{
		doLang = PlayerPrefs.GetInt ("lang");
		if (doLang == 1) {
			replayText.text = "Try Again";
			selectCarText.text = "Select Car";
			mainText.text = "Main Menu";
		} else {
			replayText.text = "Tekrar Dene";
			selectCarText.text = "Garaj";
			mainText.text = "Ana Menu";
		}

	}
	
}
