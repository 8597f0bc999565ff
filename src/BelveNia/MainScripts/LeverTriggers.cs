using UnityEngine;

/// <summary>
/// Once both zones report occupied in the same frame, destroys both trigger objects, the gate and
/// this component.
/// </summary>
public class LeverTriggers : MonoBehaviour {

	public bool firstPopulated;
	public bool otherPopulated;
	public GameObject LeverTrigger1;
	public GameObject LeverTrigger2;
	public GameObject gate;
	
	void Update () {

		if ( firstPopulated && otherPopulated )
		{
			DestroyObject(LeverTrigger1);
			DestroyObject(LeverTrigger2);
			DestroyObject(gate);
			DestroyObject(this);

		}
	}
}
