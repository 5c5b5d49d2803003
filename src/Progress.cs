/*
 * Draws a vertical progress bar that fills upward; Update swings its fraction between 0 and 1, and
 * OnGUI clips the full texture to that fraction.
 */
using UnityEngine;

public class Progress : MonoBehaviour {

    private float barDisplay; //current progress
    public Vector2 pos = new Vector2(280, 40);
    public Vector2 size = new Vector2(40, 130);
    public float speed = 0.5f;
    public Texture2D progressBarEmpty;
    public Texture2D progressBarFull;

    void OnGUI()
    {
        //draw the background
        GUI.BeginGroup(new Rect(pos.x, pos.y, size.x, size.y));
        GUI.Box(new Rect(0, 0, size.x, size.y), progressBarEmpty);

        //draw the filled part
        GUI.BeginGroup(new Rect(0, size.y-size.y*barDisplay, size.x, size.y *barDisplay ));
        // With height 130 at 0.5 the inner group starts at y 65, and this -65 offset keeps the
        // full texture aligned with the background.
        GUI.Box(new Rect(0, -size.y + size.y * barDisplay, size.x, size.y), progressBarFull);
        GUI.EndGroup();

        GUI.EndGroup();
    }

	
	// Update is called once per frame
	void Update () {
        barDisplay += speed * Time.deltaTime;
        if (barDisplay>=1)
        {
            barDisplay = 1;
            // Clamp, then reverse direction, so the bar bounces.
            speed *= -1;
        }
        else if (barDisplay <= 0)
        {
            barDisplay = 0;
            speed *= -1;
        }
	}
}
