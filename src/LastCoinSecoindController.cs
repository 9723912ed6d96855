/*
 * Each frame, shows the whole seconds left on World's coin increment timer, worked out from
 * millisecond tick counts. The text color is set once on wake.
 */
using UnityEngine;

public class LastCoinSecoindController : MonoBehaviour {

    void Awake()
    {
        guiText.material.color = new Color(0f, 0.18823529f, 0.46222222f, 1);
    }

	// Update is called once per frame
	void Update () {
        int current = System.Environment.TickCount;
        guiText.text = ((World.IncrementCoinDuration - (current - World.IncrementCoinStartTime) + 1) / 1000).ToString();
	}
}
