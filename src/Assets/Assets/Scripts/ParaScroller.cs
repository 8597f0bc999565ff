using UnityEngine;

public class ParaScroller : MonoBehaviour {

	public float scrollSpeed;
	public Vector3 scrollDir;
	public float tileSizeZ;

	private Vector3 startPosition;

	// Use this for initialization
	void Start () {
		startPosition = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		// Offset wraps within 0..tileSizeZ. Speed 2, size 10 and time 6 give 2.
		float newPos = Mathf.Repeat(Time.time * scrollSpeed, tileSizeZ);
		transform.position = startPosition + scrollDir * newPos;
	}
}
