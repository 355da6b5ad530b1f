// Stand-in for the Unity engine (not Unity itself): the host's frame loop and scenes, and the
// static services that the scripts call (time, touches, 2D raycast, level loading, log).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// The host side: scenes registered by name, loaded whole, and run a frame of 0.02 s at a time.
	/// </summary>
	public static class Engine {
		const float FrameTime = 0.02f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static bool loading;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float due)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
		static string pendingLevel;
		static int frame;

		/// <summary>
		/// Set by Application.Quit.
		/// </summary>
		public static bool quit { get; internal set; }

		public static void Register(string name, Action build) { scenes[name] = build; }

		/// <summary>
		/// Drops the current scene, builds the named one and wakes its scripts.
		/// </summary>
		public static void Load(string name) {
			objects.Clear();
			routines.Clear();
			pendingLevel = null;
			quit = false;
			loading = true;
			scenes[name]();
			loading = false;
			Application.loadedLevelName = name;
			foreach (MonoBehaviour script in Scripts(s => !s.awake)) {
				script.Wake();
			}
		}

		/// <summary>
		/// One frame with these touches: Start where due, FixedUpdate and Update of enabled scripts,
		/// coroutines whose wait is over, animations, then a level that was asked for.
		/// </summary>
		public static void Frame(params Touch[] touches) {
			Input.touches = touches;
			Time.deltaTime = FrameTime;
			foreach (MonoBehaviour script in Scripts(s => !s.started)) {
				if (!script.awake) {
					script.Wake();
				}
				script.started = true;
				script.Call("Start");
			}
			foreach (MonoBehaviour script in Scripts(s => s.enabled)) {
				script.Call("FixedUpdate");
			}
			foreach (MonoBehaviour script in Scripts(s => s.enabled)) {
				script.Call("Update");
			}
			foreach (var waiting in routines.ToArray()) {
				if (waiting.due <= Time.time + 1E-04f && waiting.owner.gameObject.activeSelf) {
					routines.Remove(waiting);
					Resume(waiting.owner, waiting.routine);
				}
			}
			foreach (GameObject o in objects.ToArray()) {
				if (o.activeSelf && o.animation != null) {
					o.animation.Advance(FrameTime);
				}
			}
			Time.time = ++frame * FrameTime;
			if (pendingLevel != null) {
				Load(pendingLevel);
			}
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine) {
			if (routine.MoveNext()) {
				float wait = routine.Current is WaitForSeconds w ? w.seconds : 0f;
				routines.Add((owner, routine, Time.time + wait));
			}
		}

		internal static void LoadLevel(string name) { pendingLevel = name; }

		static List<MonoBehaviour> Scripts(Predicate<MonoBehaviour> match) {
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray()) {
				foreach (Component c in o.components.ToArray()) {
					if (o.activeSelf && c is MonoBehaviour script && match(script)) {
						found.Add(script);
					}
				}
			}
			return found;
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public enum TouchPhase {
		Began,
		Moved,
		Stationary,
		Ended
	}

	public struct Touch {
		public int fingerId;
		public TouchPhase phase;
		public Vector3 position;
	}

	/// <summary>
	/// The touches that the host set for this frame.
	/// </summary>
	public static class Input {
		internal static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public struct RaycastHit2D {
		public Collider2D collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics2D {
		/// <summary>
		/// Hits the enabled box of an active object that holds the point, the nearest (lowest z)
		/// first; else an empty hit.
		/// </summary>
		public static RaycastHit2D Raycast(Vector3 origin, Vector3 direction) {
			RaycastHit2D hit = new RaycastHit2D();
			foreach (GameObject o in Engine.objects) {
				BoxCollider2D box = o.GetComponent<BoxCollider2D>();
				Vector3 p = o.transform.position;
				if (o.activeSelf && box != null && box.enabled
					&& Math.Abs(origin.x - p.x) <= box.size.x / 2 && Math.Abs(origin.y - p.y) <= box.size.y / 2
					&& (hit.collider == null || p.z < hit.transform.position.z)) {
					hit.collider = box;
				}
			}
			return hit;
		}
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// Swaps in the registered scene at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name) { Engine.LoadLevel(name); }

		public static void Quit() { Engine.quit = true; }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
