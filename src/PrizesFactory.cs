/*
 * Maps a prize name to its constructor, passing the color and spawn point on.
 */
using System;
using UnityEngine;

public class PrizesFactory
{
	public PrizesFactory()
	{
	}

	/// <summary>
	/// The match is exact and case-sensitive and uses the same strings each prize stores in name.
	/// An unknown name returns null, and a null name throws NullReferenceException.
	/// </summary>
	public static PObject create(String name, int color, Vector3 point) {
		if(name.Equals("baoxiang")) {
			return new Baoxiang(point, color);
		}
		if(name.Equals("beizi")) {
			return new Beizi(point, color);
		}
		if(name.Equals("book")) {
			return new Book(point, color);
		}
		if(name.Equals("deng")) {
			return new Deng(point, color);
		}
		if(name.Equals("huangguan")) {
			return new Huangguan(point, color);
		}
		if(name.Equals("jiezhi")) {
			return new Jiezhi(point, color);
		}
		if(name.Equals("touhuan")) {
			return new Touhuan(point, color);
		}
		if(name.Equals("zuanshi")) {
			return new Zuanshi(point, color);
		}

		return null;
	}

}
