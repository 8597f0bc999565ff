/*
 * Same as LeverTrigger1 but drives otherPopulated, the second flag that LeverTriggers checks.
 */
using UnityEngine;

public class LeverTrigger2 : MonoBehaviour {

	public LeverTriggers mainTrigger;

	void OnTriggerStay (Collider other) {
		
		if ( other.tag == "Player" || other.tag == "Player2" ) {
			
			mainTrigger.otherPopulated = true;
			
		}
		
	}
	
	void OnTriggerExit (Collider other) {
		
		if ( other.tag == "Player" || other.tag == "Player2" ) {
			
			mainTrigger.otherPopulated = false;
			
		}
	}
}
