using UnityEngine;

public class ToggleEnlargeViaBox : MonoBehaviour {

	void OnTriggerEnter(Collider other){
		if(other.tag == "Player"){
			// Disables the player's second ScalePressed while inside; the player needs at least
			// two.
			other.GetComponents<ScalePressed>()[1].enabled = false;
		}
	}
	void OnTriggerExit(Collider other){
		if(other.tag == "Player"){
			other.GetComponents<ScalePressed>()[1].enabled = true;
		}
	}
}
