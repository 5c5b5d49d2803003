/*
 * Spawns the car chosen in the garage at the scene object named "startpoint", using its position
 * and rotation. The one-based number saved under "araba" is turned into an index into Arabalar by
 * subtracting one.
 */
using UnityEngine;

public class gamemanager : MonoBehaviour {


    /// <summary>
    /// Ten prefabs, where Arabalar[i] is the car shown at carIndex i in the garage.
    /// </summary>
    public GameObject[] Arabalar = new GameObject[10];
    public int hangiAraba;

    public GameObject startPoint;

    public bool gameIsStarted = true;

	// Use this for initialization
	void Start () 
    {
        startPoint = GameObject.Find("startpoint");
        // Read once in Start, so a later change to the key affects only the next load of this
        // scene.
        hangiAraba = PlayerPrefs.GetInt("araba");
        
        carCheck();

	}

	// Update is called once per frame
	void Update ()
	{

	}

    /// <summary>
    /// A missing key, read as 0, and the value 1 both spawn Arabalar[0], while 4 spawns
    /// Arabalar[3]. Values outside 0 to 10 match no branch and spawn nothing, and although each
    /// branch is a separate if, at most one can match.
    /// </summary>
    void carCheck()
    {
        if (hangiAraba == 0)
        {
            Instantiate(Arabalar[0], startPoint.transform.position, startPoint.transform.rotation);
        }

        if (hangiAraba == 1)
        {
            Instantiate(Arabalar[0], startPoint.transform.position, startPoint.transform.rotation);
        }

        if (hangiAraba == 2)
        {
            Instantiate(Arabalar[1], startPoint.transform.position, startPoint.transform.rotation);
        }
        if (hangiAraba == 3)
        {
            Instantiate(Arabalar[2], startPoint.transform.position, startPoint.transform.rotation);
        }
        if (hangiAraba == 4)
        {
            Instantiate(Arabalar[3], startPoint.transform.position, startPoint.transform.rotation);
        }
        if (hangiAraba == 5)
        {
            Instantiate(Arabalar[4], startPoint.transform.position, startPoint.transform.rotation);
        }
        if (hangiAraba == 6)
        {
            Instantiate(Arabalar[5], startPoint.transform.position, startPoint.transform.rotation);
        }
        if (hangiAraba == 7)
        {
            Instantiate(Arabalar[6], startPoint.transform.position, startPoint.transform.rotation);
        }
        if (hangiAraba == 8)
        {
            Instantiate(Arabalar[7], startPoint.transform.position, startPoint.transform.rotation);
        }
        if (hangiAraba == 9)
        {
            Instantiate(Arabalar[8], startPoint.transform.position, startPoint.transform.rotation);
        }
        if (hangiAraba == 10)
        {
            Instantiate(Arabalar[9], startPoint.transform.position, startPoint.transform.rotation);
        }


    }
	
}
