/*
 * Builds orthographic and perspective projection matrices at Start and hands them to
 * CameraMatrixBlender for animated switches. The camera starts orthographic. TogglePerspective
 * flips between the two matrices, and MultiplyOrtho rebuilds the orthographic one at a new size;
 * ScalePressed calls it.
 */
using UnityEngine;

[RequireComponent(typeof(CameraMatrixBlender))]
public class PerspectiveSwitcher : MonoBehaviour {
	
	public static PerspectiveSwitcher main;

	public float fov = 60;
	public float near = 0.3f;
	public float far = 1000;
	public float orthographicSize = 50;
	public float duration = 1;
	// private fields
	private Matrix4x4 ortho ;
	private Matrix4x4 perspective;
	private float aspect;
	private CameraMatrixBlender blender;
	private bool orthoOn;
	
	void Start()
	{
		main = this;

		// calculate aspect ratio
		aspect = (float)Screen.width / Screen.height;
		
		// create matrices
		ortho = Matrix4x4.Ortho(
			-orthographicSize * aspect, orthographicSize * aspect, 
			-orthographicSize, orthographicSize, 
			near, far);
		// Both matrices use the screen aspect measured at Start; a later resolution change does
		// not update them.
		perspective = Matrix4x4.Perspective(fov, aspect, near, far);
		// start with orthographic
		camera.projectionMatrix = ortho;
		orthoOn=true;
		
		blender = (CameraMatrixBlender)GetComponent(typeof(CameraMatrixBlender)); // cache it
	}
	
	/// <summary>
	/// Scales the orthographic half-height (for example 50 × 0.7 = 35), rebuilds ortho and blends
	/// to it. It does this even when perspective is showing, and it leaves orthoOn unchanged.
	/// </summary>
	public void MultiplyOrtho(float multiplier, float resizeDuration) {

		main.camera.orthographicSize *= multiplier;
		orthographicSize *= multiplier;
		ortho = Matrix4x4.Ortho(
			-orthographicSize * aspect, orthographicSize * aspect, 
			-orthographicSize, orthographicSize, 
			near, far);
		blender.BlendToMatrix( ortho, resizeDuration );

	}

	public void TogglePerspective()
	{
		// Flips first, so the first call after Start blends to perspective.
		orthoOn = !orthoOn; // toggle
		if (orthoOn) {
			blender.BlendToMatrix( ortho, duration );
		} else {
			blender.BlendToMatrix( perspective, duration );
		}
	}

	/// <summary>
	/// Also stores duration, so later calls with no argument use the same length.
	/// </summary>
	public void TogglePerspective(float duration) {
		this.duration = duration;
		orthoOn = !orthoOn;
		if (orthoOn) {
			blender.BlendToMatrix( ortho, duration );
		} else {
			blender.BlendToMatrix( perspective, duration );
		}
	}
	
}
