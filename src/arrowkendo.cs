using UnityEngine;
using System.Collections;

public class arrowkendo : MonoBehaviour {
	public Transform parkSpot;
	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// The one-second delay lets the new spot spawn before the name lookup runs.
	/// </summary>
	IEnumerator findParkSpot(){
		yield return new WaitForSeconds(1);
		parkSpot = GameObject.Find("parkspot(Clone)").transform;
	}
	// Update is called once per frame
	void Update () {
		// One coroutine per frame, so the target is refreshed about once a second.
		StartCoroutine("findParkSpot");
		transform.LookAt(parkSpot);
	}
}
