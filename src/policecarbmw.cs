/*
 * Tracks a drift score while the car is steered and turned, and converts each 2000 points into
 * money and score saved in PlayerPrefs. Start loads the saved totals and hides several scene
 * objects found by name or tag. Update adds points and calls DriftScoreCalculate every frame,
 * which pays out and resets the count. OnGUI draws the totals and the current drift count in one
 * of two label sets.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using TouchControlsKit;

public class policecarbmw : MonoBehaviour
{

    public GameObject gameOverMenu;
    public GameObject checkMsg;

    public GameObject money;
    public GameObject distanceManager;
    public GameObject touchManager;
    public GameObject[] personSpawn;
    public GameObject person;

    public float totalTime;
    public int driftScore;
    public int totalMoney;
    public bool personPickUp;
    public int totalScore;
    public GameObject progressBar;
    public int doLang;
    public GUIStyle inGameStyle;
    public float time = 120f;
    public bool[] parkKontrol = new bool[4];
    // Use this for initialization
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts with zero totals
        // and doLang 0.
        doLang = PlayerPrefs.GetInt("lang");
        totalMoney = PlayerPrefs.GetInt("para");
        totalScore = PlayerPrefs.GetInt("puan");
        // A missing object leaves a null here, and the SetActive call after it then throws, ending
        // Start early.
        gameOverMenu = GameObject.Find("gameovermenu");
        gameOverMenu.SetActive(false);
        checkMsg = GameObject.FindGameObjectWithTag("checkmsg");
        checkMsg.SetActive(false);
        distanceManager = GameObject.Find("distance");
        distanceManager.SetActive(false);
        touchManager = GameObject.FindGameObjectWithTag("touchmanager");
        touchManager.SetActive(false);
       
        progressBar = GameObject.Find("progressbar");
        progressBar.SetActive(false);       
        personSpawn = GameObject.FindGameObjectsWithTag("moneyspawn");
    }
    
    void DriftScoreCalculate()
    {
        // At one point per frame, 2000 frames of steering while moving (about 33 s at 60 fps) earn
        // 150 money and 300 score. The count then resets to 0, so the next payout needs another
        // 2000.
        if (driftScore >= 2000)
        {
            totalMoney = totalMoney + 150;
            totalScore = totalScore + 300;
            // Both totals are written on each payout, and Start reads them back next session.
            PlayerPrefs.SetInt("puan", totalScore);
            PlayerPrefs.SetInt("para", totalMoney);
            driftScore = 0;
            Social.ReportScore(totalScore, "YOUR_LEADERBOARD_ID", success =>
            {               

            });
        }
    }
    
    // Update is called once per frame
    void Update()
    {
        // One drift point each frame in which the car steers while it drives, from the inputs CarMove reads.
        float h = InputManager.GetAxis("steeringWheel", "Horizontal") + Input.GetAxis("Horizontal");
        float v = InputManager.GetAxis("moveJoystick", "Vertical") + Input.GetAxis("Vertical");
        // Each axis sums touch and keyboard input, so opposite inputs can cancel to zero and score
        // nothing that frame.
        if (h != 0 && v != 0) driftScore++;
        DriftScoreCalculate();        
    }

    void OnGUI()
    {
        // Only the value 1 selects the English labels; any other value, including the default 0,
        // shows the other set.
        if (doLang == 1)
        {
            GUI.Label(new Rect(Screen.width - 300, Screen.height / 2, 200, 50), "Total Money: " + totalMoney, inGameStyle);
            GUI.Label(new Rect(Screen.width - 300, Screen.height / 2 - 30, 200, 50), "Total Score: " + totalScore, inGameStyle);
            GUI.Label(new Rect(Screen.width / 2 - 100, 20, 200, 50), "Drift Score: " + driftScore, inGameStyle);
        }
        else
        {
            GUI.Label(new Rect(Screen.width - 300, Screen.height / 2, 200, 50), "Toplam Para: " + totalMoney, inGameStyle);
            GUI.Label(new Rect(Screen.width - 300, Screen.height / 2 - 30, 200, 50), "Toplam Puan: " + totalScore, inGameStyle);
            GUI.Label(new Rect(Screen.width / 2 - 100, 20, 200, 50), "Drift: " + driftScore, inGameStyle);
        }
    }
}
