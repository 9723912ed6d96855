/*
 * Maps a coin name to the matching special coin constructor, passing the spawn point on.
 */
using System;
using UnityEngine;

public class SpecialCoinFactory
{
	public SpecialCoinFactory()
	{
	}
	
	/// <summary>
	/// Keys match each coin's name field exactly. GoldCoin is not listed, unknown names return
	/// null, and a null name throws NullReferenceException.
	/// </summary>
	public static PObject create(String name, Vector3 point) {
		if(name.Equals("BigCoin")) {
			return new BigCoin(point);
		}
		if(name.Equals("BlueCoin")) {
			return new BlueCoin(point);
		}
		if(name.Equals("DarkBuleCoin")) {
			return new DarkBuleCoin(point);
		}
		if(name.Equals("RedCoin15")) {
			return new RedCoin15(point);
		}
		if(name.Equals("RedCoin30")) {
			return new RedCoin30(point);
		}
		if(name.Equals("RedCoin50")) {
			return new RedCoin50(point);
		}
		if(name.Equals("SliverCoin")) {
			return new SliverCoin(point);
		}
		if(name.Equals("GoldGoldCoin")) {
			return new GoldGoldCoin(point);
		}


		return null;
	}
}
