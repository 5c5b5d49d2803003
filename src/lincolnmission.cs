/*
 * Runs a timed parking mission: four trigger flags must all be true at once, and holding that for
 * three seconds lets personCheck pay 125 money and 250 score, save both, refill the 120-second
 * timer and spawn the next target at a random moneyspawn point. Update checks parking before
 * counting down on each frame. When the floored timer reads 0, the araba-tagged object and the
 * distance object are switched off and the game-over menu appears.
 */
using UnityEngine;

public class lincolnmission : MonoBehaviour {
	public GameObject gameOverMenu,checkMsg,money,distanceManager,touchManager;
	public GameObject[] personSpawn;
	public GameObject person;
	public float time = 120f;
	public float totalTime;
	public int totalMoney;
	public bool personPickUp;
	/// <summary>
	/// Index 0 to 3 match tags park1 to park4. The trigger callbacks set and clear them,
	/// personCheck clears all four, and Game needs all four true.
	/// </summary>
	public bool[] parkKontrol = new bool[4];
	public int totalScore;
	
	public GameObject progressBar;
	public GUIStyle inGameStyle;
	public int doLang;
	void Start () {
		doLang = PlayerPrefs.GetInt("lang");
		totalMoney = PlayerPrefs.GetInt("para");
		totalScore = PlayerPrefs.GetInt("puan");
		// Each object is looked up while it is still active and only then hidden, because
		// GameObject.Find does not return inactive objects.
		gameOverMenu = GameObject.Find("gameovermenu");
		gameOverMenu.SetActive(false);
		checkMsg = GameObject.FindGameObjectWithTag("checkmsg");
		checkMsg.SetActive(false);
		distanceManager = GameObject.Find("distance");
		touchManager = GameObject.FindGameObjectWithTag("touchmanager");
		touchManager.SetActive(false);
		progressBar = GameObject.Find("progressbar");
		progressBar.SetActive(false);
		personSpawn = GameObject.FindGameObjectsWithTag("moneyspawn");
		PersonSpawn();
	}
	
	void Update () {
		Game();
		TimeCount();
	}
	void Game(){
		if(parkKontrol[0] && parkKontrol[1] && parkKontrol[2] && parkKontrol[3]){
			checkMsg.SetActive(true);
			progressBar.SetActive(true);
			personPickUp = true;
			// Scheduled once while parked; leaving any trigger cancels it, so the reward needs
			// three unbroken seconds inside.
			if(!IsInvoking("personCheck")) Invoke("personCheck",3.0f);
		}else{
			checkMsg.SetActive(false);
			progressBar.SetActive(false);
			CancelInvoke("personCheck");
			personPickUp = false;
		}
	}
	void TimeCount(){
		time -= Time.deltaTime;
		// Floor gives 119 for 119.4 and 0 for 0.7, so the label shows whole seconds and the
		// game-over branch runs on every frame while time lies in [0,1).
		totalTime = Mathf.Floor(time);
		if(totalTime == 0){
			GameObject araba = GameObject.FindGameObjectWithTag("araba");
			araba.SetActive(false);
			distanceManager.SetActive(false);
			gameOverMenu.SetActive(true);
		}
	}
	void personCheck(){
		if(personPickUp){
			parkKontrol[0] = false;
			parkKontrol[1] = false;
			parkKontrol[2] = false;
			parkKontrol[3] = false;
			// All flags are cleared first so the next target starts unparked; then the old target
			// is found by its clone name and destroyed.
			GameObject park = GameObject.Find("parkspot(Clone)");
			Destroy(park);
			PersonSpawn();
			time = 120f;
			totalMoney += 125;
			totalScore += 250;
			PlayerPrefs.SetInt("para",totalMoney);
			PlayerPrefs.SetInt("puan",totalScore);
		}
	}
	void PersonSpawn(){
		// The int overload excludes the upper bound, so four spawn points give an index from 0 to
		// 3.
		int index = Random.Range(0,personSpawn.Length);
		Instantiate(person,personSpawn[index].transform.position,personSpawn[index].transform.rotation);
	}
	void OnTriggerEnter(Collider park){
		if(park.gameObject.tag == "park1"){
			parkKontrol[0] = true;
		}
		if(park.gameObject.tag == "park2"){
			parkKontrol[1] = true;
		}
		if(park.gameObject.tag == "park3"){
			parkKontrol[2] = true;
		}
		if(park.gameObject.tag == "park4"){
			parkKontrol[3] = true;
		}
	}
	void OnTriggerExit(Collider park){
		if(park.gameObject.tag == "park1"){
			parkKontrol[0] = false;
		}
		if(park.gameObject.tag == "park2"){
			parkKontrol[1] = false;
		}
		if(park.gameObject.tag == "park3"){
			parkKontrol[2] = false;
		}
		if(park.gameObject.tag == "park4"){
			parkKontrol[3] = false;
		}
	}
	void OnGUI(){
		if(doLang == 1){
			GUI.Label(new Rect(Screen.width - 300,Screen.height/2,200,50),"Total Money: " + totalMoney,inGameStyle);
			GUI.Label(new Rect(Screen.width - 300,Screen.height/2 - 30,200,50),"Total Score: " + totalScore,inGameStyle);
			GUI.Label(new Rect(Screen.width/2 - 100,20,200,50),"Time: " + totalTime,inGameStyle);
		}else{
			GUI.Label(new Rect(Screen.width - 300,Screen.height/2,200,50),"Toplam Para: " + totalMoney,inGameStyle);
			GUI.Label(new Rect(Screen.width - 300,Screen.height/2 - 30,200,50),"Toplam Puan: " + totalScore,inGameStyle);
			GUI.Label(new Rect(Screen.width/2 - 100,20,200,50),"Sure: " + totalTime,inGameStyle);
		}
	}
}
