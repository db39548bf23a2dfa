// Stand-in for Unity's audio, animation, physics and camera components (AudioClip, AudioSource,
// AudioListener, AnimationClip, Animation, AnimationState, Rigidbody, CapsuleCollider, Physics,
// Camera). Nothing is heard or rendered: played sounds are logged, clips only keep their state,
// and a ray meets each collider as a sphere of its radius round its position plus centre.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			if (enabled && gameObject.activeInHierarchy) Engine.Log("PlayOneShot " + (clip ? clip.name : "none"));
		}
	}

	public static class AudioListener
	{
		internal static bool paused;

		public static bool pause
		{
			get { return paused; }
			set
			{
				if (value != paused) Engine.Log("AudioListener.pause " + value);
				paused = value;
			}
		}
	}

	public enum WrapMode
	{
		Once = 1,
		Loop = 2
	}

	public class AnimationClip : Object
	{
	}

	public class AnimationState
	{
		internal bool playing;

		public string name { get; internal set; }
		public WrapMode wrapMode { get; set; }
		public int layer { get; set; }
	}

	// Enumerates its states, as Unity's does.
	public class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> states = new List<AnimationState>();

		public AnimationState this[string name]
		{
			get { return states.FirstOrDefault(s => s.name == name); }
		}

		// Host side.
		public void AddClip(AnimationClip clip, string newName)
		{
			states.Add(new AnimationState { name = newName });
		}

		// Plays the clip and stops the other clips of its layer.
		public bool Play(string animation)
		{
			AnimationState state = this[animation];
			if (state == null) return false;
			foreach (AnimationState other in states.Where(s => s.layer == state.layer)) other.playing = false;
			state.playing = true;
			return true;
		}

		public void Stop(string name)
		{
			AnimationState state = this[name];
			if (state != null) state.playing = false;
		}

		public bool IsPlaying(string name)
		{
			AnimationState state = this[name];
			return state != null && state.playing;
		}

		public IEnumerator GetEnumerator()
		{
			return states.GetEnumerator();
		}
	}

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezeRotation = 112,
		FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints { get; set; }

		public Vector3 position { get { return transform.position; } }

		public void MovePosition(Vector3 position)
		{
			transform.position = position;
		}
	}

	public class Collider : Component
	{
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2;
		public int direction { get; set; } = 1;
	}

	public struct RaycastHit
	{
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
		public Collider collider { get; internal set; }
	}

	public static class Physics
	{
		// The nearest active collider that the ray meets, leaving out one that holds the origin.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			if (direction.magnitude == 0) return false;
			Vector3 ray = direction / direction.magnitude;
			float nearest = float.PositiveInfinity;
			foreach (CapsuleCollider c in Object.FindObjectsOfType(typeof(CapsuleCollider)))
			{
				Vector3 centre = c.transform.position + c.center;
				Vector3 toCentre = centre - origin;
				if (toCentre.magnitude <= c.radius) continue;
				float along = Vector3.Dot(toCentre, ray);
				float offSquared = toCentre.sqrMagnitude - along * along;
				if (along <= 0 || offSquared > c.radius * c.radius) continue;
				float distance = along - (float)Math.Sqrt(c.radius * c.radius - offSquared);
				if (distance >= nearest) continue;
				nearest = distance;
				Vector3 point = origin + ray * distance;
				hitInfo = new RaycastHit { point = point, normal = (point - centre) / c.radius, collider = c };
			}
			return !float.IsPositiveInfinity(nearest);
		}
	}

	public class Camera : Behaviour
	{
		// The first enabled camera on an active object tagged "MainCamera".
		public static Camera main
		{
			get { return Object.FindObjectsOfType(typeof(Camera)).Cast<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera"); }
		}

		public static Camera mainCamera { get { return main; } }
	}
}
