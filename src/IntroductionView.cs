/*
 * Writes a fixed block of introduction text into this object's GUIText on wake. The per-frame and
 * GUI callbacks are empty, so the text is set once and not changed here.
 */
using UnityEngine;

public class IntroductionView : MonoBehaviour {
	/// <summary>
	/// The explicit \n breaks split the text into lines in the GUIText display.
	/// </summary>
	private string introductionText = "" +
			"Buy a coin pusher machine for your phone! \n" +
			"The best arcade on Android! \n" +
			"Try your best to get more coins as possible \n" +
			"as you can, and various charming prizes \n" +
			"are waiting for you to collect.\n" + 
			"Insert coins onto the pusher board by \n" +
			"tapping any of slops, the pusher will " + 
			" \n" +
			" push " + 
			" the coinsforward to your pocket. \n" +
			"Be careful with the coins near \n" +
			"the edge of both sides, they may drop out.\n";
			// Use this for initialization
	void Awake () {
		guiText.text = introductionText;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void OnGUI ()
	{
		
	}
}
