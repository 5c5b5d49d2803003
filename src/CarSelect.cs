using UnityEngine;

public class CarSelect : MonoBehaviour {
    public carSelection carselection;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Forwards the button press to carselection, which must be assigned in the inspector.
    /// </summary>
    public void nextCar()
    {
        carselection.showNextcar();
    }
    public void backCar()
    {
        carselection.showPreviouscar();
    }
}
