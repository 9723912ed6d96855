/*
 * Empty base that separates the eight color-based prizes from the coins.
 */
using UnityEngine;

public class Prizes : PObject
{
	public Prizes() {
	}	




}
