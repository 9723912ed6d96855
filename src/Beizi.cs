/*
 * Beizi prize with cost 7. Its color selects one of four prefabs to spawn at a scene point, and
 * when it lands World records one more ITEM_BEIZI of that color.
 */
using System;
using UnityEngine;

public class Beizi : Prizes
{
	public Beizi(Vector3 point, int mColor)
	{
		color = mColor;
		cost = 7;
		OnLoad();
		name = "beizi";
		// The object is reset to the origin first, so Translate's offset gives the final position
		// instead of adding to the prefab's own spawn position.
		monster.transform.position = new Vector3(0, 0, 0);
		monster.transform.Translate(-1 * point.z, -1 * point.x, point.y);
	}


	
	//Override onload
	public override void OnLoad() {
		if(color == World.RED) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Beizi_hong"));
		}
		else if(color == World.YELLOW) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Beizi_huang"));
		}
		else if(color == World.BLUE) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Beizi_lan"));
		}
		else if(color == World.GREEN) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Beizi_lv"));
		}
	}
	
	//Override onfalldow
	public override void OnFallDown(GameController controller) {
		World.addPrize(GameController.ITEM_BEIZI, color);
		
	}
}
