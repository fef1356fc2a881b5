// Stands in for the Unity engine: its objects and components, with only the members the scripts call.
using System.Collections.Generic;
using System.Linq;

#pragma warning disable 660, 661
namespace UnityEngine
{
	public class Object {
		public string name;
		internal bool destroyed;

		// As in Unity, an object destroyed by a level load equals null.
		static bool Dead (Object o) { return (object)o == null || o.destroyed; }
		public static bool operator == (Object a, Object b) { return Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }

		public static T[] FindObjectsOfType<T> () where T : Object {
			return Engine.scene.SelectMany(o => o.components).OfType<T>().ToArray();
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public T AddComponent<T> () where T : Component, new() {
			var c = new T { name = name, gameObject = this };
			components.Add(c);
			return c;
		}
		public T GetComponent<T> () where T : Component { return GetComponents<T>().FirstOrDefault(); }
		public T[] GetComponents<T> () where T : Component { return components.OfType<T>().ToArray(); }

		// Calls the method on each behaviour that has it, private or not.
		public void SendMessage (string methodName, object value = null) {
			foreach (var b in GetComponents<MonoBehaviour>())
				Engine.Call(b, methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.animation; } }
		public GUIText guiText { get { return gameObject.guiText; } }
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	public class Transform : Component {
		public Vector3 position;
		// Only turns about the up axis are made, so adding angles is exact.
		public Vector3 eulerAngles;

		public void Rotate (Vector3 eulers) { eulerAngles = eulerAngles + eulers; }

		// Moves in the object's own frame, turned by its yaw.
		public void Translate (Vector3 translation) {
			double yaw = eulerAngles.y * System.Math.PI / 180, sin = System.Math.Sin(yaw), cos = System.Math.Cos(yaw);
			position = position + new Vector3((float)(translation.x * cos + translation.z * sin), translation.y, (float)(translation.z * cos - translation.x * sin));
		}
	}

	// Art is not on these machines: a texture is only its name.
	public class Texture : Object {}

	public class Material : Object {
		public Texture mainTexture;
		readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
		public void SetVector (string propertyName, Vector4 vector) { vectors[propertyName] = vector; }
		public Vector4 GetVector (string propertyName) { Vector4 v; vectors.TryGetValue(propertyName, out v); return v; }
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}

	public class GUIText : Component {
		public string text;
	}

	public class Animation : Component {
		// The clip last played; it plays until another one is.
		public string clip;
		public void Play (string animation) { clip = animation; }
		public bool IsPlaying (string name) { return clip == name; }
	}

	public class AudioSource : Component {
		public bool isPlaying;
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class Collider : Component {}

	public struct ContactPoint {}

	public class Collision {
		public Collider collider;
		public ContactPoint[] contacts;
	}
}
