/*
 * A special coin that falls at -2 on y. Landing adds 2 coins and 1 XP, may trigger levelup, and
 * then calls showWall on the controller.
 */
using System;
using UnityEngine;

public class BlueCoin : SpecialCoin
{

	public BlueCoin(Vector3 point)
	{
		OnLoad();
		name = "BlueCoin";
		monster.transform.position = new Vector3(0, 0, 0);
		monster.transform.Translate(-1 * point.z, -1 * point.x, point.y);
		monster.rigidbody.velocity = new Vector3(0, -2, 0);
	}
	
	//Override onload
	public override void OnLoad() {
		Debug.Log("Bluecoin load...................");
		monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Coins/BlueCoin"));
	}
	
	//Override onfalldow
	public override void OnFallDown(GameController controller) {
		Debug.Log("BlueCoin falldown");
		World.addCoinNumber(2);
		if(GameController.level.addXP(1)) {
			controller.levelup();
		}
		// When both apply, levelup is called before showWall.
		controller.showWall();
	}
}
