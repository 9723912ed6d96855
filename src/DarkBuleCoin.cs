/*
 * A special coin loaded from Coins/DarkBlueCoin that falls at -2 on y. Landing adds 2 coins and 1
 * XP and calls levelup when addXP returns true, with no further effect.
 */
using System;
using UnityEngine;

public class DarkBuleCoin : SpecialCoin
{
	public DarkBuleCoin(Vector3 point)
	{
		OnLoad();
		name = "DarkBuleCoin";
		monster.transform.position = new Vector3(0, 0, 0);
		monster.transform.Translate(-1 * point.z, -1 * point.x, point.y);
		monster.rigidbody.velocity = new Vector3(0, -2, 0);
	}
	
	//Override onload
	public override void OnLoad() {
		monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Coins/DarkBlueCoin"));
	}
	
	//Override onfalldow
	public override void OnFallDown(GameController controller) {
		World.addCoinNumber(2);
		if(GameController.level.addXP(1)) {
			controller.levelup();
		}
	}
}
