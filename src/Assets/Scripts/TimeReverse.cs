/*
 * Records the object's position and rotation about every recordRate seconds into three parallel
 * linked lists, newest first, and can replay them backwards. While reversing, each step waits the
 * recorded gap, then removes the newest sample and tweens to it over that gap, so playback keeps
 * the recorded pace. Every add and remove touches all three lists, so they stay the same length.
 * When the samples run out, StopReversing clears the lists and hands the rigidbody back to
 * physics. Recording stays off after a reverse until StartRecording is called again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

//accounts for deltaTime gaps between records.

public class TimeReverse : MonoBehaviour {

	/// <summary>
	/// Minimum seconds between samples; also the gap stored for the seed sample.
	/// </summary>
	public float recordRate = .1f;

	/// <summary>
	/// First is the newest sample; all three lists share indexes.
	/// </summary>
	LinkedList<Vector3> positionStack;
	LinkedList<Quaternion> quaternionStack;
	LinkedList<float> timeStepStack;

	bool recording;
	bool reversing;

	/// <summary>
	/// Time of the last sample taken, or of the last replay step while reversing.
	/// </summary>
	float lastRecordTime;

	/// <summary>
	/// Cap on stored samples; at the cap, the oldest is dropped.
	/// </summary>
	public int maxStackSize = 1024;
	bool keep = true; 

	// Use this for initialization
	void Start () {
		positionStack = new LinkedList<Vector3>();
		quaternionStack = new LinkedList<Quaternion>();
		timeStepStack = new LinkedList<float>();

		StartRecording();
	}
	
	// Update is called once per frame
	public void Update () {
		if (reversing) {

			if (positionStack.Count != 0) {

				// The next sample plays once its own recorded gap has passed. For example, a gap
				// of .12 waits .12 s, then tweens over .12 s.
				float timeStamp = Time.time - lastRecordTime;

				if (timeStamp > timeStepStack.First.Value) {

					LerpToTranslation(positionStack.First.Value, quaternionStack.First.Value, timeStepStack.First.Value);

					positionStack.RemoveFirst();
					quaternionStack.RemoveFirst();
					timeStepStack.RemoveFirst();

					lastRecordTime = Time.time;

				}
			}
			else {

				positionStack.Clear();
				quaternionStack.Clear();
				timeStepStack.Clear();

				StopReversing();
			}
		}
		else {
			if (recording) {

				// Trims once per frame at the cap, even on frames that record nothing, so the
				// count stays at or just under maxStackSize.
				if (positionStack.Count >= maxStackSize) {

					positionStack.RemoveLast();
					quaternionStack.RemoveLast();
					timeStepStack.RemoveLast();
				}


				float time = Time.time-lastRecordTime;
				// The check is strictly greater: with recordRate .1, a gap of exactly .1 waits
				// another frame.
				if (time > recordRate) {
					
					Vector3 pos = gameObject.transform.position;
					
					Quaternion quat = gameObject.transform.rotation;
					
					positionStack.AddFirst(pos);
					quaternionStack.AddFirst(quat);
					timeStepStack.AddFirst(time);
					
					lastRecordTime = Time.time;

				}
			}
		}
		
	}

	/// <summary>
	/// Clears all history and seeds one sample of the current pose with a gap of recordRate, so an
	/// immediate reverse still has a target.
	/// </summary>
	public void StartRecording() {
	
		recording = true;


		positionStack.Clear();
		quaternionStack.Clear();
		timeStepStack.Clear();

		Vector3 pos = gameObject.transform.position;
		
		Quaternion quat = gameObject.transform.rotation;

		positionStack.AddFirst(pos);
		quaternionStack.AddFirst(quat);
		timeStepStack.AddFirst(recordRate);

		lastRecordTime = Time.time;

	}

	public void StopRecording() {

		recording = false;
	}

	/// <summary>
	/// Does nothing while already reversing or when no samples exist. Otherwise it makes the
	/// rigidbody kinematic so physics does not fight the tween, plays the newest sample at once and
	/// stops recording. A false keep only sets the field, which StopReversing resets to true.
	/// </summary>
	public void StartReversing(bool keep = true) {

		if (reversing == false) {

			if (!keep) {
				this.keep = false;
			}

			if (positionStack.Count == 0) {
				//if the length of the stack is 0, then theres nothing to do
			}
			else {
			
				gameObject.rigidbody.isKinematic = true;
				
				LerpToTranslation(positionStack.First.Value, quaternionStack.First.Value, timeStepStack.First.Value);
				
				positionStack.RemoveFirst();
				quaternionStack.RemoveFirst();
				timeStepStack.RemoveFirst();
				
				lastRecordTime = Time.time;
				
				reversing = true;
				recording = false;

			}
		}
	}

	/// <summary>
	/// Clears the history and gives the rigidbody back to physics, but does not restart recording.
	/// </summary>
	public void StopReversing() {

		if (!keep) {

			keep = true;
		}

		positionStack.Clear();
		quaternionStack.Clear();
		timeStepStack.Clear();

		gameObject.rigidbody.isKinematic = false;
				
		reversing = false;

	}

	/// <summary>
	/// Lerps from the transform's live pose each frame rather than a fixed start, so the motion
	/// eases as it closes in. It ends by snapping to the exact target.
	/// </summary>
	IEnumerator LerpFromTo(Transform from, Vector3 toPos, Quaternion toRot, float duration) {
		var startTime = Time.time;
		while(Time.time - startTime < duration) {	
			
			gameObject.transform.position = Vector3.Lerp(from.position, toPos, (Time.time - startTime) / (duration));
			gameObject.transform.rotation = Quaternion.Lerp(from.rotation, toRot, (Time.time - startTime) / (duration));
			
			yield return 1;
		}
		gameObject.transform.position = toPos;
		gameObject.transform.rotation = toRot;
	}
	
	/// <summary>
	/// Stops any tween still running from an earlier sample, so only one coroutine moves the
	/// object.
	/// </summary>
	public Coroutine LerpToTranslation(Vector3 toPos, Quaternion toRot, float duration) {
	
				StopAllCoroutines();

		return StartCoroutine(LerpFromTo(gameObject.transform, toPos, toRot, duration));

	}
	
}
