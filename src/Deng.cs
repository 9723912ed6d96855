/*
 * Deng prize with cost 4. Its color picks one of four prefabs, and landing it adds one ITEM_DENG
 * of that color; World's updateDeng then sets the recovery values from the number of full sets.
 */
using System;
using UnityEngine;

public class Deng : Prizes
{

	public Deng(Vector3 point, int mColor)
	{
		color = mColor;
		cost = 4;
		OnLoad();
		// Placement happens after OnLoad because monster does not exist until then.
		monster.transform.position = new Vector3(0, 0, 0);
		monster.transform.Translate(-1 * point.z, -1 * point.x, point.y);
		name = "deng";
	}


	
	//Override onload
	public override void OnLoad() {
		if(color == World.RED) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Deng_hong"));
		}
		else if(color == World.YELLOW) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Deng_huang"));
		}
		else if(color == World.BLUE) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Deng_lan"));
		}
		else if(color == World.GREEN) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Deng_lv"));
		}
	}
	
	//Override onfalldow
	public override void OnFallDown(GameController controller) {
		World.addPrize(GameController.ITEM_DENG, color);
		
	}
}
