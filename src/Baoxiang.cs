/*
 * Builds a prize object. Its color picks one of four prefabs, which is spawned and placed from a
 * scene point. When it lands, World's prize count for ITEM_BAOXIANG in that color goes up by one.
 */
using System;
using UnityEngine;

public class Baoxiang : Prizes
{
	public Baoxiang(Vector3 point, int mColor) {
		Debug.Log("Baoxiang create");
		cost = 8;
		color = mColor;
		// color must be set first and be RED, YELLOW, BLUE or GREEN, because OnLoad picks the
		// prefab from it and only those four values assign monster.
		OnLoad();
		monster.transform.position = new Vector3(0, 0, 0);
		// Starting from the origin, point (1, 2, 3) moves the object by (-3, -1, 2) along its own
		// axes, since Translate defaults to local space.
		monster.transform.Translate(-1 * point.z, -1 * point.x, point.y);
		name = "baoxiang";
	}

	
	//Override onload
	public override void OnLoad() {
		if(color == World.RED) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Baoxiang_hong"));
		}
		else if(color == World.YELLOW) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Baoxiang_huang"));
		}
		else if(color == World.BLUE) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Baoxiang_lan"));
		}
		else if(color == World.GREEN) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Baoxiang_lv"));
		}
	}

	//Override onfalldow
	public override void OnFallDown(GameController controller) {
		World.addPrize(GameController.ITEM_BAOXIANG, color);
	}
}
