using UnityEngine;

	public class CharacterControl3D : MonoBehaviour {
	private Animator anim;
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		// x holds the vertical axis (forward/back) and y the horizontal axis (turning).
		var keyboardInput = new Vector3(Input.GetAxis("Vertical"),Input.GetAxis("Horizontal"),0f);

		if (Input.GetAxis("Vertical") > 0 || Input.GetAxis("Vertical") < 0){ //kun liikutaan sivuttain aktivoidaan eri animaatio.
			anim.SetBool("isMoving",true);

		}else if (anim.GetBool("isMoving")){ 
			anim.SetBool("isMoving",false);

		}
		// Moves 2 units per second along local z and turns 130 degrees per second.
		this.transform.Translate(0,0,keyboardInput.x * Time.deltaTime*2);
		this.transform.Rotate(Vector3.up, keyboardInput.y * Time.deltaTime*130);
	}
}
