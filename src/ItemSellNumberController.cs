/*
 * Shows the sell price of the item selected in GameController.itemStatus. It rewrites the GUIText
 * only when the status differs from the last one handled.
 */
using UnityEngine;

public class ItemSellNumberController : MonoBehaviour {
    /// <summary>
    /// Starts at 0, so a status of 0 on the first frame writes no text.
    /// </summary>
    private int now;

	// Update is called once per frame
	void Update () {
        if (GameController.itemStatus != now)
        {
            // Each item has a fixed price string, from 8 coins for ITEM_BAOXIANG down to 3 for
            // ITEM_TOUHUAN and ITEM_ZUANSHI. ITEM_BOOK and ITEM_HUANGGUAN both show 5.
            if (GameController.ITEM_BAOXIANG == GameController.itemStatus)
            {
                guiText.text = "Sell for 8 Coins.";
            }
            else if (GameController.ITEM_BEIZI == GameController.itemStatus)
            {
                guiText.text = "Sell for 7 Coins.";
            }
            else if (GameController.ITEM_BOOK == GameController.itemStatus)
            {
                guiText.text = "Sell for 5 Coins.";
            }
            else if (GameController.ITEM_DENG == GameController.itemStatus)
            {
                guiText.text = "Sell for 4 Coins.";
            }
            else if (GameController.ITEM_HUANGGUAN == GameController.itemStatus)
            {
                guiText.text = "Sell for 5 Coins.";
            }
            else if (GameController.ITEM_JIEZHI == GameController.itemStatus)
            {
                guiText.text = "Sell for 6 Coins.";
            }
            else if (GameController.ITEM_TOUHUAN == GameController.itemStatus)
            {
                guiText.text = "Sell for 3 Coins.";
            }
            else if (GameController.ITEM_ZUANSHI == GameController.itemStatus)
            {
                guiText.text = "Sell for 3 Coins.";
            }
            now = GameController.itemStatus;
        }
	}
}
