/*
 * On trigger entry, arms SlideBottleUI.PlayerState and records the entering collider's local
 * position as the slide start.
 */
using UnityEngine;

public class BottleState : MonoBehaviour {

	public BottleState() {
	}

	void Start () {
	}

	void OnTriggerEnter(Collider other) {
        if (!SlideBottleUI.PlayerState)
            SlideBottleUI.PlayerState = true;
        SlideBottleOper.SetStartPos(other.transform.localPosition);
	}
}
