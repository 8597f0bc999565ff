/*
 * When every key in its chord is held, makes the TimeReverse on the same object start rewinding.
 */
using UnityEngine;

[RequireComponent(typeof(TimeReverse))]
public class Revert : InputChord {
	public override void HandleEvent () {

		TimeReverse rev = (TimeReverse)gameObject.GetComponent(typeof(TimeReverse));

		rev.StartReversing(true);
	}
}
