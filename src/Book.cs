/*
 * Book prize with cost 5. Its color selects one of four Book prefabs, and landing it adds one
 * ITEM_BOOK in that color, which updatePrizes then copies into World.mBookCollectionNumber.
 */
using System;
using UnityEngine;

public class Book : Prizes
{
	public Book(Vector3 point, int mColor)
	{
		cost = 5;
		color = mColor;
		// color must already be one of RED to GREEN (1 to 4) for OnLoad to assign monster, which
		// the next lines position.
		OnLoad();
		name = "book";
		monster.transform.position = new Vector3(0, 0, 0);
		monster.transform.Translate(-1 * point.z, -1 * point.x, point.y);
	}

	
	//Override onload
	public override void OnLoad() {
		if(color == World.RED) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Book_hong"));
		}
		else if(color == World.YELLOW) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Book_huang"));
		}
		else if(color == World.BLUE) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Book_lan"));
		}
		else if(color == World.GREEN) {
			monster = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prizes/Book_lv"));
		}
	}
	
	//Override onfalldow
	public override void OnFallDown(GameController controller) {
		World.addPrize(GameController.ITEM_BOOK, color);
		
	}
}
