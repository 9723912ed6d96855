/*
 * Slides a wall along its own z axis at MOVE_SPEED until its world y has drifted more than
 * MAX_MOVE from where it was enabled, then disables itself. A direction other than 1 also clears
 * World.WallShow.
 */
using UnityEngine;

/**
 * 
 * 墙壁控制
 * 
 */
public class WallController : MonoBehaviour {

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
		// The stop test uses world y while movement is along local z, so it ends only once the
		// wall's rotation turns that motion into y change. If it maps fully, 10 / 5 takes just
		// over 2 seconds.
		if(Mathf.Abs(transform.position.y - mStartPosition.y) > MAX_MOVE) {
			enabled = false;
			if(mDirection == 1) {
			}
			else {
				World.WallShow = false;
			}
		}
		else {
			transform.Translate(0, 0, mDirection*MOVE_SPEED*Time.deltaTime);
		}
	}

}
