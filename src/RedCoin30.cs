/*
 * Same as RedCoin15 but grants 30 XP. Landing adds 1 coin and calls levelup when addXP(30) returns
 * true, after spawning from Coins/RedCoin30 and falling at -2 on y.
 */
using System;
using UnityEngine;

public class RedCoin30 : SpecialCoin
{
	public RedCoin30(Vector3 point)
	{
		OnLoad();
		name = "RedCoin30";
		monster.transform.position = new Vector3(0, 0, 0);
		monster.transform.Translate(-1 * point.z, -1 * point.x, point.y);
		monster.rigidbody.velocity = new Vector3(0, -2, 0);
	}
	
	//Override onload
	public override void OnLoad() {
		monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Coins/RedCoin30"));
	}
	
	//Override onfalldow
	public override void OnFallDown(GameController controller) {
		World.addCoinNumber(1);
		if(GameController.level.addXP(30)) {
			controller.levelup();
		}
	}
}
