using UnityEngine;

public class cameraLiikkuu : MonoBehaviour {

	Transform t;
	Vector3 move;
	
	
	void Start () {
		t = transform; // caching the transform improves performance.
	}
	
	// Update is called once per frame
	void Update () {
		// Horizontal moves along x and vertical along z, at up to one unit per second.
		move = new Vector3(Input.GetAxis("Horizontal"), 0 ,Input.GetAxis("Vertical"));
		move = move * Time.deltaTime;
		t.Translate(move);
		
	}
}
