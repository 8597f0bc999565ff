/*
 * While its input is held, keeps player2's Player2Movement.splitting set to true.
 */
using UnityEngine;

public class DivideHeld : InputHeld {

	public GameObject player1;
	public GameObject player2;
	
	public override void HandleEvent() {
		Player2Movement p2m = player2.GetComponent<Player2Movement>();
		p2m.splitting = true;
	}
}
