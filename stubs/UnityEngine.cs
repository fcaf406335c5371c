// Stand-in for the Unity engine: the members that the game's scripts call. Objects live in one
// plain list as the scene, SendMessage calls a script method by name, and a coroutine runs through
// at once.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			GameObject.scene.Remove(obj as GameObject);
		}

		public static GameObject Instantiate(GameObject original)
		{
			GameObject clone = new GameObject(original.name);
			clone.tag = original.tag;
			return clone;
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		private List<Component> components = new List<Component>();
		public string tag;
		public bool activeSelf = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return scene.Where(o => o.tag == tag).ToArray();
		}

		// Calls the method of that name on each script of this object that has one.
		public void SendMessage(string methodName)
		{
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		private List<Transform> children = new List<Transform>();

		// Only set here, each child once.
		public Transform parent
		{
			set { value.children.Add(this); }
		}

		public Transform FindChild(string name)
		{
			return children.FirstOrDefault(child => child.gameObject.name == name);
		}
	}

	public class MonoBehaviour : Component
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext())
			{
			}
			return new Coroutine();
		}
	}

	public class Coroutine
	{
	}

	public class AsyncOperation
	{
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds)
		{
		}
	}

	public static class Application
	{
		// The scene that LoadLevelAsync was last asked for; no scene is loaded here.
		public static string loadingLevelName;

		public static AsyncOperation LoadLevelAsync(string name)
		{
			loadingLevelName = name;
			return new AsyncOperation();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
