/*
 * Tracks live instances in a static list, added in Start and removed in OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConeHelper : MonoBehaviour {

	public static List<ConeHelper> helpers = new List<ConeHelper>();

	// Use this for initialization
	void Start () {
		helpers.Add(this);	
	}

	void OnDestroy () {
		helpers.Remove(this);
	}
	
}
