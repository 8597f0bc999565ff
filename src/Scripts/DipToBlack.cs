/*
 * Fades this object's SpriteRenderer from its current color to black with a chosen alpha over a
 * given time. The static main points to the last instance started. With startFromBlack, it starts
 * fully black and fades to clear from Awake.
 */
using UnityEngine;
using System.Collections;

public class DipToBlack : MonoBehaviour {

	public static DipToBlack main;

	float timer;
	Color from;
	SpriteRenderer sRenderer;

	public float transTime = 1.0f;
	public bool startFromBlack;

	bool inited;

	void Awake() {
	
		sRenderer = GetComponent<SpriteRenderer>();

		if (startFromBlack) {

			sRenderer.color = new Color(0,0,0,1);
			Debug.Log ("lol");
			StartCoroutine(Transition(transTime, 0));

		}
	}


	void Start () {

		main = this;
	}

	/// <summary>
	/// timer runs from 0 to 1 in steps of deltaTime/time; for example, time 2 at 60 fps takes about
	/// 120 frames. from is captured once per run, and both values reset at the end so the next call
	/// starts fresh.
	/// </summary>
	public IEnumerator Transition(float time, float to) {
	
		if (!inited) {

			from = sRenderer.color;
			inited = true;
			Debug.Log ("lol2");
		}
		
		while(timer <= 1.0) {

			sRenderer.color = Color.Lerp(from, new Color(0,0,0,to), timer);
			timer += Time.deltaTime / time;

			yield return null;
		}

		timer = 0;
		inited = false;
	}
}
