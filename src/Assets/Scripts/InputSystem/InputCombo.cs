/*
 * Detects single keys pressed in the order of ComboKeys. comboQueue holds the keys still due, and
 * a key-down of the front key advances it. HandleKey returns true when the last key is hit, then
 * refills the queue. Waiting more than resetTime after a hit restarts the sequence; a resetTime of
 * 0 never does.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public abstract class InputCombo : InputBehavior {

	public KeyCode[] ComboKeys;

	Queue<KeyCode> comboQueue;

	public float resetTime = 1f;

	float timeSinceLastKey;

	public abstract override void HandleEvent ();

	void Start() {

		InputManager.main.AddEvent(this);

		comboQueue = new Queue<KeyCode>();

		ResetQueue();
	}

	void ResetQueue() {

		timeSinceLastKey = 0;

		comboQueue.Clear();

		foreach (KeyCode key in ComboKeys) {

			comboQueue.Enqueue(key);
		}
	}

	public override bool HandleKey () {
		
		if (((Time.time - timeSinceLastKey) > resetTime) && timeSinceLastKey != 0 && resetTime != 0) {
			
			ResetQueue();
			
			return false;
		}
	
		if (Input.GetKeyDown(comboQueue.Peek())) {
			
			comboQueue.Dequeue();
			
			if (comboQueue.Count == 0) {

				ResetQueue();
				
				return true;
			}
			
			timeSinceLastKey = Time.time;
		}

		return false;
	}
}
