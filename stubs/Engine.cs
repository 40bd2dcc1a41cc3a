// Stand-in for the Unity engine's player loop, driven by the host (the example or a test). Not
// the engine: written for this project. Each frame is 0.02 s of game time times timeScale.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Draw {
		public string kind, text, background;
		public Rect rect;
		public override string ToString() { return kind + " " + rect + " \"" + text + "\"" + (background == null ? "" : " [" + background + "]"); }
	}

	public static class Engine {
		public static List<Action> scenes = new List<Action>(); // the build's scenes by index
		public static List<GameObject> objects = new List<GameObject>(); // the loaded scene
		public static List<Draw> drawn = new List<Draw>(); // the last frame's draw list
		public static TextWriter output = Console.Out;
		public static int frame;
		public static int pending = -1;
		public static bool quit;
		public static Vector2? click; // GUI point for the next frame
		public static float layoutY;

		public static void Print(string line) {
			output.WriteLine("[frame " + frame + "] " + line);
		}

		// Records a GUI call; a button whose rect holds the click takes it.
		public static bool Draw(string kind, Rect rect, string text, GUIStyle style) {
			drawn.Add(new Draw { kind = kind, rect = rect, text = text, background = style == null || !style.normal.background ? null : style.normal.background.name });
			if (kind != "Button" || click == null || !rect.Contains(click.Value))
				return false;
			click = null;
			return true;
		}

		// Destroys the scene's objects and builds the scene at that index.
		public static void Load(int index) {
			pending = -1;
			objects.Clear();
			Application.loadedLevel = index;
			Print("scene " + index + " loaded");
			scenes[index]();
		}

		// Calls the message by name on the script, private or public, if it has one.
		public static void Send(MonoBehaviour script, string message, params object[] args) {
			MethodInfo m = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke(script, args);
		}

		// Sends the message to each script on the object, as the engine messages an object.
		public static void Send(GameObject target, string message, params object[] args) {
			foreach (MonoBehaviour s in target.components.OfType<MonoBehaviour>().ToList())
				Send(s, message, args);
		}

		static List<T> All<T>() { return objects.SelectMany(o => o.components).OfType<T>().ToList(); }

		static void SendAll(string message) {
			foreach (MonoBehaviour s in All<MonoBehaviour>())
				if (s.enabled && s.started)
					Send(s, message);
		}

		public static void Frame() {
			frame++;
			Time.deltaTime = 0.02f * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour s in All<MonoBehaviour>()) {
				if (!s.enabled || s.started)
					continue;
				Send(s, "OnEnable");
				if (s.enabled) {
					s.started = true;
					Send(s, "Start");
				}
			}
			if (Time.timeScale > 0) {
				SendAll("FixedUpdate");
				Physics(Time.deltaTime);
			}
			SendAll("Update");
			drawn.Clear();
			layoutY = 0;
			SendAll("OnGUI");
			click = null;
			for (int i = Input.touches.Count - 1; i >= 0; i--) {
				Touch t = Input.touches[i];
				t.frames--;
				if (t.frames > 0) Input.touches[i] = t; else Input.touches.RemoveAt(i);
			}
			if (pending >= 0)
				Load(pending);
		}

		// Moves each rigidbody by its forces; one whose box comes to overlap a trigger box sends
		// OnTriggerEnter to its object's scripts. Nothing stops the bodies.
		static void Physics(float step) {
			List<Collider> triggers = All<Collider>().FindAll(c => c.isTrigger);
			foreach (Rigidbody body in All<Rigidbody>()) {
				body.velocity += body.force / body.mass * step;
				body.force = Vector3.zero;
				body.transform.position += body.velocity * step;
				Collider box = body.GetComponent<Collider>();
				foreach (Collider t in triggers) {
					if (box == null || t == box || !box.Overlaps(t))
						body.inside.Remove(t);
					else if (body.inside.Add(t))
						Send(body.gameObject, "OnTriggerEnter", t);
				}
			}
		}
	}
}
