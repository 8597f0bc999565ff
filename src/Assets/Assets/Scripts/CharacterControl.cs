/*
 * Moves a CharacterController left and right from the horizontal input axis and mirrors the object
 * when the direction reverses. It also adds gravity each frame and keeps the object on the z = 0
 * plane.
 */
using UnityEngine;

[RequireComponent (typeof (CharacterController))]
public class CharacterControl : MonoBehaviour{
	
	public bool facingRight;
	public float speed = 6f;
	public float gravity = 10f;
	private Vector3 moveDirection = Vector3.zero;
	

	void Update() {
		CharacterController controller = (CharacterController) GetComponent(typeof(CharacterController));

		// Input is read only while grounded. In the air, the last horizontal velocity carries on.
		if (controller.isGrounded) {
			moveDirection = new Vector2(Input.GetAxis("Horizontal"), 0);
			// Flips only when the input points against the current facing, so zero input leaves
			// the facing as it is.
			if(moveDirection.x > 0 && !facingRight || moveDirection.x < 0 && facingRight){
				facingRight = !facingRight;
				Vector2 scaler = gameObject.transform.localScale;
				scaler.x *= -1;
				gameObject.transform.localScale = scaler;
				}
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;
		}
		
		moveDirection.y -= gravity * Time.deltaTime;

		// Move the controller
		controller.Move(moveDirection * Time.deltaTime);
		
		// Pins z to 0 after the move.
		transform.position = new Vector3(transform.position.x, transform.position.y, 0);
	}
}
