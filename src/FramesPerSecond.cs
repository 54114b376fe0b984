using UnityEngine;

public class FramesPerSecond: MonoBehaviour {
 
// Attach this script to a GUIText object.
// The FPS is calculated every 0.5f seconds
// (this can be adjusted through the Inspector and is kept in the public variable updateInterval).

    public float updateInterval = 0.5F;

    private float accum = 0; // FPS accumulated over the interval
    private int frames= 0; // Frames drawn over the interval
    private float timeleft;
 
    public void Start() {
        if (!GetComponent("GUIText")) {
            print ("FramesPerSecond needs a GUIText component!");
            enabled = false;
            return;
        }
        timeleft = updateInterval;  
    }

    public void Update() {
		timeleft -= Time.deltaTime;
		// Each frame adds its own rate, scaled by timeScale. For example, 30 frames at 1/60 s with
		// timeScale 1 give accum 1800, and 1800/30 shows 60.00. With timeScale 0 the display reads
		// 0.
		accum += Time.timeScale/Time.deltaTime;
		++frames;

		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0F ) {
			guiText.text = ("" + (accum/frames).ToString("f2"));
			timeleft = updateInterval;
			accum = 0.0F;
			frames = 0;
		}
	}
}
