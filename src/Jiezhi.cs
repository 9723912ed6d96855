/*
 * Jiezhi prize with cost 6. Landing adds one ITEM_JIEZHI of its color, and each full set shortens
 * World's online and offline coin increment durations through updateJiezhi.
 */
using System;
using UnityEngine;

public class Jiezhi : Prizes
{
	public Jiezhi(Vector3 point, int mColor)
	{
		color = mColor;
		cost = 6;
		// color is set above because OnLoad chooses the prefab from it, and monster must exist
		// before the placement lines that follow.
		OnLoad();
		monster.transform.position = new Vector3(0, 0, 0);
		monster.transform.Translate(-1 * point.z, -1 * point.x, point.y);
		name = "jiezhi";
	}


	
	//Override onload
	public override void OnLoad() {
		if(color == World.RED) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Jiezhi_hong"));
		}
		else if(color == World.YELLOW) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Jiezhi_huang"));
		}
		else if(color == World.BLUE) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Jiezhi_lan"));
		}
		else if(color == World.GREEN) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Jiezhi_lv"));
		}
	}
	
	//Override onfalldow
	public override void OnFallDown(GameController controller) {
		World.addPrize(GameController.ITEM_JIEZHI, color);
		
	}
}
