using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

public class openleaderboard : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void open()
	{
		Social.ShowLeaderboardUI();
	}
}
