// A stand-in for Unity's engine (not Unity itself): the built-in components and assets that the scripts
// use. No physics, animation or rendering runs: they hold what the scripts set.
using System.Collections.Generic;

namespace UnityEngine {

	public class Camera : Component {
		public Matrix4x4 projectionMatrix;
		public float orthographicSize = 5;

		public static Camera main {
			get {
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go is null ? null : go.GetComponent<Camera>();
			}
		}

		// the camera looks along +z; x and y in pixels from the bottom left
		public Vector3 WorldToScreenPoint(Vector3 position) {
			Vector3 v = position - transform.position;
			v.z = -v.z;
			float w = projectionMatrix.Row(3, v);
			return new Vector3((projectionMatrix.Row(0, v) / w + 1) / 2 * Screen.width, (projectionMatrix.Row(1, v) / w + 1) / 2 * Screen.height, -v.z);
		}
	}

	public class Collider : Component {}

	// the level's ground is a flat floor at y = 0
	public class CharacterController : Collider {
		public float radius = 0.5f;
		public bool isGrounded { get; private set; }

		public void Move(Vector3 motion) {
			Vector3 p = transform.position + motion;
			isGrounded = p.y <= 0;
			if (isGrounded) p.y = 0;
			transform.position = p;
		}
	}

	public class Rigidbody : Component {
		public bool isKinematic;
	}

	public class Rigidbody2D : Component {
		public bool isKinematic;
		public void WakeUp() {} // nothing sleeps: no physics runs
	}

	public class Collider2D : Component {
		public bool enabled = true;
	}

	public class PolygonCollider2D : Collider2D {
		public Vector2[] points;
	}

	public class Renderer : Component {
		public bool enabled = true;
		public string sortingLayerName = "Default";
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Animator : Component {
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public float speed = 1;
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool value) && value; }
	}

	public class MeshFilter : Component {
		public Mesh mesh;
	}

	public class Mesh : Object {
		public Vector3[] vertices = new Vector3[0];
		public Vector2[] uv = new Vector2[0];
		public int[] triangles = new int[0];
		public void RecalculateBounds() {} // no bounds are kept: nothing reads them
	}

	// blank placeholders: the game's art is not part of the project
	public class Sprite : Object {}
	public class Texture2D : Object {}
	public class GUISkin : Object {}

	public class ScriptableObject : Object {}
}
