using UnityEngine;

/// <summary>
/// Empty behaviour. Attaching it adds no state and no per-frame work.
/// </summary>
public class NewBehaviourScript : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
