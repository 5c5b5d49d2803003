using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class InGameCamera : MonoBehaviour {
    private CarCameraScript carcamera;
	// Use this for initialization
	void Start () {
        carcamera = GetComponent<CarCameraScript>();
        StartCoroutine("cameraActive");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Enables CarCameraScript half a second after Start instead of at once.
    /// </summary>
    IEnumerator cameraActive()
    {
        // The 0.5 second delay runs in scaled time, so it waits longer if Time.timeScale is
        // lowered.
        yield return new WaitForSeconds(0.5f);
        carcamera.enabled = true;
    }
}
