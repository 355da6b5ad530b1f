// Stand-in for the Unity engine (not Unity itself): game objects, components, scripts and
// transforms, with messages sent by name to the scripts' methods, private ones included.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class GameObject {
		public string name;
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();

		/// <summary>
		/// Creates the object, with its Transform, in the scene being built or played.
		/// </summary>
		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get; private set; } = true;
		public Transform transform { get { return GetComponent<Transform>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public void SetActive(bool value) { activeSelf = value; }

		public T GetComponent<T>() where T : Component {
			foreach (Component component in components) {
				if (component is T found) {
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// A script added while a scene is built wakes when the whole scene is built, as the fields
		/// that the editor would set are set by then; otherwise at once.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (!Engine.loading && activeSelf && component is MonoBehaviour script) {
				script.Wake();
			}
			return component;
		}

		/// <summary>
		/// Calls the method on every script of the object; with no receiver it logs an error and
		/// goes on, as Unity does. Inactive objects get no messages.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			if (!activeSelf) {
				return;
			}
			bool received = false;
			foreach (Component component in components.ToArray()) {
				if (component is MonoBehaviour script && script.Call(methodName, value)) {
					received = true;
				}
			}
			if (!received) {
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		public static GameObject Find(string name) {
			return Engine.objects.Find(o => o.activeSelf && o.name == name);
		}

		public override string ToString() { return name + " (UnityEngine.GameObject)"; }
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public string name { get { return gameObject.name; } }
		public Transform transform { get { return gameObject.transform; } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		internal bool awake;
		internal bool started;

		internal void Wake() {
			awake = true;
			Call("Awake");
		}

		/// <summary>
		/// Calls the script's method of that name, if it has one. An exception in it is logged and
		/// the frame goes on, as in Unity.
		/// </summary>
		internal bool Call(string methodName, object value = null) {
			MethodInfo method = GetType().GetMethod(methodName, Methods);
			if (method == null) {
				return false;
			}
			try {
				method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
			return true;
		}

		/// <summary>
		/// Runs the coroutine to its first yield; the frame loop resumes it when its wait is over.
		/// </summary>
		public void StartCoroutine(string methodName) {
			Engine.Resume(this, (IEnumerator)GetType().GetMethod(methodName, Methods).Invoke(this, null));
		}
	}

	/// <summary>
	/// No parents: position is the world position, and the angles are the world rotation, applied
	/// z, then x, then y, and read back in [0, 360).
	/// </summary>
	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		Vector3 angles;

		public Vector3 localEulerAngles {
			get { return angles; }
			set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}

		public Vector3 forward { get { return Rotate(new Vector3(0f, 0f, 1f)); } }
		public Vector3 right { get { return Rotate(new Vector3(1f, 0f, 0f)); } }
		public Vector3 up { get { return Rotate(new Vector3(0f, 1f, 0f)); } }

		/// <summary>
		/// Turns forward to the target with world up: no roll.
		/// </summary>
		public void LookAt(Vector3 worldPosition) {
			Vector3 d = worldPosition - position;
			double flat = Math.Sqrt(d.x * d.x + d.z * d.z);
			localEulerAngles = new Vector3(-Degrees(Math.Atan2(d.y, flat)), Degrees(Math.Atan2(d.x, d.z)), 0f);
		}

		public void LookAt(Transform target) { LookAt(target.position); }

		/// <summary>
		/// Moves along the object's own axes.
		/// </summary>
		public void Translate(float x, float y, float z) {
			position = position + right * x + up * y + forward * z;
		}

		Vector3 Rotate(Vector3 v) {
			double z = angles.z * Math.PI / 180, x = angles.x * Math.PI / 180, y = angles.y * Math.PI / 180;
			Vector3 a = new Vector3((float)(v.x * Math.Cos(z) - v.y * Math.Sin(z)), (float)(v.x * Math.Sin(z) + v.y * Math.Cos(z)), v.z);
			Vector3 b = new Vector3(a.x, (float)(a.y * Math.Cos(x) - a.z * Math.Sin(x)), (float)(a.y * Math.Sin(x) + a.z * Math.Cos(x)));
			return new Vector3((float)(b.x * Math.Cos(y) + b.z * Math.Sin(y)), b.y, (float)(-b.x * Math.Sin(y) + b.z * Math.Cos(y)));
		}

		static float Degrees(double radians) { return (float)(radians * 180 / Math.PI); }

		static float Wrap(float degrees) {
			degrees %= 360f;
			return degrees < 0f ? degrees + 360f : degrees;
		}
	}
}
