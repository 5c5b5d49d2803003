/*
 * Spawns targets on a 120-second countdown. OnTriggerEnter takes a collider named parkspot(Clone),
 * destroys it, refills the timer and sets gameAgain; the next Update's Game call then spawns a new
 * target at a random moneyspawn point and clears the flag. When the floored timer reads 0, the
 * araba-tagged object cached at the end of Start is switched off and the game-over menu is shown.
 */
using UnityEngine;

/// <summary>
/// Drive-through mission: each spot reached resets the timer to 120, and every tenth spot pays 175
/// money and 350 score.
/// </summary>
public class policecarspeed : MonoBehaviour {
	public GameObject gameOverMenu,checkMsg,distanceManager,touchManager;
	public GameObject[] pointSpawn;
	public GameObject point;
	public GameObject araba;
	public float time = 120f;
	public float totalTime;
	public int totalMoney;
	/// <summary>
	/// Pickups since the last payout. The trigger resets it at 10, so it shows 0 to 9.
	/// </summary>
	public int collect;
	public int totalScore;
	/// <summary>
	/// Set by a pickup and cleared inside StartSpawn, so each pickup yields one spawn on the
	/// following frame.
	/// </summary>
	public bool gameAgain;
	public GameObject progressBar;
	public GUIStyle inGameStyle;
	public int doLang;
	// Use this for initialization
	void Start () {
		doLang = PlayerPrefs.GetInt("lang");
		totalMoney = PlayerPrefs.GetInt("para");
		totalScore = PlayerPrefs.GetInt("puan");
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
		pointSpawn = GameObject.FindGameObjectsWithTag("moneyspawn");
		StartSpawn();
		araba = GameObject.FindGameObjectWithTag("araba");
	}
	
	// Update is called once per frame
	void Update () {
		Game();
		TimeCount();
	}
	void TimeCount(){
		time -= Time.deltaTime;
		totalTime = Mathf.Floor(time);
		// Holds only while time is in [0,1): Floor(0.5) is 0 and Floor(-0.5) is -1.
		if(totalTime == 0){
			araba.SetActive(false);
			gameOverMenu.SetActive(true);
		}
	}
	void Game(){
		if(gameAgain){
			StartSpawn();
		}
	}
	void OnTriggerEnter(Collider wall){
		// Matched by object name, not tag, so other triggers leave the count and the timer alone.
		if(wall.gameObject.name == "parkspot(Clone)"){
			collect += 1;
			gameAgain = true;
			Destroy(wall.gameObject);
			time = 120f;
			// Pays on every tenth pickup, the 10 shown on screen, then the count starts again at 0.
			if(collect == 10) {
				totalMoney += 175;
				totalScore += 350;
				collect = 0;
				PlayerPrefs.SetInt("para",totalMoney);
				PlayerPrefs.SetInt("puan",totalScore);
			}
		}
	}
	void StartSpawn(){
		int index = Random.Range(0,pointSpawn.Length);
		Instantiate(point,pointSpawn[index].transform.position,pointSpawn[index].transform.rotation);
		gameAgain = false;
	}
	void OnGUI(){
		if(doLang == 1){
			GUI.Label(new Rect(Screen.width - 300,Screen.height/2 - 60,200,50),"Time: " + totalTime,inGameStyle);
			GUI.Label(new Rect(Screen.width - 300,Screen.height/2,200,50),"Total Money: " + totalMoney,inGameStyle);
			GUI.Label(new Rect(Screen.width - 300,Screen.height/2 - 30,200,50),"Total Score: " + totalScore,inGameStyle);
			// The target comes first, then the count: after three pickups this reads 10 / 3.
			GUI.Label(new Rect(Screen.width/2 - 100,20,200,50),"Collect: 10 / " + collect,inGameStyle);
		}else{
			GUI.Label(new Rect(Screen.width - 300,Screen.height/2 - 60,200,50),"Sure: " + totalTime,inGameStyle);
			GUI.Label(new Rect(Screen.width - 300,Screen.height/2,200,50),"Toplam Para: " + totalMoney,inGameStyle);
			GUI.Label(new Rect(Screen.width - 300,Screen.height/2 - 30,200,50),"Toplam Puan: " + totalScore,inGameStyle);
			GUI.Label(new Rect(Screen.width/2 - 100,20,200,50),"Toplanan: 10 / " + collect,inGameStyle);
		}
	}

}
