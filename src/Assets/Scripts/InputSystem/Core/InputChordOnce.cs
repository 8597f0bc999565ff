/*
 * Like a chord, but HandleKey returns true only on the first check where all chordKeys are held.
 * It stays false until any one of them is released, which rearms it.
 */
using UnityEngine;

public abstract class InputChordOnce : InputBehavior {

	bool limit;

	public KeyCode[] chordKeys;
	public abstract override void HandleEvent ();

	public override bool HandleKey () {

		if (limit) {

			foreach (KeyCode kc in chordKeys) {

				if (!Input.GetKey(kc)) {

					limit = false;

					return false;
				}
			}
		
			return false; 
		
		} else {	
		
			foreach (KeyCode kc in chordKeys) {
			
				if (!Input.GetKey(kc)) {
				
					return false;
				}
			}

			limit = true;

			return true;
		}
	}
}
