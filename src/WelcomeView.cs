/*
 * Rebuilds the welcome text every frame from GameController.mEarned and World's coin rates and
 * limit.
 */
using UnityEngine;

public class WelcomeView : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	}
	
	// Update is called once per frame
	void Update () {

		string incrementCoin = "While you are away, you've got " + GameController.mEarned + " Coins\n\n";
		// These use integer division: the default 540 seconds offline shows as 9 minutes, and
		// 30000 ms online shows as 30 seconds.
		string offlineTime = "While offline : " + World.IncrementCoinOfflineDuration/60 + " minutes/per coin\n";
		string onlineTime = "While playing : " + World.IncrementCoinDuration/1000 + " seconds/per coin\n\n";
		string displayMaxCoin = "Coins gained this way can't put your \ntotal coins above " + World.getCoinNumberLimit()+".";
		guiText.text = incrementCoin + offlineTime + onlineTime + displayMaxCoin;
	}
	
	void OnGUI() {
	}
}
