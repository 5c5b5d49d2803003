/*
 * Runs the garage screen, where browsing moves a static index through the car meshes and shows one
 * mesh at a time. For that car it fills the heading, price, reward and mission texts, in English
 * when the saved language is 1 and in Turkish otherwise. Ownership flags, money and score come
 * from PlayerPrefs in Start. Viewing an owned car writes its one-based number to "araba", which
 * gamemanager later turns into the car spawned in play. Buying subtracts the price from money and
 * saves both the flag and the new balance, while the immediate-mode GUI draws money, score and the
 * current texts each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class carSelection : MonoBehaviour {

    //public static variable, can be accessed with carSelection.carIndex
    public static int carIndex = 0;

    //Adding a GUIStyle variable allows to create a new style which can be applied to any GUI Text or Label element. 
    public GUIStyle mainStyle;

    /// <summary>
    /// Balance read from "para"; a purchase lowers it here and in PlayerPrefs together, so the
    /// on-screen label and the saved value stay equal.
    /// </summary>
    public int totalMoney;
    /// <summary>
    /// Read from "puan" and only displayed; nothing in this class changes it.
    /// </summary>
    public int totalScore;

    //drag and drop the car meshes here
    public GameObject[] carMeshObjs;

    /// <summary>
    /// For each car on view, exactly one of these is shown: play when the car is owned, buy when it
    /// is not.
    /// </summary>
    public GameObject buyButton;
    public GameObject playButton;

    /// <summary>
    /// buyMenu is hidden on start and after every purchase attempt; noMoneyMenu appears only when a
    /// purchase fails for lack of money.
    /// </summary>
    public GameObject buyMenu;
    public GameObject noMoneyMenu;
    public GameObject moneyButton;

    //Lets display some text on screen saying how much does a car and blah blah
    //text will be stored in the UI element as a string
    public Text carPriceDisplayText;

    /// <summary>
    /// These texts are filled by showcarINFO and also read by OnGUI, which draws copies of them
    /// near the screen centre.
    /// </summary>
    public Text headingText;
    public Text Money;
    public Text Score;
    public Text mission;
    /// <summary>
    /// Language from "lang": 1 selects English, and any other value, including the 0 of an unset
    /// key, selects Turkish.
    /// </summary>
    public int lang;

	/// <summary>
	/// Ownership flags, where carActiveN belongs to carIndex N-1 and is 1 when owned; for example
	/// carActive3 decides whether the Humvee at index 2 shows play or buy.
	/// </summary>
	public int carActive1;
    public int carActive2;
    public int carActive3;
	public int carActive4;
    public int carActive5;
    public int carActive6;
	public int carActive7;
    public int carActive8;
    public int carActive9;
    public int carActive10;

    /// <summary>
    /// Price of the car last tried in purchasecars; it is static, so it holds the value set by any
    /// instance.
    /// </summary>
    public static int carCost;


	public Texture2D moneyIcon;
	public GUIStyle moneyStyle;



    /// <summary>
    /// OnEnable runs before Start, while lang and the carActive fields still hold their inspector
    /// values, so Start shows the car once more with the saved ones.
    /// </summary>
    void OnEnable()
    {
       showcarINFO();

    }
    // Use this for initialization
    void Start () 
	{
        // Language must be loaded before showcarINFO below, or the texts would be filled in the
        // language left from the inspector.
        lang = PlayerPrefs.GetInt("lang");

        noMoneyMenu.SetActive(false);
        buyMenu.SetActive(false);

        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install starts with no money,
        // no score and only the free first car playable.
        totalMoney = PlayerPrefs.GetInt("para");
        totalScore = PlayerPrefs.GetInt("puan");

		// Key araba{N} holds the flag for carIndex N-1, matching the keys purchasecars writes.
		carActive1 = PlayerPrefs.GetInt("araba1");
		carActive2 = PlayerPrefs.GetInt("araba2");
		carActive3 = PlayerPrefs.GetInt("araba3");
		carActive4 = PlayerPrefs.GetInt("araba4");
		carActive5 = PlayerPrefs.GetInt("araba5");
		carActive6 = PlayerPrefs.GetInt("araba6");
		carActive7 = PlayerPrefs.GetInt("araba7");
		carActive8 = PlayerPrefs.GetInt("araba8");
		carActive9 = PlayerPrefs.GetInt("araba9");
		carActive10= PlayerPrefs.GetInt("araba10");
		// carIndex is static and keeps its value across scene loads, so returning to the garage
		// shows the car last viewed, and the loop turns on only that mesh.
		showcarINFO();
		for (int i = 0; i <= carMeshObjs.Length - 1; i++)
			carMeshObjs[i].SetActive(i == carIndex);


    
    }

	/// <summary>
	/// Moves forward one car and wraps past the end: with ten meshes, index 9 becomes 10, fails the
	/// bound check and is reset to 0. All meshes are turned off before one is turned on, so only
	/// one stays visible.
	/// </summary>
	public void showNextcar()
	{


		//increase index by 1 
		carIndex++;

		//if the index is greater than the number of items in the car meshes array
		//reset the index
		if (carIndex > carMeshObjs.Length - 1)
		{
			carIndex = 0;
		}

		//loop through all the meshes and turn them off
		for (int i = 0; i <= carMeshObjs.Length - 1; i++)
		{

			carMeshObjs[i].SetActive(false);
		}

		//turn on one mesh
		carMeshObjs[carIndex].SetActive(true);

       // Refreshing the info also switches the play and buy buttons and may change the saved
       // selection, so it must follow the index change.
       showcarINFO();

	}

	/// <summary>
	/// Moves back one car and wraps below zero: index 0 becomes -1 and is reset to
	/// carMeshObjs.Length - 1, which is 9 for ten meshes.
	/// </summary>
	public void showPreviouscar()
	{



		//decrease index by 1 
		carIndex--;

		//reset carIndex if its less than zero
		if (carIndex < 0)
		{
			carIndex = carMeshObjs.Length - 1;
		}

		//turn off all the car meshes
		for (int i = 0; i <= carMeshObjs.Length - 1; i++)
		{
			carMeshObjs[i].SetActive(false);

		}

		//turn on the next car mesh based on the carIndex
		carMeshObjs[carIndex].SetActive(true);

       showcarINFO();
	

	}

    //tell us more about the car
	void showcarINFO()
	{

		//checks the index and determines what should be shown 
		switch (carIndex)
		{
			// Each case fills the texts for one car and, only if that car is owned, stores
			// carIndex + 1 under "araba" as the car to play; a locked car leaves the previous
			// choice saved. Case 0 is free and consults no flag, and an index above 9 matches no
			// case and leaves texts and buttons as they were.
			case 0:

            if (lang == 1)
            {
                headingText.text = "MODEL : Honda Civic ";
                carPriceDisplayText.text = "Price  :    FREE ";
                Money.text = "Increase Money  : +10 ";
                Score.text = "Increase Score  :  +100 ";
                mission.text = "Mission : Park";
            }
            else
            {
                headingText.text = "MODEL : Honda Civic ";
                carPriceDisplayText.text = "Fiyat  :    Ücretsiz ";
                Money.text = "Para   : +10 ";
                Score.text = "Puan  :  +100 ";
                mission.text = "Görev : Park";
            }
               
                // Merely viewing the free car makes it the saved selection, replacing any car
                // chosen before.
                PlayerPrefs.SetInt("araba", 1);
                playButton.SetActive(true);
                buyButton.SetActive(false);
			break;

			case 1:

            if (lang == 1)
            {
                headingText.text = "MODEL : Hummer";
                carPriceDisplayText.text = "Price  :     5000 ";
                Money.text = "Increase Money  : +50 ";
                Score.text = "Increase Score  :  +200 ";
                mission.text = "Mission : Collect Coins";
            }
            else
            {
                headingText.text = "MODEL : Hummer";
                carPriceDisplayText.text = "Fiyat  :     5000 ";
                Money.text = "Para  : +50 ";
                Score.text = "Puan  :  +200 ";
                mission.text = "Görev : Para Toplama";
            }

			// The price shown here matches carCost for the same index in purchasecars, 5000 for
			// index 1.
			if (carActive2 == 1){
                playButton.SetActive(true);
                // Owned index 1 saves 2, which gamemanager maps back to Arabalar[1].
                PlayerPrefs.SetInt("araba", 2);
                buyButton.SetActive(false);


			}else{
				buyButton.SetActive(true);
				playButton.SetActive(false);
			}

		
			break;

			case 2:

            if (lang == 1)
            {
                headingText.text = "MODEL : Humvee";
                carPriceDisplayText.text = "Price  :     10000 ";
                Money.text = "Increase Money  : +75 ";
                Score.text = "Increase Score  :  +150 ";
                mission.text = "Mission : Destroy Bomb";
            }
            else
            {
                headingText.text = "MODEL : Humvee";
                carPriceDisplayText.text = "Fiyat  :     10000 ";
                Money.text = "Para  : +75 ";
                Score.text = "Puan  :  +150 ";
                mission.text = "Görev : Bomba imha";
            }

			if (carActive3 == 1){
				PlayerPrefs.SetInt("araba", 3);
				playButton.SetActive(true);
				buyButton.SetActive(false);
			}else{
				buyButton.SetActive(true);
				playButton.SetActive(false);
			}
			break;

			case 3:

            if (lang == 1)
            {
                headingText.text = "MODEL : Jeep Rigged";
                carPriceDisplayText.text = "Price  :     15000 ";
                Money.text = "Increase Money  : +100 ";
                Score.text = "Increase Score  :  +200 ";
                mission.text = "Mission : Pickup Person";
            }
            else
            {
                headingText.text = "MODEL : Jeep Rigged";
                carPriceDisplayText.text = "Fiyat  :     15000 ";
                Money.text = "Para  : +100 ";
                Score.text = "Puan  :  +200 ";
                mission.text = "Görev : Yolcu Toplama";
            }
			
			if (carActive4 == 1){
				PlayerPrefs.SetInt("araba", 4);
				playButton.SetActive(true);
				buyButton.SetActive(false);
			}else{
				buyButton.SetActive(true);
				playButton.SetActive(false);
			}
			break;
			case 4:

            if (lang == 1)
            {
                headingText.text = "MODEL : Lincoln Navigator";
                carPriceDisplayText.text = "Price  :     20000 ";
                Money.text = "Increase Money  : +125 ";
                Score.text = "Increase Score  :  +250 ";
                mission.text = "Mission : Park";
            }
            else
            {
                headingText.text = "MODEL : Lincoln Navigator";
                carPriceDisplayText.text = "Fiyat  :     20000 ";
                Money.text = "Para  : +125 ";
                Score.text = "Puan  :  +250 ";
                mission.text = "Görev : Park";
            }
		
			if (carActive5 == 1){
				PlayerPrefs.SetInt("araba", 5);
				playButton.SetActive(true);
				buyButton.SetActive(false);
			}else{
				buyButton.SetActive(true);
				playButton.SetActive(false);
			}
			break;
		case 5:


            if (lang == 1)
            {
                headingText.text = "MODEL : Police Car BMW";
                carPriceDisplayText.text = "Price  :     25000 ";
                Money.text = "Increase Money  : +150 ";
                Score.text = "Increase Score  :  +300 ";
                mission.text = "Mission : Drift";
            }
            else
            {
                headingText.text = "MODEL : Polis Arabasi BMW";
                carPriceDisplayText.text = "Fiyat  :     25000 ";
                Money.text = "Para  : +150 ";
                Score.text = "Puan  :  +300 ";
                mission.text = "Görev : Drift";
            }
			
			if (carActive6 == 1){
				PlayerPrefs.SetInt("araba", 6);
				playButton.SetActive(true);
				buyButton.SetActive(false);
			}else{
				buyButton.SetActive(true);
				playButton.SetActive(false);
			}
			break;
		case 6:


            if (lang == 1)
            {
                headingText.text = "MODEL : Police Car Classic";
                carPriceDisplayText.text = "Price  :     30000 ";
                Money.text = "Increase Money  : +175 ";
                Score.text = "Increase Score  :  +350 ";
                mission.text = "Mission : Sprint";
            }
            else
            {
                headingText.text = "MODEL : Klasik Polis Arabası";
                carPriceDisplayText.text = "Fiyat  :     30000 ";
                Money.text = "Para  : +175 ";
                Score.text = "Puan  :  +350 ";
                mission.text = "Görev : HIZ";
            }
			
			if (carActive7 == 1){
				PlayerPrefs.SetInt("araba", 7);
				playButton.SetActive(true);
				buyButton.SetActive(false);
			}else{
				buyButton.SetActive(true);
				playButton.SetActive(false);
			}
			break;

			case 7:

            if (lang == 1)
            {
                headingText.text = "MODEL : Van Kendo";
                carPriceDisplayText.text = "Price  :     35000 ";
                Money.text = "Increase Money  : +200 ";
                Score.text = "Increase Score  :  +400 ";
                mission.text = "Mission : Cargo";
            }
            else
            {
                headingText.text = "MODEL : Van Kendo";
                carPriceDisplayText.text = "Fiyat  :     35000 ";
                Money.text = "Para  : +200 ";
                Score.text = "Puan  :  +400 ";
                mission.text = "Görev : Kargo";
            }
		
			if (carActive8 == 1){
				PlayerPrefs.SetInt("araba", 8);
				playButton.SetActive(true);
				buyButton.SetActive(false);
			}else{
				buyButton.SetActive(true);
				playButton.SetActive(false);
			}
			break;
		case 8:

            if (lang == 1)
            {
                headingText.text = "MODEL : Senior Midi Bus";
                carPriceDisplayText.text = "Price  :     40000 ";
                Money.text = "Increase Money  : +225 ";
                Score.text = "Increase Score  :  +450 ";
                mission.text = "Mission : Pickup Persons";
            }
            else
            {
                headingText.text = "MODEL : Senior Midi Otobüs";
                carPriceDisplayText.text = "Fiyat  :     40000 ";
                Money.text = "Para  : +225 ";
                Score.text = "Puan  :  +450 ";
                mission.text = "Görev : Yolcu Toplama";
            }
			
			if (carActive9 == 1){
				PlayerPrefs.SetInt("araba", 9);
				playButton.SetActive(true);
				buyButton.SetActive(false);
			}else{
				buyButton.SetActive(true);
				playButton.SetActive(false);
			}
			break;

			case 9:

            if (lang == 1)
            {
                headingText.text = "MODEL : 4x4 Mafia Car";
                carPriceDisplayText.text = "Price  :     50000 ";
                Money.text = "Increase Money  : +250 ";
                Score.text = "Increase Score  :  +500 ";
                mission.text = "Mission : Pickup Mafia Person";
            }
            else
            {
                headingText.text = "MODEL : 4x4 Mafya Arabası";
                carPriceDisplayText.text = "Fiyat  :     50000 ";
                Money.text = "Para  : +250 ";
                Score.text = "Skor  :  +500 ";
                mission.text = "Görev : Mafya Elemanlarini Tasima";
            }
			
			// The last case; indexes 10 and above have no entry here or in purchasecars.
			if (carActive10 == 1){
				PlayerPrefs.SetInt("araba", 10);
				playButton.SetActive(true);
				buyButton.SetActive(false);
			}else{
				buyButton.SetActive(true);
				playButton.SetActive(false);
			}
			break;
		}
	}

	void LateUpdate () 
	{

	}

	/// <summary>
	/// Acts on the car on view, and index 0 has no case, so nothing happens for the free car. With
	/// enough money the price is subtracted, the flag for carIndex + 1 is set in the field and in
	/// PlayerPrefs, the car becomes the saved selection and the new balance is saved; otherwise
	/// only noMoneyMenu is shown. Example: a balance of 12000 at index 2 pays 10000 and leaves
	/// 2000, while 12000 at index 3, priced 15000, opens noMoneyMenu.
	/// </summary>
	public void purchasecars()
	{
		//finds out which car is being displayed and if the user has enough money, purchase it
		//else display "no money" panel    
		switch(carIndex)
		{
		case 1:
			carCost = 5000;

			// The comparison is inclusive, so a balance exactly equal to the price buys the car
			// and leaves 0.
			if (totalMoney >= carCost){

				totalMoney = totalMoney - carCost;
				buyButton.SetActive(false);
				playButton.SetActive(true);
				buyMenu.SetActive(false);
				PlayerPrefs.SetInt("araba2", 1);
				// Setting the field as well as the key lets showcarINFO show play for this car
				// when the player browses back to it without reloading the scene.
				carActive2 = 1;
                PlayerPrefs.SetInt("araba", 2);
                // The balance is saved at once, and moneymanager rereads "para" every frame, so
                // its label follows.
                PlayerPrefs.SetInt("para", totalMoney);
			}else{
				noMoneyMenu.SetActive(true);
				buyMenu.SetActive(false);
			}

		break;
		case 2:
			carCost = 10000;

			if (totalMoney >= carCost){
				
				totalMoney = totalMoney - carCost;
				buyButton.SetActive(false);
				playButton.SetActive(true);
				buyMenu.SetActive(false);
				PlayerPrefs.SetInt("araba3", 1);
				carActive3 = 1;
				PlayerPrefs.SetInt("araba", 3);
				PlayerPrefs.SetInt("para", totalMoney);
			}else{
				noMoneyMenu.SetActive(true);
				buyMenu.SetActive(false);
			}
			
			break;
		case 3:
			carCost = 15000;
			
			if (totalMoney >= carCost){
				
				totalMoney = totalMoney - carCost;
				buyButton.SetActive(false);
				playButton.SetActive(true);
				buyMenu.SetActive(false);
				PlayerPrefs.SetInt("araba4", 1);
				carActive4 = 1;
				PlayerPrefs.SetInt("araba", 4);
				PlayerPrefs.SetInt("para", totalMoney);
			}else{
				noMoneyMenu.SetActive(true);
				buyMenu.SetActive(false);
			}
			break;
		case 4:
			carCost = 20000;
			
			if (totalMoney >= carCost){
				
				totalMoney = totalMoney - carCost;
				buyButton.SetActive(false);
				playButton.SetActive(true);
				buyMenu.SetActive(false);
				PlayerPrefs.SetInt("araba5", 1);
				carActive5 = 1;
				PlayerPrefs.SetInt("araba", 5);
				PlayerPrefs.SetInt("para", totalMoney);
			}else{
				noMoneyMenu.SetActive(true);
				buyMenu.SetActive(false);
			}
			break;
		case 5:
			carCost = 25000;
			
			if (totalMoney >= carCost){
				
				totalMoney = totalMoney - carCost;
				buyButton.SetActive(false);
				playButton.SetActive(true);
				buyMenu.SetActive(false);
				PlayerPrefs.SetInt("araba6", 1);
				carActive6 = 1;
				PlayerPrefs.SetInt("araba", 6);
				PlayerPrefs.SetInt("para", totalMoney);
			}else{
				noMoneyMenu.SetActive(true);
				buyMenu.SetActive(false);
			}
			break;
		case 6:
			carCost = 30000;
			
			if (totalMoney >= carCost){
				
				totalMoney = totalMoney - carCost;
				buyButton.SetActive(false);
				playButton.SetActive(true);
				buyMenu.SetActive(false);
				PlayerPrefs.SetInt("araba7", 1);
				carActive7 = 1;
				PlayerPrefs.SetInt("araba", 7);
				PlayerPrefs.SetInt("para", totalMoney);
			}else{
				noMoneyMenu.SetActive(true);
				buyMenu.SetActive(false);
			}
			break;
		case 7:
			carCost = 35000;
			
			if (totalMoney >= carCost){
				
				totalMoney = totalMoney - carCost;
				buyButton.SetActive(false);
				playButton.SetActive(true);
				buyMenu.SetActive(false);
				PlayerPrefs.SetInt("araba8", 1);
				carActive8 = 1;
				PlayerPrefs.SetInt("araba", 8);
				PlayerPrefs.SetInt("para", totalMoney);
			}else{
				noMoneyMenu.SetActive(true);
				buyMenu.SetActive(false);
			}
			break;
		case 8:
			carCost = 40000;
			
			if (totalMoney >= carCost){
				
				totalMoney = totalMoney - carCost;
				buyButton.SetActive(false);
				playButton.SetActive(true);
				buyMenu.SetActive(false);
				PlayerPrefs.SetInt("araba9", 1);
				carActive9 = 1;
				PlayerPrefs.SetInt("araba", 9);
				PlayerPrefs.SetInt("para", totalMoney);
			}else{
				noMoneyMenu.SetActive(true);
				buyMenu.SetActive(false);
			}
			break;
		case 9:
			carCost = 50000;
			
			if (totalMoney >= carCost){
				
				totalMoney = totalMoney - carCost;
				buyButton.SetActive(false);
				playButton.SetActive(true);
				buyMenu.SetActive(false);
				PlayerPrefs.SetInt("araba10", 1);
				carActive10 = 1;
				PlayerPrefs.SetInt("araba", 10);
				PlayerPrefs.SetInt("para", totalMoney);
			}else{
				noMoneyMenu.SetActive(true);
				buyMenu.SetActive(false);
			}
			break;
		}
		

	}





	void Update () 
	{

	}

    //displaying the money on screen
	//but this uses the GUI sytem
	void OnGUI()
	{
        // Only the money and score labels are translated here; the centre labels reuse texts
        // already translated by showcarINFO.
        if (lang == 1)
        {
            //display the data, creating a label based on GUI.Label
            GUI.Label(new Rect(20, 20, 200, 50), "Total Money: " + totalMoney, mainStyle);
            GUI.Label(new Rect(20,70,200,50), "Total Score: " + totalScore, mainStyle);
        }
        else
        {
             GUI.Label(new Rect(20, 20, 200, 50), "Toplam Para: " + totalMoney, mainStyle);
            GUI.Label(new Rect(20,70,200,50), "Toplam Puan: " + totalScore, mainStyle);
        }

        // Each centre label's left edge, not its middle, sits at half the screen width, and the
        // labels are spaced 30 pixels apart vertically.
        GUI.Label(new Rect(Screen.width / 2, 20, 200, 50), headingText.text, mainStyle);
        GUI.Label(new Rect(Screen.width / 2, 50, 200, 50), carPriceDisplayText.text, mainStyle);
        GUI.Label(new Rect(Screen.width / 2, 80, 200, 50), Money.text, mainStyle);
        GUI.Label(new Rect(Screen.width / 2, 110, 200, 50), Score.text, mainStyle);
        GUI.Label(new Rect(Screen.width / 2, 140, 200, 50), mission.text, mainStyle);

	}

}
