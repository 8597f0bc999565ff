/*
 * Straightens polygon collider edges. When a vertex's x or y is within threshold of the previous
 * vertex's, that coordinate is snapped to the previous value. It runs only when ReAlignVerts is
 * called.
 */
using UnityEngine;

public class ColliderFixer : MonoBehaviour {
	
	PolygonCollider2D col;
	Vector2[] verts;
	public float threshold = 0.1f;
	
	public void ReAlignVerts() {
		col = GetComponent<PolygonCollider2D>();
		if (col != null){
			verts = col.points;
			// Starting from the last vertex makes the first vertex compare across the closing
			// edge. Example: the last x is 0, then x 0.05 and 0.09 follow; with threshold 0.1,
			// both become 0.
			Vector2 prev = verts[verts.Length-1];
			for (int i = 0; i < verts.Length; i++){
				if (Mathf.Abs(verts[i].x - prev.x) < threshold){
					verts[i].x = prev.x;
				}
				if (Mathf.Abs(verts[i].y - prev.y) < threshold){
					verts[i].y = prev.y;
				}            
				prev = verts[i];
			}
			col.points = verts;   
		}
		
		else{
			Debug.Log("Object doesnt have a PolygonCollider");
		}        
	}
}
