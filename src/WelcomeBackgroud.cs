/*
 * Stretches the attached GUITexture to cover the screen's current resolution once, in Awake.
 */
using UnityEngine;

public class WelcomeBackgroud: MonoBehaviour {

	private float mWidth;
	private float mHeight;

	void Awake() {
		// Screen.currentResolution is the display's resolution, which can differ from the window
		// size in windowed mode.
		mWidth = Screen.currentResolution.width;
		mHeight = Screen.currentResolution.height;
		guiTexture.pixelInset = new Rect(0, 0, mWidth, mHeight);

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI() {
	}
}
