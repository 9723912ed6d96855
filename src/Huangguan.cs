/*
 * Huangguan prize with cost 5. Its color picks one of four prefabs, and landing adds one
 * ITEM_HUANGGUAN of that color; through updateHuangguan, this raises World's coin number limit by
 * 3 per full set.
 */
using System;
using UnityEngine;

public class Huangguan : Prizes
{
	public Huangguan(Vector3 point, int mColor)
	{
		color = mColor;
		cost = 5;
		// OnLoad reads color, so color has to be assigned on the line above first.
		OnLoad();
		monster.transform.position = new Vector3(0, 0, 0);
		monster.transform.Translate(-1 * point.z, -1 * point.x, point.y);
		name = "huangguan";
	}


	
	//Override onload
	public override void OnLoad() {
		if(color == World.RED) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Huangguan_hong"));
		}
		else if(color == World.YELLOW) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Huangguan_huang"));
		}
		else if(color == World.BLUE) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Huangguan_lan"));
		}
		else if(color == World.GREEN) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Huangguan_lv"));
		}
	}
	
	//Override onfalldow
	public override void OnFallDown(GameController controller) {
		World.addPrize(GameController.ITEM_HUANGGUAN, color);
		
	}
}
