/*
 * A special coin spawned from the Coins/SilverCoin prefab. Landing adds 2 coins and 1 XP, and
 * calls levelup when addXP returns true.
 */
using System;
using UnityEngine;

public class SliverCoin : SpecialCoin
{
	public SliverCoin(Vector3 point)
	{
		name = "SliverCoin";
		OnLoad();
		monster.transform.position = new Vector3(0, 0, 0);

		// Unlike the other coins, no velocity is set here, so it starts with whatever its prefab's
		// Rigidbody has.
		monster.transform.Translate(-1 * point.z, -1 * point.x, point.y);
	}
	
	//Override onload
	public override void OnLoad() {
		monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Coins/SilverCoin"));
	}
	
	//Override onfalldow
	public override void OnFallDown(GameController controller) {
		World.addCoinNumber(2);
		if(GameController.level.addXP(1)) {
			controller.levelup();
		}
	}
}
