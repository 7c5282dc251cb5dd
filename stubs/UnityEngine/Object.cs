// A stand-in for the Unity engine, not Unity: scene objects and components, with only the members
// that the game's scripts, the player and the tests call. It keeps real state and draws nothing.
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		// As in Unity, a destroyed object compares equal to null and reads as false.
		static bool Alive (Object o) {
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static implicit operator bool (Object o) {
			return Alive(o);
		}

		public static bool operator == (Object a, Object b) {
			return ReferenceEquals(a, b) || (!Alive(a) && !Alive(b));
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals (object o) {
			return base.Equals(o);
		}

		public override int GetHashCode () {
			return base.GetHashCode();
		}

		// Destroyed at the end of the frame, as Unity does.
		public static void DestroyObject (Object obj) {
			Engine.destroying.Add(obj);
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();

		public Transform transform { get; private set; }

		// A new object belongs to the scene being played.
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public static GameObject Find (string name) {
			return Engine.objects.Find(o => o.name == name);
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			return components.Find(c => c is T && !c.destroyed) as T;
		}

		public Component GetComponent (string type) {
			return components.Find(c => c.GetType().Name == type && !c.destroyed);
		}

		public void SendMessage (string methodName) {
			Engine.Send(this, methodName);
		}

		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			eulerAngles = eulerAngles + new Vector3(xAngle, yAngle, zAngle);
		}
	}

	// The size of an object's art or collider is given by the scene, in world units at scale 1.
	public class Renderer : Component {
		public bool enabled = true;
		public Vector2 size = new Vector2(1, 1);
		internal bool visible;
		public Material material = new Material();

		public Bounds bounds { get { return Bounds.Of(transform, size); } }
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class Collider2D : Component {
		public Vector2 size = new Vector2(1, 1);

		public Bounds bounds { get { return Bounds.Of(transform, size); } }
	}

	public class Rigidbody2D : Component {
	}

	public class GUIText : Behaviour {
		public string text = "";
		public int fontSize;
	}

	public class GUITexture : Behaviour {
		public Texture texture;
		public Rect pixelInset;
	}

	public class Camera : Behaviour {
		public float orthographicSize = 5;

		public float aspect { get { return (float)Screen.width / Screen.height; } }

		public static Camera main {
			get {
				foreach (GameObject o in Engine.objects) {
					Camera c = o.GetComponent<Camera>();
					if (c) return c;
				}
				return null;
			}
		}

		// What the camera sees: a screen pixel's point in the world, or the whole view as bounds.
		public Vector3 ScreenToWorldPoint (Vector3 position) {
			Vector3 p = transform.position;
			return new Vector3(p.x + (position.x / Screen.width * 2 - 1) * orthographicSize * aspect,
				p.y + (position.y / Screen.height * 2 - 1) * orthographicSize, p.z + position.z);
		}

		internal Bounds view {
			get { return new Bounds(transform.position, new Vector3(2 * orthographicSize * aspect, 2 * orthographicSize, float.PositiveInfinity)); }
		}
	}

	public class Material {
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;

		public void SetTextureOffset (string propertyName, Vector2 offset) {
			if (propertyName == "_MainTex") mainTextureOffset = offset;
		}
	}

	public class Texture : Object {
		public TextureWrapMode wrapMode;
	}

	public class Texture2D : Texture {
		readonly int width;
		readonly Color[] pixels;

		public Texture2D (int width, int height) {
			this.width = width;
			pixels = new Color[width * height];
		}

		public void SetPixel (int x, int y, Color color) {
			pixels[y * width + x] = color;
		}

		// Nothing to upload: no renderer.
		public void Apply () {
		}
	}

	public class Sprite : Object {
	}

	public class Font : Object {
	}

	public enum TextureWrapMode { Repeat, Clamp }
}
