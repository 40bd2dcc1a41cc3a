// Stand-in for the Unity engine's objects and components: game objects in the loaded scene, their
// components, and named placeholder assets (art and sound are blank). Not the engine: written for
// this project, with only the members that the game's scripts and the example use.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Quat = System.Numerics.Quaternion;

namespace UnityEngine {
	public class Object {
		public string name;
		public static implicit operator bool(Object o) { return o != null; }

		// Clones a game object with copies of its components into the loaded scene.
		public static Object Instantiate(Object original) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.components.Clear();
			foreach (Component c in source.components) {
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			return copy;
		}
		public override string ToString() { return name; }
	}

	public class GameObject : Object {
		public List<Component> components = new List<Component>();
		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		public Transform transform { get { return GetComponent<Transform>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		// Does what the engine's serializer does: null public GUIStyle fields and null elements
		// of public GUIStyle arrays get a new GUIStyle.
		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			foreach (FieldInfo f in typeof(T).GetFields()) {
				if (f.FieldType == typeof(GUIStyle) && f.GetValue(c) == null)
					f.SetValue(c, new GUIStyle());
				GUIStyle[] styles = f.GetValue(c) as GUIStyle[];
				for (int i = 0; styles != null && i < styles.Length; i++)
					if (styles[i] == null) styles[i] = new GUIStyle();
			}
			components.Add(c);
			return c;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public bool started; // set by the frame once Start has run
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = Vector3.one;
		public Quat rotation = Quat.Identity;
		// Turns by euler angles in degrees, about the world axes or the object's own.
		public void Rotate(Vector3 eulers, Space relativeTo) {
			float rad = Mathf.PI / 180;
			Quat q = Quat.CreateFromYawPitchRoll(eulers.y * rad, eulers.x * rad, eulers.z * rad);
			rotation = relativeTo == Space.World ? Quat.Concatenate(rotation, q) : Quat.Concatenate(q, rotation);
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public float mass = 1;
		public Vector3 force; // summed until the next physics step
		public HashSet<Collider> inside = new HashSet<Collider>(); // trigger boxes it overlaps
		public void AddForce(Vector3 f) { force += f; }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
	}

	// A box of size times the object's scale, centred on its position.
	public class Collider : Component {
		public Vector3 size = Vector3.one;
		public bool isTrigger;
		public bool Overlaps(Collider o) {
			Vector3 a = transform.position, b = o.transform.position, sa = transform.localScale, sb = o.transform.localScale;
			return System.Math.Abs(a.x - b.x) * 2 < size.x * sa.x + o.size.x * sb.x
				&& System.Math.Abs(a.y - b.y) * 2 < size.y * sa.y + o.size.y * sb.y
				&& System.Math.Abs(a.z - b.z) * 2 < size.z * sa.z + o.size.z * sb.z;
		}
	}

	public class Camera : Behaviour {
		public Rect rect = new Rect(0, 0, 1, 1);
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public float orthographicSize = 5;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		// An enabled source plays its clip; a disabled one stays silent.
		public void Play() {
			if (enabled)
				Engine.Print("AudioSource.Play " + gameObject.name + " " + clip);
		}
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class Material : Object {
		public Color color = Color.white;
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Font : Object { }
	public class AudioClip : Object { }
	public class ScriptableObject : Object { }
}
