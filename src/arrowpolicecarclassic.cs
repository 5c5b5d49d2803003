using UnityEngine;
using System.Collections;

public class arrowpolicecarclassic : MonoBehaviour {
	public Transform parkSpot;
	// Use this for initialization
	void Start () {
		
	}
	/// <summary>
	/// The one-second wait gives the newly spawned spot time to exist before it is looked up by its
	/// clone name.
	/// </summary>
	IEnumerator findParkSpot(){
		yield return new WaitForSeconds(1);
		parkSpot = GameObject.Find("parkspot(Clone)").transform;
	}
	// Update is called once per frame
	void Update () {
		// A new coroutine starts every frame, so the target is refreshed about once a second after
		// each spot change.
		StartCoroutine("findParkSpot");
		transform.LookAt(parkSpot);
	}
}
