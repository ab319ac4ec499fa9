// Stand-in for the Unity engine: one list of live objects, with Unity's messages sent by name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// This is only a null check, so destroyed objects stay true, unlike Unity, where they test
		/// false.
		/// </summary>
		public static implicit operator bool(Object o) {
			return o != null;
		}

		public static void Destroy(Object o) {
			GameObject.scene.Remove(o as GameObject);
		}

		/// <summary>
		/// Unlike Unity, the clone gets just a Transform; components and rotation aren't copied.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			return clone;
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class MonoBehaviour : Component {
	}

	public class Animator : Component {
		public bool enabled;
	}

	public class Collider2D : Component {
	}

	public class GameObject : Object {
		public static List<GameObject> scene = new List<GameObject>();
		List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public static GameObject Find(string name) {
			return scene.Find(o => o.name == name);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public T GetComponentInChildren<T>() {
			return GetComponent<T>();
		}

		public void SendMessage(string methodName, object value) {
			foreach (Component component in components) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (method != null) {
					method.Invoke(component, method.GetParameters().Length > 0 ? new[] { value } : null);
				}
			}
		}
	}

	public struct Vector3 {
		public float x, y;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Quaternion {
		public static Quaternion identity;
	}

	public static class Time {
		public static float timeScale = 1;
	}

	public static class Application {
		public static string persistentDataPath = ".";

		/// <summary>
		/// Unlike Unity, no scene loads; the object list is cleared and the name printed.
		/// </summary>
		public static void LoadLevel(string name) {
			GameObject.scene.Clear();
			Console.WriteLine("LoadLevel " + name);
		}

		public static void OpenURL(string url) {
			Console.WriteLine("OpenURL " + url);
		}
	}

	public static class Resources {
		public static Object Load(string path, Type type) {
			return new Object { name = path.Split('/').Last() };
		}
	}
}
