/*
 * Empty base that groups the coins SpecialCoinFactory can create.
 */
using UnityEngine;

public class SpecialCoin : PObject
{
	public SpecialCoin() {

	}



}
