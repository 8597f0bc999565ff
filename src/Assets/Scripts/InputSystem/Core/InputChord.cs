/*
 * Reports true in every frame that all chordKeys are held at once; an empty array always counts as
 * held.
 */
using UnityEngine;

public abstract class InputChord : InputBehavior {

	public KeyCode[] chordKeys;

	public abstract override void HandleEvent ();

	public override bool HandleKey () {

		foreach (KeyCode kc in chordKeys) {

			if (!Input.GetKey(kc)) {

				return false;
			}
		}

		return true;
	}
}
