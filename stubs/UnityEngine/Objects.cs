// Stand-in for the game engine, which cannot be had here: scene objects, their components and the
// engine's loop, with only what the scripts in src/ call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		// The loaded scene's objects, in the order they were made.
		internal static readonly List<GameObject> scene = new List<GameObject>();
		readonly List<Component> components = new List<Component>();
		bool activeSelf = true;
		public string name;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public GameObject gameObject => this;
		public bool active => activeSelf;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value) { activeSelf = value; }
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		internal MonoBehaviour[] scripts => components.OfType<MonoBehaviour>().ToArray();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		/// <summary>Calls the method of that name, private ones too, on every script of this object.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (var script in scripts)
				script.Call(methodName, value);
		}

		/// <summary>The first object with that tag that is active in the hierarchy, else null.</summary>
		public static GameObject FindGameObjectWithTag(string tag) => scene.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public string name => gameObject.name;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) => Console.WriteLine(message);

		// As the engine does, an exception in a script is printed and the frame goes on.
		internal void Call(string methodName, params object[] args)
		{
			try
			{
				GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
			catch (Exception e)
			{
				Console.WriteLine(e);
			}
		}
	}

	/// <summary>World position and rotation; children do not follow their parent.</summary>
	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform>();
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent { get; private set; }
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
		public void Rotate(float xAngle, float yAngle, float zAngle) { rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle); }

		public void SetParent(Transform newParent)
		{
			parent = newParent;
			newParent.children.Add(this);
		}
	}

	/// <summary>The engine's loop, which the host runs one frame at a time.</summary>
	public static class Engine
	{
		public static void Frame(float step)
		{
			Time.deltaTime = step * Time.timeScale;
			Each("Awake", s => !s.awoken && (s.awoken = true));
			Each("Start", s => s.enabled && !s.started && (s.started = true));
			Each("Update", s => s.enabled);
			Each("LateUpdate", s => s.enabled);
		}

		// Calls the method on each script that is ready when its turn comes, of the objects active
		// in the hierarchy, in the order the objects were made.
		static void Each(string methodName, Func<MonoBehaviour, bool> ready)
		{
			foreach (var o in GameObject.scene.ToArray())
				foreach (var script in o.scripts)
					if (o.activeInHierarchy && ready(script))
						script.Call(methodName);
		}
	}
}
