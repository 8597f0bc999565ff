/*
 * Detects a sequence of key chords pressed in order. SetChords fills ChordComboKeys, the queue
 * holds the chords still to hit, and HandleKey returns true when the last one lands, then refills
 * the queue. Each chord counts once per hold, as in InputChordOnce. If more than resetTime passes
 * after a hit without the next chord, progress starts over.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public abstract class InputChordCombo : InputBehavior {

	bool limit;

	public KeyCode[][] ChordComboKeys;

	Queue<KeyCode[]> ChordComboQueue;

	public float resetTime = 1f;
	
	float timeSinceLastKey;


	/// <summary>
	/// Must assign ChordComboKeys; Start calls it before the queue is built from that array.
	/// </summary>
	public abstract void SetChords();

	public abstract override void HandleEvent ();

	void Start() {

		InputManager.main.AddEvent(this);

		SetChords ();

		ChordComboQueue = new Queue<KeyCode[]>();

		ResetQueue();
	}

	void ResetQueue() {

		timeSinceLastKey = 0;

		ChordComboQueue.Clear();

		foreach (KeyCode[] chords in ChordComboKeys) {

			ChordComboQueue.Enqueue(chords);
		}
	}

	bool HandleChord(KeyCode[] chord) {
	
		if (limit) {
		
			foreach (KeyCode kc in chord) {
						
				if (!Input.GetKey(kc)) {

					limit = false;

					return false;
				}
			}

			return false;
		
		} else {	
		
			foreach (KeyCode kc in chord) {

				if (!Input.GetKey(kc)) {

					return false;
				}
			}
			
			limit = true;

			return true;
		}
	}

	public override bool HandleKey () {

		// A zero timeSinceLastKey means no chord has been hit yet, so the timeout only runs
		// mid-sequence; a resetTime of 0 turns it off.
		if (((Time.time - timeSinceLastKey) > resetTime) && timeSinceLastKey != 0 && resetTime != 0) {
		
			Debug.Log ("RESET");

			ResetQueue();
			
			return false;
		}
		if (HandleChord(ChordComboQueue.Peek())) {
		
			Debug.Log ("HIT");

			ChordComboQueue.Dequeue();

			if (ChordComboQueue.Count == 0) {
			
				Debug.Log ("DONE");

				ResetQueue();

				return true;
			}

			// Only set after a hit that is not the last, so the timeout counts from the most
			// recent step.
			timeSinceLastKey = Time.time;
		}

		return false;
	}
}
