/*
 * Makes a spawned follower walk after its parent along x using a CharacterController. Followers
 * form a chain through the static lastSub. Each keeps a random gap, mirrors itself when it turns,
 * falls at a constant speed and stays on z = 0.
 */
using UnityEngine;

[RequireComponent(typeof (CharacterController))]
public class SubFollowScript2 : MonoBehaviour {
	
	/// <summary>
	/// Most recently started follower of this class, shared by all instances.
	/// </summary>
	public static GameObject lastSub;
	
	private GameObject parent;
	
	private float followTreshold;
	public float speed = 4f;
	public float gravity = 5f;
	private bool facingRight = true;
	
	/// <summary>
	/// Start runs after the spawner's SetParent call. If an earlier follower exists, this replaces
	/// that parent, so the first follower follows the player and later ones follow each other.
	/// </summary>
	void Start(){
		// Random.value is in 0..1, so each follower stops within up to one unit of its parent.
		followTreshold = Random.value;
		if(lastSub != null){
			parent = lastSub;
		}
		lastSub = gameObject;
	}
	
	public void SetParent(GameObject p){
		parent = p;
	}
	
	// Update is called once per frame
	void Update () {
		Vector2 moveDirection = new Vector2();
		
		// parent must be set before the first Update, either by SetParent or from lastSub.
		float distToParent = Mathf.Abs(transform.position.x - parent.transform.position.x);
		
		// Inside the gap, moveDirection stays zero, so only the downward term below applies.
		if(distToParent > followTreshold){ //makes a gap between tom and sub
			if(transform.position.x > parent.transform.position.x){
				moveDirection = transform.TransformDirection(new Vector2(-1, 0));
				// Moving left sets facingRight to true and moving right sets it false, and each
				// change negates localScale.x once.
				if(facingRight == false){
					facingRight = !facingRight;
					Vector2 scaler = gameObject.transform.localScale;
					scaler.x *= -1;
					gameObject.transform.localScale = scaler;
				}
			} else if(transform.position.x < parent.transform.position.x){
				moveDirection = transform.TransformDirection(new Vector2(1, 0));
				if(facingRight == true){
					facingRight = !facingRight;
					Vector2 scaler = gameObject.transform.localScale;
					scaler.x *= -1;
					gameObject.transform.localScale = scaler; //makes the sub face left
				}
			}
		}
		
		CharacterController controller = (CharacterController) GetComponent(typeof(CharacterController));
		
		moveDirection *= speed;
		// y is overwritten each frame, not accumulated, so the fall is a steady gravity units per
		// second (5 × deltaTime per frame by default).
		moveDirection.y = -gravity;
		
		controller.Move(moveDirection * Time.deltaTime); //sub moves
		
		//fixing sub depth
		transform.position = new Vector3(transform.position.x, transform.position.y, 0);
	}
}
