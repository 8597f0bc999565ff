/*
 * Sets LeverTriggers.firstPopulated while a Player- or Player2-tagged collider stays in this
 * trigger, and clears it on exit.
 */
using UnityEngine;

public class LeverTrigger1 : MonoBehaviour {

	public LeverTriggers mainTrigger;

	void OnTriggerStay (Collider other) {

		if ( other.tag == "Player" || other.tag == "Player2" ) {

			mainTrigger.firstPopulated = true;
		
		}

	}

	void OnTriggerExit (Collider other) {

		if ( other.tag == "Player" || other.tag == "Player2" ) {

			mainTrigger.firstPopulated = false;
	
		}
	}
}
