/*
 * The ordinary coin, falling slowly at -0.9 on y. Landing adds goldCoinValue coins and 1 XP, logs
 * the drop time, and picks an animation or coinAttack from the controller's combine count.
 */
using System;
using UnityEngine;

public class GoldCoin : PObject
{


	public GoldCoin(Vector3 point)
	{
		name = "GoldCoin";
			OnLoad();
			monster.transform.position = new Vector3(0, 0, 0);

			monster.transform.Translate(-1 * point.z, -1 * point.x, point.y);
			monster.rigidbody.velocity = new Vector3(0, -0.9f, 0);
	}

	private static int goldCoinValue = 1;
	
	
	//Override onload
	public override void OnLoad() {
		monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Coins/GoldCoin"));
	}

	//Override onfalldow
	public override void OnFallDown(GameController controller) {
		Debug.Log("GoldCoin onfalldown");
		// Environment.TickCount is in milliseconds since system start. It is added to coinDropTime
		// before getCombineNumber is read.
		int systemTime = Environment.TickCount;
		World.addCoinNumber(goldCoinValue);
		GameController.coinDropTime.Add(systemTime);

		int combine = controller.getCombineNumber();
		if(GameController.level.addXP(1)) {
			controller.levelup();
		}
		// Combine values 1, 2 and 3 choose matching animations, any value above 3 calls
		// coinAttack, and 0 or less shows nothing.
		if(combine == 1) {
			controller.showOneCoinAnimation();
		}
		else if(combine == 2) {
			controller.showTwoCoinAnimation();
		}
		else if(combine == 3) {
			controller.showThreeCoinAnimation();
		}
		else if(combine > 3) {
			controller.coinAttack();
		}
	}

}
