/*
 * On its input, spawns one follower just above this object and another just above player2, each
 * parented to its spawner. Each follower's own Start can then redirect it to the previous follower
 * of its class.
 */
using UnityEngine;

public class MultiplyPressed : InputPressed
{
	public GameObject prefab;
	public GameObject prefab2;
	public GameObject player2;
	public override void HandleEvent()
	{
			GameObject go = (GameObject) Instantiate(prefab, gameObject.transform.position + new Vector3(0, 0.1f, 0), gameObject.transform.rotation);
			SubFollowScript sScript = go.GetComponent<SubFollowScript>();
			sScript.SetParent(gameObject);

			GameObject go2 = (GameObject) Instantiate(prefab2, player2.transform.position + new Vector3(0, 0.1f, 0), player2.transform.rotation);
			SubFollowScript2 sScript2 = go2.GetComponent<SubFollowScript2>();
			sScript2.SetParent(player2);


	}
}
