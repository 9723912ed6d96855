/*
 * Same as WallController, but it moves the wall along its own z axis in the opposite sign. It
 * stops once world y drifts past MAX_MOVE from the position where it was enabled.
 */
using UnityEngine;

/**
 * 
 * 墙壁控制
 * 
 */
public class WallController2 : MonoBehaviour {

	public static int MAX_MOVE = 10;
	public static int MOVE_SPEED = 5;
	public int mDirection = 1;
	private static int DIRECTION_FRONT;
	private static int DIRECTION_BACK = 1;

	private Vector3 mStartPosition;
	
	// Use this for initialization
	void Start () {
	}

	void OnEnable () {
		mStartPosition = transform.position;
	}

	void FixedUpdate () {
		// Re-enabling the component records a new start in OnEnable, so each run measures its own
		// MAX_MOVE of travel from wherever the wall then stands.
		if(Mathf.Abs(transform.position.y - mStartPosition.y) > MAX_MOVE) {
			enabled = false;
			if(mDirection == 1) {
			}
			else {
				World.WallShow = false;
			}
		}
		else {
			transform.Translate(0, 0, -1*mDirection*MOVE_SPEED*Time.deltaTime);
		}
	}

}
