// Stand-in for the Unity engine (not Unity itself): the built-in components that the scripts use.
// Nothing is simulated, rendered or heard: physics values are set by the host, sounds only keep
// whether they play, and an animation only times its clips and sends their end events.
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// Clips are registered by the scene with a length and, where the clip has one, the method
	/// that its end event sends to the object.
	/// </summary>
	public class Animation : Behaviour {
		readonly Dictionary<string, (float length, string endEvent)> clips = new Dictionary<string, (float, string)>();
		readonly List<string> queue = new List<string>();
		float time;

		public void AddClip(string name, float length, string endEvent = null) { clips[name] = (length, endEvent); }

		/// <summary>
		/// Plays the clip after what is playing.
		/// </summary>
		public void PlayQueued(string animation) {
			if (!clips.ContainsKey(animation)) {
				Debug.LogError("The animation state " + animation + " could not be played because it couldn't be found!");
				return;
			}
			queue.Add(animation);
		}

		/// <summary>
		/// Drops every clip, playing or queued, without their events.
		/// </summary>
		public void Stop() {
			queue.Clear();
			time = 0f;
		}

		internal void Advance(float deltaTime) {
			if (queue.Count == 0) {
				return;
			}
			time += deltaTime;
			(float length, string endEvent) clip = clips[queue[0]];
			if (time < clip.length - 1E-04f) {
				return;
			}
			queue.RemoveAt(0);
			time = 0f;
			if (clip.endEvent != null) {
				gameObject.SendMessage(clip.endEvent);
			}
		}
	}

	public class AudioClip {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;

		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	/// <summary>
	/// The host sets velocity.
	/// </summary>
	public class Rigidbody : Component {
		public Vector3 centerOfMass;
		public Vector3 velocity;
	}

	public class Collider : Component {
	}

	/// <summary>
	/// The host sets rpm.
	/// </summary>
	public class WheelCollider : Collider {
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;
		public float rpm;
	}

	public class Collider2D : Behaviour {
	}

	/// <summary>
	/// A box of size.x by size.y around the object's position, for Physics2D.Raycast.
	/// </summary>
	public class BoxCollider2D : Collider2D {
		public Vector3 size;
	}

	public class SpriteRenderer : Component {
		public Color32 color = new Color32(255, 255, 255, 255);
	}

	/// <summary>
	/// Screen points map one to one to world points; a ray starts at the point and looks along +z.
	/// </summary>
	public class Camera : Behaviour {
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(position, new Vector3(0f, 0f, 1f)); }
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}
}
