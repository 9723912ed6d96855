/*
 * A special coin spawned with a fast downward velocity. Landing adds 2 coins and 4 XP, calls
 * levelup when addXP reports true, and then triggers the controller's BigCoinShow.
 */
using System;
using UnityEngine;

public class BigCoin : SpecialCoin
{

	public BigCoin(Vector3 point)
	{
		Debug.Log("BigCoinShow create...................");
		OnLoad();
		name = "BigCoin";
		monster.transform.position = new Vector3(0, 0, 0);
		monster.transform.Translate(-1 * point.z, -1 * point.x, point.y);
		// The BigCoin prefab needs a Rigidbody. -80 on y is far faster than the -2 used by the
		// other special coins.
		monster.rigidbody.velocity = new Vector3(0, -80, 0);
	}
	
	//Override onload
	public override void OnLoad() {
		Debug.Log("BigCoinShow load...................");
		monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Coins/BigCoin"));
	}
	
	//Override onfalldow
	public override void OnFallDown(GameController controller) {
		Debug.Log("BigCoinShow OnFallDown...................");
		World.addCoinNumber(2);
		if(GameController.level.addXP(4)) {
			controller.levelup();
		}

		controller.BigCoinShow();




	}

}
