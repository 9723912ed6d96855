/*
 * Shows a picture of the item selected in GameController.itemStatus by assigning one of eight
 * textures set in the inspector. Update compares the shared status with the last value it handled,
 * so the texture is only reassigned on frames where the status has changed.
 */
using UnityEngine;

public class ItemController : MonoBehaviour {
    public Texture BaoxiangTexture;
    public Texture BeiziTexture;
    public Texture BookTexture;
    public Texture DengTexture;
    public Texture HuangguanTexture;
    public Texture JiezhiTexture;
    public Texture TouhuanTexture;
    public Texture ZuanshiTexture;

    /// <summary>
    /// Holds the last itemStatus applied. It starts at 0, so if the status is 0 on the first frame
    /// no texture is set until the status changes.
    /// </summary>
    private int now;
	
	// Update is called once per frame
	void Update () {
        if (GameController.itemStatus != now)
        {
            if (GameController.ITEM_BAOXIANG == GameController.itemStatus)
            {
                guiTexture.texture = BaoxiangTexture;
            }
            else if (GameController.ITEM_BEIZI == GameController.itemStatus)
            {
                guiTexture.texture = BeiziTexture;
            }
            else if (GameController.ITEM_BOOK == GameController.itemStatus)
            {
                guiTexture.texture = BookTexture;
            }
            else if (GameController.ITEM_DENG == GameController.itemStatus)
            {
                guiTexture.texture = DengTexture;
            }
            else if (GameController.ITEM_HUANGGUAN == GameController.itemStatus)
            {
                guiTexture.texture = HuangguanTexture;
            }
            else if (GameController.ITEM_JIEZHI == GameController.itemStatus)
            {
                guiTexture.texture = JiezhiTexture;
            }
            else if (GameController.ITEM_TOUHUAN == GameController.itemStatus)
            {
                guiTexture.texture = TouhuanTexture;
            }
            else if (GameController.ITEM_ZUANSHI == GameController.itemStatus)
            {
                guiTexture.texture = ZuanshiTexture;
            }
            // This is recorded even when the status matches none of the eight item constants, so
            // the previous texture stays until the next change.
            now = GameController.itemStatus;
        }
	}

}
