/*
 * Reports true only in the frame that key is released.
 */
using UnityEngine;

public abstract class InputReleased : InputBehavior {

	public KeyCode key;

	public abstract override void HandleEvent ();
	
	public override bool HandleKey () {

		return Input.GetKeyUp (key);
	}
}
