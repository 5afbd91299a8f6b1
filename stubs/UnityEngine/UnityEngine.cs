// A stand-in for the Unity engine, not Unity: only the members that the game's scripts and example/ call.
// Nothing is rendered; Engine.Frame takes the place of Unity's player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public override string ToString () { return string.Format("({0:F1}, {1:F1})", x, y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
		public override string ToString () { return string.Format("(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", x, y, width, height); }
	}

	public class Object {
		public string name;
		/// <summary>
		/// Removes the object at once; Unity's Destroy waits until the end of the current frame.
		/// </summary>
		public static void Destroy (GameObject obj) {
			obj.destroyed = true;
			Engine.objects.Remove(obj);
		}
		public static void DontDestroyOnLoad (GameObject target) { target.kept = true; }
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		internal List<Component> components = new List<Component>();
		internal bool destroyed, kept;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Engine.Call(component, "Awake");
			return component;
		}

		public T GetComponent<T> () where T : Component { return GetComponentInChildren<T>(); }

		/// <summary>
		/// Searches only the object's own components; Unity's also searches its children.
		/// </summary>
		public T GetComponentInChildren<T> () where T : Component {
			foreach (Component component in components) if (component is T) return (T)component;
			return null;
		}

		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public void SendMessage (string methodName, object value) {
			foreach (Component component in components.ToArray()) Engine.Call(component, methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool started;
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
		public Animation animation { get { return gameObject.GetComponent<Animation>(); } }
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class Behaviour : Component {}

	public class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;
	}

	public class MonoBehaviour : Behaviour {
		public Coroutine StartCoroutine (IEnumerator routine) {
			Coroutine coroutine = new Coroutine { owner = this, routine = routine };
			Engine.coroutines.Add(coroutine);
			Engine.Resume(coroutine);
			return coroutine;
		}
		public static void print (object message) { Debug.Log(message); }
	}

	public class Collider : Component {}

	public class GUIText : Behaviour {
		public string text;
	}

	public class GUITexture : Behaviour {
		public Texture texture;
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
	}

	public class Animation : Behaviour {
		public string playing { get; private set; }
		public void CrossFade (string animation) { playing = animation; }
	}

	public class AudioClip : Object {}

	public class Texture : Object {
		public int width, height;
	}

	public class Texture2D : Texture {
		public Texture2D (int width, int height) { this.width = width; this.height = height; }
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Screen {
		/// <summary>
		/// A fixed 768 × 1024 screen; Unity reports the real screen's size.
		/// </summary>
		public static int width { get { return 768; } }
		public static int height { get { return 1024; } }
	}

	public static class Input {
		/// <summary>
		/// True only in a frame given this button name; Unity reads the input manager's buttons.
		/// </summary>
		public static bool GetButtonDown (string buttonName) { return buttonName == Engine.button; }
	}

	public static class GUI {
		// what the last OnGUI pass drew: texture name and rect
		public static List<string> drawn = new List<string>();
		public static bool Button (Rect position, Texture image) {
			DrawTexture(position, image);
			// True when the frame's click falls inside the rect; Unity's returns true on a mouse
			// release over the button.
			return Engine.click.HasValue && position.Contains(Engine.click.Value);
		}
		public static void DrawTexture (Rect position, Texture image) { drawn.Add(image.name + " " + position); }
		public static void Box (Rect position, Texture image) { DrawTexture(position, image); }
	}

	public static class GUIUtility {
		// outside OnGUI there is no GUI matrix: a screen point is its GUI point
		public static Vector2 ScreenToGUIPoint (Vector2 screenPoint) { return screenPoint; }
	}

	public static class Application {
		public static string loadedLevelName { get; private set; }
		public static void LoadLevel (string name) {
			loadedLevelName = name;
			// Only renames the level and destroys the objects not kept; Unity also loads the new
			// level's scene, whose objects here come from Scenes.Build.
			foreach (GameObject obj in Engine.objects.ToArray()) if (!obj.kept) Object.Destroy(obj);
		}
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
	}

	// The frame, in place of Unity's player loop.
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static string button;
		internal static Vector2? click;

		public static void Frame (float deltaTime, string button, Vector2? click) {
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Engine.button = button;
			Engine.click = click;
			Each("Start");
			Each("Update");
			foreach (Coroutine coroutine in coroutines.ToArray()) {
				if (coroutine.owner.gameObject.destroyed) coroutines.Remove(coroutine);
				else if (Time.time >= coroutine.resumeAt) Resume(coroutine);
			}
			GUI.drawn.Clear();
			Each("OnGUI");
			Engine.button = null;
			Engine.click = null;
		}

		static void Each (string method) {
			foreach (GameObject obj in objects.ToArray()) {
				foreach (Component component in obj.components.ToArray()) {
					if (obj.destroyed) break;
					if (method == "Start") {
						if (component.started) continue;
						component.started = true;
					}
					Call(component, method);
				}
			}
		}

		internal static void Resume (Coroutine coroutine) {
			// Every yield must be a WaitForSeconds: a yield of null throws here, where Unity waits
			// one frame.
			if (coroutine.routine.MoveNext()) coroutine.resumeAt = Time.time + ((WaitForSeconds)coroutine.routine.Current).seconds;
			else coroutines.Remove(coroutine);
		}

		internal static void Call (Component component, string method, params object[] args) {
			MethodInfo found = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found != null) found.Invoke(component, args);
		}
	}
}

namespace UnityScript.Lang {
	// UnityScript's Array: a list that grows with Push
	public class Array : System.Collections.ArrayList {
		public void Push (object value) { Add(value); }
	}
}
