/*
 * Tweens the attached camera's projection matrix from its current value to a target matrix over a
 * set time. It blends all sixteen entries linearly each frame, and a new request cancels any blend
 * already running on this component.
 */
using UnityEngine;
using System.Collections;

[RequireComponent (typeof (Camera))]
public class CameraMatrixBlender : MonoBehaviour
{
	public static Matrix4x4 MatrixLerp(Matrix4x4 from, Matrix4x4 to, float time) {
		Matrix4x4 ret = new Matrix4x4();
		for(int i = 0; i< 16; i++) {
			// Mathf.Lerp clamps time to 0..1. For example, halfway (time 0.5) between entries 1
			// and 0 gives 0.5.
			ret[i] = Mathf.Lerp(from[i], to[i], time);
		}
		return ret;
	}
	
	IEnumerator LerpFromTo(Matrix4x4 src, Matrix4x4 dest, float duration)
	{
		float startTime = Time.time;
		while (Time.time - startTime < duration) {
			camera.projectionMatrix = MatrixLerp( src, dest, (Time.time - startTime)/duration );
			yield return 1;
		}
		// Sets the exact target once the loop ends, because the last frame inside the loop stops
		// short of time 1.
		camera.projectionMatrix = dest;
	}
	
	//tween methods --------------------
	
	public Coroutine BlendToMatrix(Matrix4x4 targetMatrix, float duration) {
		// Stopping every coroutine here means a new blend starts from whatever matrix the
		// interrupted one had reached.
		StopAllCoroutines();
		return StartCoroutine( LerpFromTo(camera.projectionMatrix, targetMatrix, duration));
	}
}
