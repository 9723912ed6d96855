/*
 * Writes a description of the selected item's effect into this object's GUIText, based on
 * GameController.itemStatus. Update acts only when the shared status differs from the last value
 * it stored, so the text is rewritten once per change rather than every frame. Start does nothing.
 */
using UnityEngine;

public class ItemPrizesDescriptionController : MonoBehaviour {


    /// <summary>
    /// Starts at 0, so if itemStatus is 0 on the first frame no description is written until the
    /// status changes.
    /// </summary>
    private int now;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (GameController.itemStatus != now)
        {
            if (GameController.ITEM_BAOXIANG == GameController.itemStatus)
            {
                guiText.text = "Gain extra coins when level completed.";
            }
            else if (GameController.ITEM_BEIZI == GameController.itemStatus)
            {
                guiText.text = "Increase coins of COIN CROWD.\nMore collections bring more coins.";
            }
            else if (GameController.ITEM_BOOK == GameController.itemStatus)
            {
                guiText.text = "Gain MAGIC COINS when you get \na super coin .\nMore collections give even PRIZES.";
            }
            else if (GameController.ITEM_DENG == GameController.itemStatus)
            {
                guiText.text = "Give a chance to recover prizes dropped \nfrom two sides . \nMore collections will probably let you \nsave MAGIC COINS too.";
            }
            else if (GameController.ITEM_HUANGGUAN == GameController.itemStatus)
            {
                guiText.text = "Increase coin regeneration limit. \nMore collections increase more coins.";
            }
            else if (GameController.ITEM_JIEZHI == GameController.itemStatus)
            {
                guiText.text = "Coins regenerate faster. \nMore collections accelerate the \nregeneration faster.";
            }
            else if (GameController.ITEM_TOUHUAN == GameController.itemStatus)
            {
                guiText.text = "The CASTLE WALLS last longer. \nMore collections make the \nCASTLE WALLS last longer.";
            }
            else if (GameController.ITEM_ZUANSHI == GameController.itemStatus)
            {
                guiText.text = "More MAGIC COINS and more GIFTS.";
            }
            // This is stored even for an unmatched status, so the old text stays until the status
            // changes again.
            now = GameController.itemStatus;
        }
	}
}
