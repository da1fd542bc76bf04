// Stand-in for the Unity engine: the members the scripts call, and a frame loop that runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () { return FormattableString.Invariant ($"({x}, {y}, {z})"); }
	}

	public class Transform {
		public Vector3 position;
		public Vector3 localEulerAngles;
	}

	public class Animator {
	}

	public class GameObject {
		public string name;
		public Transform transform = new Transform ();
		internal List<MonoBehaviour> scripts = new List<MonoBehaviour> ();

		public GameObject (string name) {
			this.name = name;
			Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : MonoBehaviour, new () {
			T script = new T ();
			script.gameObject = this;
			scripts.Add (script);
			return script;
		}
	}

	public class MonoBehaviour {
		internal GameObject gameObject;
		bool started;
		Dictionary<IEnumerator, float> coroutines = new Dictionary<IEnumerator, float> ();

		public static void print (object message) { Console.WriteLine (message); }

		public T GetComponent<T> () where T : class {
			// Returns only the object's Transform cast to T, or null for any other type, unlike
			// Unity, which looks up a component of that type on the object.
			return gameObject.transform as T;
		}

		public void StartCoroutine (string methodName) { Resume ((IEnumerator) Call (methodName)); }

		void Resume (IEnumerator routine) {
			if (routine.MoveNext ())
				coroutines[routine] = Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
			else
				coroutines.Remove (routine);
		}

		object Call (string method) {
			return GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		}

		internal void Frame () {
			if (!started) {
				started = true;
				Call ("Start");
			}
			Call ("Update");
			foreach (var routine in coroutines.Where (c => Time.time >= c.Value).Select (c => c.Key).ToList ())
				Resume (routine);
		}
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Time {
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public static class Input {
		public static Vector3 mousePosition;
		internal static HashSet<string> released = new HashSet<string> ();

		public static void Release (string name) { released.Add (name); }
		public static bool GetKeyUp (string name) { return released.Contains (name); }
		public static bool GetMouseButtonUp (int button) { return released.Contains ("mouse " + button); }
	}

	public class Camera {
		public static Camera main = new Camera ();
		/// <summary>
		/// Returns the screen position unchanged, unlike Unity, which maps it through the camera's
		/// projection into world space.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 position) { return position; }
	}

	public static class Application {
		public static void LoadLevel (string name) { Engine.next = name; }
	}

	public static class Engine {
		public static Action<string> build;
		public static string scene;
		public static List<GameObject> objects = new List<GameObject> ();
		internal static string next;

		public static void Load (string name) {
			objects.Clear ();
			scene = name;
			build (name);
			MonoBehaviour.print ("scene: " + name);
		}

		public static void Frame (float length) {
			Time.frameCount++;
			foreach (var o in objects.ToArray ())
				foreach (var script in o.scripts.ToArray ())
					script.Frame ();
			Time.time += length;
			Input.released.Clear ();
			if (next != null) {
				string name = next;
				next = null;
				Load (name);
			}
		}
	}
}
