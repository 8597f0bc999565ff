/*
 * Keeps a static registry of live cones. Break detaches each child cone, enables its 2D collider,
 * makes its body dynamic and wakes it, then destroys this object.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConeBreaker : MonoBehaviour {

	/// <summary>
	/// Filled in Start and emptied in OnDestroy; ConeDropper walks it.
	/// </summary>
	public static List<ConeBreaker> cones = new List<ConeBreaker>();

	void Start(){
		Debug.Log(name);
		cones.Add(this);
	}

	void OnDestroy(){
		cones.Remove(this);
	}

	public GameObject[] childCones;
	public void Break(){
		foreach(GameObject go in childCones){
			go.transform.parent = null;
			go.collider2D.enabled = true;
			go.rigidbody2D.isKinematic = false;
			go.rigidbody2D.WakeUp();
		}
		DestroyObject(gameObject);
	}
}
