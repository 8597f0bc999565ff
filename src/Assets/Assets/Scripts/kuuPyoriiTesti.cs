using UnityEngine;

public class kuuPyoriiTesti : MonoBehaviour {
	
	
	
	// Use this for initialization
	void Start () {
	}
	
	
	// Update is called once per frame
	void Update () {
		// Turns -2.05 degrees per second about z, frame-rate independent.
		transform.Rotate( Vector3.forward, -2.05f * Time.deltaTime );
	}
}
