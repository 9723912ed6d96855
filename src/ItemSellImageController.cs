/*
 * Shows the selected item in the selected color. Each frame it reads GameController.itemStatus to
 * choose one of eight items and GameController.colorStatus to choose World.RED, YELLOW, BLUE or
 * GREEN. It then assigns the matching texture from a grid of 32 fields set in the inspector. It
 * has no change check, so a change in color alone is picked up on the next frame.
 */
using UnityEngine;

public class ItemSellImageController : MonoBehaviour {
    /// <summary>
    /// These are the textures for World.RED. They follow the same item order as the branches in
    /// Update: Baoxiang, Beizi, Book, Deng, Huangguan, Jiezhi, Touhuan, Zuanshi.
    /// </summary>
    public Texture BaoxiangTexture_hong;
    public Texture BeiziTexture_hong;
    public Texture BookTexture_hong;
    public Texture DengTexture_hong;
    public Texture HuangguanTexture_hong;
    public Texture JiezhiTexture_hong;
    public Texture TouhuanTexture_hong;
    public Texture ZuanshiTexture_hong;
    /// <summary>
    /// These are the textures for World.YELLOW, in the same item order.
    /// </summary>
    public Texture BaoxiangTexture_huang;
    public Texture BeiziTexture_huang;
    public Texture BookTexture_huang;
    public Texture DengTexture_huang;
    public Texture HuangguanTexture_huang;
    public Texture JiezhiTexture_huang;
    public Texture TouhuanTexture_huang;
    public Texture ZuanshiTexture_huang;
    /// <summary>
    /// These are the textures for World.BLUE, in the same item order.
    /// </summary>
    public Texture BaoxiangTexture_lan;
    public Texture BeiziTexture_lan;
    public Texture BookTexture_lan;
    public Texture DengTexture_lan;
    public Texture HuangguanTexture_lan;
    public Texture JiezhiTexture_lan;
    public Texture TouhuanTexture_lan;
    public Texture ZuanshiTexture_lan;
    /// <summary>
    /// These are the textures for World.GREEN, in the same item order.
    /// </summary>
    public Texture BaoxiangTexture_lv;
    public Texture BeiziTexture_lv;
    public Texture BookTexture_lv;
    public Texture DengTexture_lv;
    public Texture HuangguanTexture_lv;
    public Texture JiezhiTexture_lv;
    public Texture TouhuanTexture_lv;
    public Texture ZuanshiTexture_lv;

    /// <summary>
    /// Holds the item status seen on the last frame and is written at the end of every Update.
    /// Because it is public, it also shows in the inspector.
    /// </summary>
    public int now;
	


	// Update is called once per frame
	void Update () {
        // The outer chain chooses the item from itemStatus and the inner chain chooses the color
        // from colorStatus. For example, ITEM_BOOK with World.BLUE selects BookTexture_lan. An
        // item status that matches none of the eight constants assigns nothing, so the last
        // texture stays.
        if (GameController.ITEM_BAOXIANG == GameController.itemStatus)
        {
            // Each inner chain tests the colors in the order RED, YELLOW, BLUE, GREEN. Any other
            // colorStatus leaves the texture as it was.
            if (GameController.colorStatus == World.RED)
            {
                guiTexture.texture = BaoxiangTexture_hong;
            }
            else if (GameController.colorStatus == World.YELLOW)
            {
                guiTexture.texture = BaoxiangTexture_huang;
            }
            else if (GameController.colorStatus == World.BLUE)
            {
                guiTexture.texture = BaoxiangTexture_lan;
            }
            else if (GameController.colorStatus == World.GREEN)
            {
                guiTexture.texture = BaoxiangTexture_lv;
            }      
        }
        else if (GameController.ITEM_BEIZI == GameController.itemStatus)
        {
            // This is the same four-way color test for ITEM_BEIZI, drawing on the Beizi field of
            // each color group.
            if (GameController.colorStatus == World.RED)
            {
                guiTexture.texture = BeiziTexture_hong;
            }
            else if (GameController.colorStatus == World.YELLOW)
            {
                guiTexture.texture = BeiziTexture_huang;
            }
            else if (GameController.colorStatus == World.BLUE)
            {
                guiTexture.texture = BeiziTexture_lan;
            }
            else if (GameController.colorStatus == World.GREEN)
            {
                guiTexture.texture = BeiziTexture_lv;
            } 
        }
        else if (GameController.ITEM_BOOK == GameController.itemStatus)
        {
            // The ITEM_BOOK case picks from the four Book fields in the same way.
            if (GameController.colorStatus == World.RED)
            {
                guiTexture.texture = BookTexture_hong;
            }
            else if (GameController.colorStatus == World.YELLOW)
            {
                guiTexture.texture = BookTexture_huang;
            }
            else if (GameController.colorStatus == World.BLUE)
            {
                guiTexture.texture = BookTexture_lan;
            }
            else if (GameController.colorStatus == World.GREEN)
            {
                guiTexture.texture = BookTexture_lv;
            }
        }
        else if (GameController.ITEM_DENG == GameController.itemStatus)
        {
            // The ITEM_DENG case picks from the four Deng fields.
            if (GameController.colorStatus == World.RED)
            {
                guiTexture.texture = DengTexture_hong;
            }
            else if (GameController.colorStatus == World.YELLOW)
            {
                guiTexture.texture = DengTexture_huang;
            }
            else if (GameController.colorStatus == World.BLUE)
            {
                guiTexture.texture = DengTexture_lan;
            }
            else if (GameController.colorStatus == World.GREEN)
            {
                guiTexture.texture = DengTexture_lv;
            }
        }
        else if (GameController.ITEM_HUANGGUAN == GameController.itemStatus)
        {
            // The ITEM_HUANGGUAN case picks from the four Huangguan fields.
            if (GameController.colorStatus == World.RED)
            {
                guiTexture.texture = HuangguanTexture_hong;
            }
            else if (GameController.colorStatus == World.YELLOW)
            {
                guiTexture.texture = HuangguanTexture_huang;
            }
            else if (GameController.colorStatus == World.BLUE)
            {
                guiTexture.texture = HuangguanTexture_lan;
            }
            else if (GameController.colorStatus == World.GREEN)
            {
                guiTexture.texture = HuangguanTexture_lv;
            }
        }
        else if (GameController.ITEM_JIEZHI == GameController.itemStatus)
        {
            // The ITEM_JIEZHI case picks from the four Jiezhi fields.
            if (GameController.colorStatus == World.RED)
            {
                guiTexture.texture = JiezhiTexture_hong;
            }
            else if (GameController.colorStatus == World.YELLOW)
            {
                guiTexture.texture = JiezhiTexture_huang;
            }
            else if (GameController.colorStatus == World.BLUE)
            {
                guiTexture.texture = JiezhiTexture_lan;
            }
            else if (GameController.colorStatus == World.GREEN)
            {
                guiTexture.texture = JiezhiTexture_lv;
            }  
        }
        else if (GameController.ITEM_TOUHUAN == GameController.itemStatus)
        {
            // The ITEM_TOUHUAN case picks from the four Touhuan fields.
            if (GameController.colorStatus == World.RED)
            {
                guiTexture.texture = TouhuanTexture_hong;
            }
            else if (GameController.colorStatus == World.YELLOW)
            {
                guiTexture.texture = TouhuanTexture_huang;
            }
            else if (GameController.colorStatus == World.BLUE)
            {
                guiTexture.texture = TouhuanTexture_lan;
            }
            else if (GameController.colorStatus == World.GREEN)
            {
                guiTexture.texture = TouhuanTexture_lv;
            }
        }
        else if (GameController.ITEM_ZUANSHI == GameController.itemStatus)
        {
            // The ITEM_ZUANSHI case is the last item; a status that fails this test as well falls
            // through with no texture assigned.
            if (GameController.colorStatus == World.RED)
            {
                guiTexture.texture = ZuanshiTexture_hong;
            }
            else if (GameController.colorStatus == World.YELLOW)
            {
                guiTexture.texture = ZuanshiTexture_huang;
            }
            else if (GameController.colorStatus == World.BLUE)
            {
                guiTexture.texture = ZuanshiTexture_lan;
            }
            else if (GameController.colorStatus == World.GREEN)
            {
                guiTexture.texture = ZuanshiTexture_lv;
            }
        }
        // This is written after the chain whether or not a branch matched. The chain above never
        // reads it, so it does not gate the next frame.
        now = GameController.itemStatus;
	}
}
