/*
 * Touhuan prize with cost 3. Its color picks one of four prefabs, and landing adds one
 * ITEM_TOUHUAN of that color; updateTouhuan turns this into a longer WallContinueTime, adding 5000
 * ms per full set.
 */
using System;
using UnityEngine;

public class Touhuan : Prizes
{

	public Touhuan(Vector3 point, int mColor)
	{
		color = mColor;
		// OnLoad reads only color, so setting cost after it does not change which prefab is
		// chosen.
		OnLoad();
		cost = 3;
		monster.transform.position = new Vector3(0, 0, 0);
		monster.transform.Translate(-1 * point.z, -1 * point.x, point.y);
		name = "touhuan";
	}
	
	
	
	//Override onload
	public override void OnLoad() {
		if(color == World.RED) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Touhuan_hong"));
		}
		else if(color == World.YELLOW) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Touhuan_huang"));
		}
		else if(color == World.BLUE) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Touhuan_lan"));
		}
		else if(color == World.GREEN) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Touhuan_lv"));
		}
	}
	
	//Override onfalldow
	public override void OnFallDown(GameController controller) {
		World.addPrize(GameController.ITEM_TOUHUAN, color);
		
	}
}
