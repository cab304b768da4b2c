// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform, with only the members the game's scripts call. Messages, timers
// and scenes are run by Engine (Engine.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Copies a GameObject with copies of its components and children; the copy stands at the
		/// root of the scene and wakes at once if it is active.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			GameObject copy = (original as GameObject).Copy(null);
			Engine.Sync(copy);
			return copy as T;
		}
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		bool active = true;
		internal bool destroyed;

		public string tag = "Untagged";

		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = Attach(new Transform());
			Engine.roots.Add(transform);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = Attach(new T());
			Engine.Sync(this);
			return component;
		}

		T Attach<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : class
		{
			return components.OfType<T>().ToArray();
		}

		public void SetActive(bool value)
		{
			if (active == value)
				return;
			active = value;
			Engine.Sync(this);
		}

		/// <summary>
		/// Finds an active object by name.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.Active().FirstOrDefault(g => g.name == name);
		}

		/// <summary>
		/// Finds an active object by tag.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.Active().FirstOrDefault(g => g.tag == tag);
		}

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(name + "(Clone)") { tag = tag, active = active };
			copy.transform.parent = parent;
			copy.transform.position = transform.position;
			copy.transform.eulerAngles = transform.eulerAngles;
			foreach (Component component in components.Skip(1))
				copy.Attach(component.Copy());
			foreach (Transform child in transform.children)
				child.gameObject.Copy(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		bool on = true;
		internal bool awoken, live, started;

		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value)
					return;
				on = value;
				if (gameObject != null)
					Engine.Sync(gameObject);
			}
		}

		internal override Component Copy()
		{
			Behaviour copy = (Behaviour)base.Copy();
			copy.awoken = copy.live = copy.started = false;
			return copy;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Calls the named method of this script after the given scaled time.
		/// </summary>
		public void Invoke(string methodName, float time)
		{
			Engine.Schedule(this, methodName, time);
		}

		public void CancelInvoke()
		{
			Engine.Cancel(this, null);
		}

		public void CancelInvoke(string methodName)
		{
			Engine.Cancel(this, methodName);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartRoutine(this, routine);
		}

		public void StopAllCoroutines()
		{
			Engine.StopRoutines(this);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Component
	{
		Transform parent_;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position;

		/// <summary>
		/// The rotation in degrees, as Rotate adds it up.
		/// </summary>
		public Vector3 eulerAngles;

		public Transform parent
		{
			get { return parent_; }
			set
			{
				(parent_ == null ? Engine.roots : parent_.children).Remove(this);
				parent_ = value;
				(parent_ == null ? Engine.roots : parent_.children).Add(this);
				Engine.Sync(gameObject);
			}
		}

		public Transform root
		{
			get { return parent_ == null ? this : parent_.root; }
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			eulerAngles = new Vector3(eulerAngles.x + xAngle, eulerAngles.y + yAngle, eulerAngles.z + zAngle);
		}
	}
}
