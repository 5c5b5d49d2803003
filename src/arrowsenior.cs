using UnityEngine;
using System.Collections;

public class arrowsenior : MonoBehaviour {
	public Transform parkSpot;
	// Use this for initialization
	void Start () {
		
	}
	/// <summary>
	/// Waits one second so the replacement spot exists before it is found by name.
	/// </summary>
	IEnumerator findParkSpot(){
		yield return new WaitForSeconds(1);
		parkSpot = GameObject.Find("parkspot(Clone)").transform;
	}
	// Update is called once per frame
	void Update () {
		// Starts a coroutine each frame, so the target is looked up again roughly every second.
		StartCoroutine("findParkSpot");
		transform.LookAt(parkSpot);
	}
}
