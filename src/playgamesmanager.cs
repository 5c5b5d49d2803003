/*
 * Activates the Google Play Games platform once when the scene starts.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

public class playgamesmanager : MonoBehaviour {
	
	void Start () {
		PlayGamesPlatform.Activate();
	}
	
	void Update () {
	
	}
}
