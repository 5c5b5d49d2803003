/*
 * Labels the garage screen's buttons once at start, in English when the saved language is 1 and in
 * Turkish otherwise.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class garagelang : MonoBehaviour
{
	public int doLang;
	public Text playText;
	public Text buyCarText;
	public Text buyMenuText;
	public Text buyMenuCancelText;
	public Text noMoneyText;
	public Text backText;
	

	void Start()
	{
		// A missing key reads as 0, so before any choice is saved the Turkish texts are used.
		doLang = PlayerPrefs.GetInt ("lang");
		
		if (doLang == 1) {
			playText.text = "Play";
			buyCarText.text = "Buy";
			buyMenuText.text = "Buy";
			buyMenuCancelText.text = "Cancel";
			noMoneyText.text = "Not Enough Money" ;
			backText.text = "Back";
		} 
		else {
			playText.text = "Oyna";
			buyCarText.text = "Satin Al";
			buyMenuText.text = "Satin Al";
			buyMenuCancelText.text = "iptal";
			noMoneyText.text = "Yeterli Para Yok";
			backText.text = "Geri";

		}
	}

	

}
