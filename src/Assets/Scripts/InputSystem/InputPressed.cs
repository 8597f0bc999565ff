/*
 * Reports true only in the frame that key goes down.
 */
using UnityEngine;

public abstract class InputPressed : InputBehavior {

	public KeyCode key;

	public abstract override void HandleEvent ();

	public override bool HandleKey () {

		return Input.GetKeyDown (key);
	}
}
