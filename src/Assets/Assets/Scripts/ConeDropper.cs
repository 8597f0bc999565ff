/*
 * When a Player-tagged collider enters the trigger, makes every registered cone's 2D body dynamic,
 * then destroys itself.
 */
using UnityEngine;

public class ConeDropper : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D other){
		if(other.tag == "Player"){
			foreach(ConeBreaker br in ConeBreaker.cones){
				br.rigidbody2D.isKinematic = false;
			}
			DestroyObject(gameObject);
		}
	}

}
