/*
 * Shows this object's speech bubble while the player is inside the trigger and counts
 * minion-tagged colliders currently present. When 20 are inside at once, it destroys the gate and
 * this component.
 */
using UnityEngine;

public class BoothValuetization : MonoBehaviour {

	public GameObject gate;
	int boothVisitors;

	void OnTriggerEnter (Collider other) {

		if (other.tag == "Player") {

			gameObject.GetComponent<SpeechBubbleScriptBoxTrigger>().Enable(true);
		}

		if (other.tag == "minion") {

			boothVisitors ++;
			
			if (boothVisitors >= 20) {
				
				Open ();
			}
		}
	}

	void OnTriggerExit (Collider other) {

		if (other.tag == "Player") {

			gameObject.GetComponent<SpeechBubbleScriptBoxTrigger>().Enable(false);
		}

		if (other.tag == "minion") {

			boothVisitors --;
		}
	}

	void Open () {
	
		DestroyObject (gate);
		DestroyObject (this);
	}
}
