/*
 * Base for key handlers that InputManager.main polls with HandleKey and, presumably, answers with
 * HandleEvent. Each handler registers on Start and unregisters when destroyed or disabled. It
 * registers again when re-enabled, but only after Start has run once.
 */
using UnityEngine;

public abstract class InputBehavior : MonoBehaviour {
	public abstract bool HandleKey ();
	public abstract void HandleEvent ();

	bool hasInited;

	void Start() {

		InputManager.main.AddEvent(this);
		hasInited = true;

	}

	void OnDestroy() {

		InputManager.main.DeleteEvent(this);
	}

	void OnDisable() {

		if (hasInited) {

			InputManager.main.DeleteEvent(this);
		}
	}

	void OnEnable() {

		if (hasInited) {

			InputManager.main.AddEvent(this);
		}	
	}
}
