/*
 * Runs a timed parking mission that pays 100 money and 200 score per completed stop. The four
 * parkKontrol flags, set and cleared by trigger callbacks on tags park1 to park4, must all stay
 * true for three seconds before personCheck saves the totals, refills the 120-second timer and
 * spawns the next target at a random moneyspawn point. Start finds and hides the scene objects
 * before that first spawn. When the floored timer reaches 0, the araba-tagged object and the
 * distance object are switched off and the game-over menu is shown.
 */
using UnityEngine;

public class riggedmissions : MonoBehaviour {
	public GameObject gameOverMenu,checkMsg,money,distanceManager,touchManager;
	public GameObject[] personSpawn;
	public GameObject person;
	public float time = 120f;
	public float totalTime;
	public int totalMoney;
	public bool personPickUp;
	public bool[] parkKontrol = new bool[4];
	public int totalScore;

	public GameObject progressBar;
	public GUIStyle inGameStyle;
	public int doLang;
	void Start () {
		doLang = PlayerPrefs.GetInt("lang");
		totalMoney = PlayerPrefs.GetInt("para");
		totalScore = PlayerPrefs.GetInt("puan");
		// Find only returns active objects, so each one is fetched before it is hidden.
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
		// Needs at least one moneyspawn-tagged object; an empty array leaves index 0 out of range.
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
			// Scheduled once while parked; the else branch cancels it the moment any trigger is
			// left, making the three seconds a continuous hold.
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
		// Floor maps 0.7 to 0, so the game-over branch runs on each frame while time is in [0,1),
		// and the label shows the same whole number.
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
			// Clearing every flag makes Game take its else branch next frame, hiding the message
			// and progress bar until all four triggers are entered again.
			parkKontrol[0] = false;
			parkKontrol[1] = false;
			parkKontrol[2] = false;
			parkKontrol[3] = false;
			GameObject park = GameObject.Find("parkspot(Clone)");
			Destroy(park);
			PersonSpawn();
			time = 120f;
			// With saved totals of 0, three stops give 300 money and 600 score.
			totalMoney += 100;
			totalScore += 200;
			PlayerPrefs.SetInt("para",totalMoney);
			PlayerPrefs.SetInt("puan",totalScore);
		}
	}
	void PersonSpawn(){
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
