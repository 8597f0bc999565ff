/*
 * On a key press, calls PerspectiveSwitcher.main.TogglePerspective with .7.
 */
using UnityEngine;

public class TestScript : InputPressed {

	public override void HandleEvent () {

		PerspectiveSwitcher.main.TogglePerspective(.7f);
	}
}
