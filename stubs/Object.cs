// Stand-in for Unity's objects, components and scripts, not the real engine: what the scripts
// call, plus the members marked "host" that example/ and tests/ use to play the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// A copy named "name(Clone)" with copies of the original's components; Awake runs at once.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in source.components)
				copy.components.Add(c.Copy(copy));
			foreach (Component c in copy.components.ToArray())
				Engine.Awake(c);
			return copy;
		}

		// The object leaves the scene at the end of the frame in which t seconds have passed.
		public static void Destroy(Object obj, float t = 0)
		{
			Engine.destroys.Add(((GameObject)obj, Time.time + t));
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;

		// Host: a new object joins the running scene; a prefab is kept out of it.
		public GameObject(string name, bool prefab = false)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			if (!prefab)
				Engine.objects.Add(this);
		}

		public Rigidbody rigidbody => (Rigidbody)Get(typeof(Rigidbody));

		public void SetActive(bool value) => activeSelf = value;

		public static GameObject Find(string name) => Engine.objects.Find(o => o.activeSelf && o.name == name);

		// Host: the fields of the new component are set before its Awake runs on the next frame.
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		// Host: clicks, contacts and the page's calls, to each script of the object that has the method.
		public void SendMessage(string method, object arg = null)
		{
			foreach (Component c in components.ToArray())
				Engine.Call(c, method, arg);
		}

		internal Component Get(Type type) => components.Find(type.IsInstanceOfType);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awake, started;
		internal List<(IEnumerator routine, float until)> routines = new List<(IEnumerator, float)>();

		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));
		public Renderer renderer => (Renderer)GetComponent(typeof(Renderer));

		public Component GetComponent(Type type) => gameObject.Get(type);

		public Component GetComponent(string type) => gameObject.components.Find(c => c.GetType().Name == type);

		internal Component Copy(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			c.awake = c.started = false;
			c.routines = new List<(IEnumerator, float)>();
			return c;
		}

		// Runs each routine whose wait is over on to its next WaitForSeconds.
		internal void Resume()
		{
			foreach (var r in routines.ToArray())
				if (Time.time >= r.until)
				{
					routines.Remove(r);
					Step(r.routine);
				}
		}

		internal void Step(IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((routine, Time.time + ((WaitForSeconds)routine.Current).seconds));
		}
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine) => Step(routine);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	// No hierarchy: localPosition is position, and parent is only kept.
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = new Quaternion(0, 0, 0, 1);
		public Transform parent;

		public Vector3 localPosition { get => position; set => position = value; }
		public Vector3 up => rotation.Turn(new Vector3(0, 1, 0));
		public Vector3 right => rotation.Turn(new Vector3(1, 0, 0));
		public Vector3 forward => rotation.Turn(new Vector3(0, 0, 1));

		public void Rotate(float x, float y, float z) => rotation = rotation.Times(Quaternion.Euler(x, y, z));
	}
}
