/*
 * Draws a text box above parent, cycling through message entries. Each entry appears once its
 * appearTimer has elapsed and hides once its visibleTimer has elapsed, both counted from the last
 * change. With loop on, it then moves to the next entry, wrapping back to the first. Without loop,
 * the component removes itself after the first entry's visible time.
 */
using UnityEngine;

public class SpeechBubbleScript : MonoBehaviour {
	
	public GUISkin customSkin;
	public bool loop;
	public string[] message; 
	public GameObject parent;
	public float[] appearTimer;
	public float[] visibleTimer;
	private int currentIndex = 0;
	private bool visible = false;
	private float startTime;
	
	void Start() {
		startTime = Time.time;
	}
	
	void OnGUI () {
		
		GUI.skin = customSkin;
		GUI.color = new Color (0.8f, 0.8f, 1f, 0.7f);
		
		Vector3 v = parent.transform.position;
		v.x -= 0.75f;
		v.y += 1.7f;
		
		
		Vector3 currentPos = Camera.main.WorldToScreenPoint (v);
		
		if (visible)
			GUI.Box(new Rect(currentPos.x, currentPos.y, 150, 70), message[currentIndex] );
		
		// A timer of 0 holds the bubble in its current state, so a zero appearTimer keeps that
		// entry hidden forever.
		if ((Time.time - startTime) > appearTimer[currentIndex] && appearTimer[currentIndex] != 0 && visible == false)
		{
			startTime = Time.time;
			visible = true;
		}	
		else if ((Time.time - startTime) > visibleTimer[currentIndex] && visibleTimer[currentIndex] != 0 && visible == true)
		{
			if (loop == true)
			{
				startTime = Time.time;
				visible = false;
				
				if (currentIndex < message.Length - 1)
					currentIndex ++;
				else
					currentIndex = 0;
			}
			else 
			{
				DestroyObject(this);
			}
		}			
	}
}
