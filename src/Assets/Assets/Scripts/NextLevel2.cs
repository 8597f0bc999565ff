/*
 * On its input, loads the scene at build index 3.
 */
using UnityEngine;

public class NextLevel2 : InputPressed {
	
	public override void HandleEvent() {
		Application.LoadLevel(3);
	}
}
