/*
 * Gives a lighter rewind than TimeReverse. StartRecording remembers one pose and the time.
 * StartReversing makes the rigidbody kinematic and tweens back to that pose over as long as has
 * passed since, then hands the body back to physics.
 */
using UnityEngine;
using System.Collections;

public class TimeReverseLight : MonoBehaviour {

	
	Vector3 Origposition;
	Quaternion Origquaternion;
	float Origtime;


	// Use this for initialization
	void Start () {

		StartRecording();
	}
	
	public void StartRecording() {
		
		Origposition = gameObject.transform.position;	
		Origquaternion = gameObject.transform.rotation;
		Origtime = Time.time;
	}
	
	public void StopRecording() {

	}
	
	public void StartReversing() {
	
		gameObject.rigidbody.isKinematic = true;	

 		LerpToTranslation(Origposition, Origquaternion, (Time.time-Origtime));

	}
	
	public void StopReversing() {

		gameObject.rigidbody.isKinematic = false;
	}
	
	/// <summary>
	/// It does not snap to the target at the end; it finishes by calling StopReversing.
	/// </summary>
	IEnumerator LerpFromTo(Transform from, Vector3 toPos, Quaternion toRot, float duration) {
		var startTime = Time.time;
		while(Time.time - startTime < duration) {	
			
			gameObject.transform.position = Vector3.Lerp(from.position, toPos, (Time.time - startTime) / (duration));
			gameObject.transform.rotation = Quaternion.Lerp(from.rotation, toRot, (Time.time - startTime) / (duration));
		
			yield return 1;
		}

		StopReversing();
	}
	
	public Coroutine LerpToTranslation(Vector3 toPos, Quaternion toRot, float duration) {
	
        // Stops an earlier tween so two never run at once; a stopped tween never reaches its
        // StopReversing call.
        StopAllCoroutines();

		return StartCoroutine(LerpFromTo(gameObject.transform, toPos, toRot, duration));

	}
}
