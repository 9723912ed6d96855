using UnityEngine;

public class ItemNumberController : MonoBehaviour {
    private int now;
    public int color;

	// Update is called once per frame
	void Update () {
        // Count for the selected prize in this widget's color, rebuilt every frame.
        guiText.text = " X " + World.getPrizes(GameController.itemStatus, color);
        now = GameController.itemStatus;
	}
}
