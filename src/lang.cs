/*
 * Fills in the main menu's labels and the saved money and score totals, which Start reads once
 * from PlayerPrefs. English and Turkish relabel every text; selectlang calls them when the player
 * picks a language.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class lang : MonoBehaviour
{
	public Text playText;
	public Text rateText;
	public Text quitText;
	public Text garageText;
	public Text backText;
	public Text score;
	public Text money;
	public int totalMoney;
	public int totalScore;
	

	void Start()
	{
		totalMoney = PlayerPrefs.GetInt ("para");
		totalScore = PlayerPrefs.GetInt ("puan");
		money.text = "Total Money : " + totalMoney.ToString();
		score.text = "Total Score : " + totalScore.ToString ();
		// menumanager may have applied Turkish before these totals were read.
		if (PlayerPrefs.GetInt("lang") == 2) Turkish();
	}
	/// <summary>
	/// Rebuilds the totals lines from the fields read in Start, so they show the values as of scene
	/// load.
	/// </summary>
	public  void English ()
	{
		playText.text = "Play Game";
		rateText.text = "Rate Game";
		quitText.text = "Quit";
		garageText.text = "Garage";
		backText.text = "Back";
		money.text = "Total Money : " + totalMoney.ToString();
		score.text = "Total Score : " + totalScore.ToString ();
		
	}
	public void Turkish ()
	{
		playText.text = "Oyna";
		rateText.text = "Destek Ol";
		quitText.text = "Kapat";
		garageText.text = "Garaj";
		backText.text = "Geri";
		money.text = "Toplam Para : " + totalMoney.ToString();
		score.text = "Toplam Puan : " + totalScore.ToString ();
	}
}
