/*
 * Keeps a list of InputBehavior objects. Each frame, it calls HandleEvent on every one whose
 * HandleKey returns true.
 */
using UnityEngine;
using System.Collections.Generic;

public class InputManager : MonoBehaviour
{
	public static InputManager main;
	
	/// <summary>
	/// Created in Awake, so AddEvent and DeleteEvent need Awake to have run first.
	/// </summary>
	private static List<InputBehavior> eventList;
	
	void Awake() {
		main = this;
		eventList = new List<InputBehavior>() ;
	}
	
	public void AddEvent(InputBehavior e) {
		eventList.Add(e);
	}
	
	public void DeleteEvent(InputBehavior e) {
		eventList.Remove(e);
	}
	
	// Update is called once per frame
	void Update () {
		// Handlers must not call AddEvent or DeleteEvent from inside this loop, because List
		// enumeration throws if the list changes.
		foreach (InputBehavior item in eventList) {
			if (item.HandleKey()) {
				item.HandleEvent();
			}
		}
	}
}
