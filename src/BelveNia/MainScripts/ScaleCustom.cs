/*
 * Animates a resize of this object and player2 together. SlerpScale computes target positions from
 * the scale change, disables this object's CharacterControl, sets the static isworking flag and
 * starts the tween. The coroutine re-enables control and clears the flag when it finishes.
 */
using UnityEngine;
using System.Collections;

public class ScaleCustom : MonoBehaviour {
	
	/// <summary>
	/// Each frame it slerps from the live values, so the motion eases toward the targets. At the
	/// end it sets the final scales but not the final positions.
	/// </summary>
	IEnumerator SlerpFromTo(Transform currentTransform, Vector3 toPosition, Vector3 toScale, 
	                        Transform currentTransform2, Vector3 toPosition2, Vector3 toScale2, float duration) {

		var startTime = Time.time;
		while(Time.time - startTime < duration) {
		
			gameObject.transform.position = Vector3.Slerp(currentTransform.position, toPosition, (Time.time - startTime) / (duration));
			gameObject.transform.localScale = Vector3.Slerp(currentTransform.localScale, toScale, (Time.time - startTime) / (duration));

			player2.transform.position = Vector3.Slerp(currentTransform2.position, toPosition2, (Time.time - startTime) / (duration));
			player2.transform.localScale = Vector3.Slerp(currentTransform2.localScale, toScale2, (Time.time - startTime) / (duration));

			yield return 1;
		}
		gameObject.transform.localScale = toScale;
		player2.transform.localScale = toScale2;

		CharacterControl scriptReference = (CharacterControl) GetComponent(typeof(CharacterControl));
		scriptReference.enabled = true;	

		isworking = false;
	}
	
	/// <summary>
	/// Static, so one flag is shared by every ScaleCustom; it is true while a tween runs.
	/// </summary>
	public static bool isworking = false;
	
	public GameObject player2;

	public Coroutine SlerpScale(Vector3 toScale, Vector3 toScale2, float duration) {
		
		CharacterController Heightcontroller = GetComponent<CharacterController>();
		
		// The y shift is the change in y scale times the controller radius. For example, scale 1
		// to .5 with radius .5 moves the object .25 down.
		float offsetY = ( -transform.localScale.y + toScale.y ) * Heightcontroller.radius;
		
		Vector3 toPosition = gameObject.transform.position;
		toPosition.y += offsetY;
		
		CharacterController Heightcontroller2 = player2.GetComponent<CharacterController>();
		
		float offsetY2 = ( -player2.transform.localScale.y + toScale2.y ) * Heightcontroller2.radius;
		
		Vector3 toPosition2 = player2.transform.position;
		toPosition2.y += offsetY2;

		CharacterControl scriptReference = (CharacterControl) GetComponent(typeof(CharacterControl));
		// Control stays off for the whole tween and is only turned back on by the coroutine's last
		// step.
		scriptReference.enabled = false;	

		isworking = true;

		return StartCoroutine(SlerpFromTo(gameObject.transform, toPosition, toScale,
		                                  player2.gameObject.transform, toPosition2, toScale2, duration));

	}
}
