/*
 * On its first trigger, hides this object and sets both players' animator speed. It then slides
 * both players along x for delay seconds, fades to black and loads scene 1 through GameManager.
 * Both Player and Player2 tagged objects must exist.
 */
using UnityEngine;
using System.Collections;

public class EscapeInput : InputPressed
{
	
	private bool wasPressed;
	private GameObject player;
	private GameObject player2;
	float timer;
	public float animSpeed = 1f;
	public float delay = 2f;
	public float dipBlackDelay = 1f;
	public float translateSpeed = -1f;

	public override void HandleEvent()
	{
		// wasPressed latches, so repeated input during the sequence does nothing.
		if (!wasPressed) {
			wasPressed = true;
			renderer.enabled = false;
			player = GameObject.FindGameObjectWithTag("Player");
			player2 = GameObject.FindGameObjectWithTag("Player2");
			
			Debug.Log(player.name + " " + player2.name);

			Animator anim = player.GetComponent<Animator>();
			anim.speed = animSpeed;
			Animator anim2 = player2.GetComponent<Animator>();
			anim2.speed = animSpeed;

			StartCoroutine(MovePlayers());
		}
	}

	IEnumerator MovePlayers() {

		// timer starts at 0 and this loop runs once. Example: with translateSpeed -1 and delay 2,
		// each player moves about 2 units left.
		while (timer < delay) {
			player.transform.position += Vector3.right * translateSpeed * Time.deltaTime;
			player2.transform.position += Vector3.right * translateSpeed * Time.deltaTime;
			timer+=Time.deltaTime;
			yield return null;
		}
		// Waits for the fade coroutine to finish before loading the scene.
		yield return StartCoroutine(DipToBlack.main.Transition(dipBlackDelay, 1f));
		Debug.Log("Scene load now!");
		enabled = false;
		GameManager.main.LoadLevel(1);
	}
}
