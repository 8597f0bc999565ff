/*
 * On its input, toggles the main camera between orthographic and perspective projection.
 */
using UnityEngine;

public class NextLevel : InputPressed 
{

	public override void HandleEvent() {
			Camera.main.GetComponent<PerspectiveSwitcher>().TogglePerspective();
	}
}
