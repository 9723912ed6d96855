/*
 * A special coin that falls at -2 on y and is worth 5 coins, more than any other coin here.
 * Landing also adds 1 XP and calls levelup when addXP returns true.
 */
using System;
using UnityEngine;

public class GoldGoldCoin : SpecialCoin
{
	public GoldGoldCoin(Vector3 point)
	{
		name = "GoldGoldCoin";
		OnLoad();
		monster.transform.position = new Vector3(0, 0, 0);
		monster.transform.Translate(-1 * point.z, -1 * point.x, point.y);
		monster.rigidbody.velocity = new Vector3(0, -2, 0);
	}
	
	private static int goldCoinValue = 1;
	
	
	//Override onload
	public override void OnLoad() {
		monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Coins/GoldGoldCoin"));
	}
	
	//Override onfalldow
	public override void OnFallDown(GameController controller) {
		World.addCoinNumber(5);
		if(GameController.level.addXP(1)) {
			controller.levelup();
		}
	}


}
