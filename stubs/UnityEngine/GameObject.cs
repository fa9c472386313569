// Stands in for the Unity engine: objects, components, messages, physics, levels and the log.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
	}

	public class GameObject : Object {
		static List<GameObject> objects = new List<GameObject>();
		List<Component> components = new List<Component>();
		public Transform transform = new Transform();

		public GameObject (string name) {
			this.name = name;
			objects.Add(this);
		}

		public static GameObject Find (string name) {
			return objects.Find(o => o.name == name);
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return (T)components.Find(c => c is T);
		}

		/// <summary>
		/// A method name that no component has is silently skipped here; Unity's SendMessage
		/// reports an error when nothing receives it.
		/// </summary>
		public void SendMessage (string methodName) {
			foreach (Component component in components) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (component is MonoBehaviour && method != null) {
					method.Invoke(component, null);
				}
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
	}

	public class Transform {
		public Vector3 position;

		public Vector3 TransformDirection (Vector3 direction) {
			return direction;
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		internal Vector3 force;

		public Rigidbody () {
			Physics.bodies.Add(this);
		}

		public void AddForceAtPosition (Vector3 force, Vector3 position) {
			this.force = this.force + force;
		}
	}

	public static class Physics {
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
		internal static List<Rigidbody> bodies = new List<Rigidbody>();

		public static void Simulate (float step) {
			foreach (Rigidbody body in bodies) {
				body.velocity = body.velocity + (gravity + body.force) * step;
				body.transform.position = body.transform.position + body.velocity * step;
				body.force = new Vector3();
			}
		}
	}

	public static class Application {
		public static int loadedLevel;

		/// <summary>
		/// Only records the index and logs it, unlike Unity, which loads the scene and logs
		/// nothing.
		/// </summary>
		public static void LoadLevel (int index) {
			loadedLevel = index;
			Debug.Log("Loading level " + index);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			System.Console.WriteLine(message);
		}
	}
}
