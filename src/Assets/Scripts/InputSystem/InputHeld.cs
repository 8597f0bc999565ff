/*
 * Reports true in every frame while key is held down.
 */
using UnityEngine;

public abstract class InputHeld : InputBehavior {

	public KeyCode key;

	public abstract override void HandleEvent ();

	public override bool HandleKey () {

		return Input.GetKey (key);
	}
}
