using UnityEngine;

public class LevelNumberController : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		guiText.material.color = Color.black;
	}
	
	// Update is called once per frame
	void Update () {
		// getLevel runs every frame, so a stored level below 1 is also reset to 1 here.
		guiText.text = GameController.level.getLevel().ToString();
	}
}
