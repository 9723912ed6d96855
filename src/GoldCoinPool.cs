/*
 * Wraps an ArrayList, mPools, which is created empty with each instance.
 */
using System.Collections;

public class GoldCoinPool
{
	ArrayList mPools = new ArrayList();

	public GoldCoinPool(int size) {
	}
}
