/*
 * Resizes this object's GUITexture once, on wake, by the ratio of the current screen resolution to
 * a 480 by 800 reference layout.
 */
using UnityEngine;

public class ImageScale : MonoBehaviour {

	private float mWidth;
	private float mHeight;
	private float mWidthScale;
	private float mHeightScale;

	// Use this for initialization
	void Awake () {
		mWidth = Screen.currentResolution.width;
		mHeight = Screen.currentResolution.height;
		mWidthScale = mWidth / 480;
		mHeightScale = mHeight / 800;
		Debug.Log ("ImageScale width : " + guiTexture.texture.name + " "+ mWidth + " " + mWidthScale);
		float tWidth = guiTexture.pixelInset.width * mWidthScale;
		float tHeight = guiTexture.pixelInset.height * mHeightScale;
		// The inset origin is reset to 0,0 and only its size is scaled. For example, on a 720 by
		// 1280 screen a 100 by 50 inset becomes 150 by 80.
		guiTexture.pixelInset = new Rect(0, 0, tWidth, tHeight);
	}
}
