/*
 * Base for every coin and prize. It holds the spawned GameObject, name, color and cost, and
 * defines OnLoad and OnFallDown for subclasses to override.
 */
using UnityEngine;

public class PObject
{
	public GameObject monster;
	public string name;
	public int color;
	public int cost;

	public PObject() {

	}
	
	//Overridable onload
	public virtual void OnLoad() {
	}
	
	//Overridable onfalldow
	public virtual void OnFallDown(GameController controller) {
		Debug.Log("PObject onfalldown");
	}

}
