// Stand-in for the Unity engine's scene objects (UnityEngine.Object, GameObject, Component,
// Transform, Behaviour, MonoBehaviour): only the members that the game's scripts, the example
// and the tests call. Unity itself is not on these machines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		internal bool destroyed;

		// A live object is true, a destroyed or missing one false, as in Unity.
		public static implicit operator bool(Object o)
		{
			return (object)o != null && !o.destroyed;
		}

		// Components of the given type on objects active in the hierarchy, in an array of that type.
		public static Object[] FindObjectsOfType(Type type)
		{
			Component[] found = Engine.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
			Object[] result = (Object[])Array.CreateInstance(type, found.Length);
			Array.Copy(found, result, found.Length);
			return result;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform { get; private set; }

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (Transform child in transform.children)
				child.gameObject.SetActiveRecursively(state);
		}

		// Host side: runs the component's Awake at once.
		public T AddComponent<T>() where T : Component
		{
			T component = (T)Activator.CreateInstance(typeof(T), true);
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			Engine.Call(component, "Awake");
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		// The first active object of that name.
		public static GameObject Find(string name)
		{
			return Engine.scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } }

		public Animation animation { get { return GetComponent<Animation>(); } }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	// Positions and rotations are world values; moving a parent does not carry its children.
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 position;

		public Quaternion rotation = Quaternion.identity;

		// Set by the host.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 TransformDirection(float x, float y, float z)
		{
			return rotation * new Vector3(x, y, z);
		}

		// Turns about the object's own axes.
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		// Finds a child by a path of names ("Gun/muzzleFlash"), inactive children too.
		public Transform Find(string n)
		{
			Transform found = this;
			foreach (string part in n.Split('/'))
			{
				found = found.children.FirstOrDefault(c => c.gameObject.name == part);
				if (found == null) return null;
			}
			return found;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// Runs the routine to its first yield at once; the engine resumes it on later frames.
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)Engine.Call(this, methodName));
		}

		// Each call queues one more call of the named method, after time seconds.
		public void Invoke(string methodName, float time)
		{
			Engine.Invoke(this, methodName, Time.time + time);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
