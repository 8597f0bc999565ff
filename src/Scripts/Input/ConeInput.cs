/*
 * On a key press, destroys every ConeHelper's object, then calls Break on every ConeBreaker.
 */
using UnityEngine;

public class ConeInput : InputPressed {

	public override void HandleEvent () {

		//help system test
		foreach (ConeHelper helper in ConeHelper.helpers.ToArray()) {

			DestroyImmediate(helper.gameObject);
		}

		foreach (ConeBreaker breaker in ConeBreaker.cones) {

			breaker.Break();
		}
	}
}
