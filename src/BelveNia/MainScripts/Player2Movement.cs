/*
 * Moves a second character each frame through its CharacterController. Normally it follows player
 * along x: beyond 1 unit it walks toward player at speed. Between .3 and 1 it eases in with
 * SmoothDamp, and within .3 it holds still. While splitting, it instead walks in the direction
 * player's CharacterControl faces. In both modes, it flips localScale.x whenever its direction
 * changes.
 */
using UnityEngine;

public class Player2Movement : MonoBehaviour {

	public float speed = 6.0f;
	public float gravity = 20.0f;
	/// <summary>
	/// Roughly the time SmoothDamp takes to close the gap.
	/// </summary>
	public float smoothTime = 1.0f;
	
	private Vector2 velocity;

	public GameObject player;
	public bool splitting;
	
	bool facingRight = true;
	
	void Update () {
		
		Vector2 moveDirection = new Vector2();

		if (!splitting) {		
			float dist = Mathf.Abs(transform.position.x - player.transform.position.x);
			
			if (dist > 1.0f) {
				
				if (transform.position.x > player.transform.position.x) {
					
					// The direction is taken in local space, so a rotated object walks along its
					// own x axis; assigning it to a Vector2 keeps only x and y.
					moveDirection = transform.TransformDirection(-1, 0f, 0f);
					
					if (facingRight == false) {
						
						facingRight = !facingRight;
						Vector2 theScale = gameObject.transform.localScale;
						theScale.x *= -1;
						gameObject.transform.localScale = theScale;	
					}	
				}
				else if (transform.position.x < player.transform.position.x) {
					
					moveDirection = transform.TransformDirection(1, 0f, 0f);
					
					if (facingRight == true) {
						
						facingRight = !facingRight;
						Vector2 theScale = gameObject.transform.localScale;
						theScale.x *= -1;
						gameObject.transform.localScale = theScale;	
					}	
				}
			}
			else if (dist > .3f)
			{
				// SmoothDamp moves the transform directly, bypassing the controller, and keeps its
				// speed in velocity.x between frames.
				float tempX = Mathf.SmoothDamp( transform.position.x, player.transform.position.x, ref velocity.x, smoothTime );
				
				transform.position = new Vector3( tempX, transform.position.y, transform.position.z );
			}
		}
		else {
		
			CharacterControl CC = player.GetComponent<CharacterControl>();

			if (CC.facingRight) {
			
				if (facingRight == true) {
					
					facingRight = !facingRight;
					Vector2 theScale = gameObject.transform.localScale;
					theScale.x *= -1;
					gameObject.transform.localScale = theScale;	
				}	

				moveDirection.x = 1;

			}
			else {
			
				if (facingRight == false) {
					
					facingRight = !facingRight;
					Vector2 theScale = gameObject.transform.localScale;
					theScale.x *= -1;
					gameObject.transform.localScale = theScale;	
				}	

				moveDirection.x = -1;
			}
		}
		
		CharacterController controller = (CharacterController) GetComponent(typeof(CharacterController));
		// The direction is scaled to speed before y is overwritten, so gravity is not multiplied
		// by speed.
		moveDirection *= speed;
		
		// Gravity is a constant downward speed each frame, not an acceleration. Moving at 20 units
		// per second, it is scaled to a per-frame step by deltaTime on the next line.
		moveDirection.y = -gravity;	
		
		controller.Move(moveDirection*Time.deltaTime);
	}
}
