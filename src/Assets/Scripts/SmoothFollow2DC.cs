/*
 * Eases this object's x and y toward the target each frame with SmoothDamp over roughly smoothTime
 * seconds, leaving z unchanged.
 */
using UnityEngine;

public class SmoothFollow2DC : MonoBehaviour {

	public GameObject target;
	
	public float smoothTime;
	
	/// <summary>
	/// Per-axis velocity that SmoothDamp updates and carries from frame to frame.
	/// </summary>
	Vector2 velocity;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        float newPosX = Mathf.SmoothDamp(transform.position.x, target.transform.position.x, ref velocity.x, smoothTime);
        float newPosY = Mathf.SmoothDamp(transform.position.y, target.transform.position.y, ref velocity.y, smoothTime);
           
        transform.position = new Vector3(newPosX, newPosY, transform.position.z);
	
    }
}
