/*
 * Zuanshi prize with cost 3. Its color picks one of four prefabs, and landing adds one
 * ITEM_ZUANSHI of that color; through updateZuanshi, this lowers World's mPrizeCoinNumber by one
 * per full set.
 */
using System;
using UnityEngine;

public class Zuanshi : Prizes
{
	public Zuanshi(Vector3 point, int mColor)
	{
		color = mColor;
		cost = 3;
		OnLoad();
		monster.transform.position = new Vector3(0, 0, 0);
		monster.transform.Translate(-1 * point.z, -1 * point.x, point.y);
		name = "zuanshi";
	}

	
	
	//Override onload
	public override void OnLoad() {
		if(color == World.RED) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Zuanshi_hong"));
		}
		else if(color == World.YELLOW) {
			// The yellow prefab here is named Zuanshi_yellow, unlike the _huang suffix the other
			// prizes use.
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Zuanshi_yellow"));
		}
		else if(color == World.BLUE) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Zuanshi_lan"));
		}
		else if(color == World.GREEN) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Zuanshi_lv"));
		}
	}
	
	//Override onfalldow
	public override void OnFallDown(GameController controller) {
		World.addPrize(GameController.ITEM_ZUANSHI, color);
	}
}
