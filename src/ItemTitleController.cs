/*
 * Puts the display name of the item selected in GameController.itemStatus into this object's
 * GUIText, for example Goblet for ITEM_BEIZI. It only does so on frames where the status has
 * changed since the last one stored.
 */
using UnityEngine;

public class ItemTitleController : MonoBehaviour {
    /// <summary>
    /// Holds the last status handled. Because it starts at 0, a status of 0 on the first frame sets
    /// no title.
    /// </summary>
    private int now;
	// Update is called once per frame
	void Update () {

        if (GameController.itemStatus != now)
        {
            if (GameController.ITEM_BAOXIANG == GameController.itemStatus)
            {
                guiText.text = "Treasure Box";
            }
            else if (GameController.ITEM_BEIZI == GameController.itemStatus)
            {
                guiText.text = "Goblet";
            }
            else if (GameController.ITEM_BOOK == GameController.itemStatus)
            {
                guiText.text = "Book";
            }
            else if (GameController.ITEM_DENG == GameController.itemStatus)
            {
                guiText.text = "Genie Lamp";
            }
            else if (GameController.ITEM_HUANGGUAN == GameController.itemStatus)
            {
                guiText.text = "Crown";
            }
            else if (GameController.ITEM_JIEZHI == GameController.itemStatus)
            {
                guiText.text = "Ring";
            }
            else if (GameController.ITEM_TOUHUAN == GameController.itemStatus)
            {
                guiText.text = "Bangle";
            }
            else if (GameController.ITEM_ZUANSHI == GameController.itemStatus)
            {
                guiText.text = "Diamond";
            }
            // This is updated even when no item constant matched, so an unknown status leaves the
            // old title showing.
            now = GameController.itemStatus;
        }
	}
}
