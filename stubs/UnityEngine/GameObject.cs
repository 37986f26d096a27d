// Stand-in for the Unity engine: objects, components and the scene, run one frame at a time by Step,
// with a fixed step unless fixedStep is false.
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public struct Quaternion {
		public static Quaternion identity;
	}

	public class Object {
		public string name;
		internal static Dictionary<Object, float> destroyTimes = new();

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var source = (GameObject)original;
			var clone = new GameObject(source.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (var component in source.components) {
				if (component is Transform) continue;
				var copy = (Component)component.MemberwiseClone();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			return clone;
		}

		public static void Destroy(Object obj, float t) => destroyTimes[obj] = Time.time + t;
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {
		public static void print(object message) => Console.WriteLine(message);
	}

	public class RequireComponent : Attribute {
		public RequireComponent(Type requiredComponent) { }
	}

	public class Transform : Component {
		/// <summary>
		/// forward stays (0,0,1) whatever the rotation, unlike Unity, which derives it from
		/// rotation.
		/// </summary>
		public Vector3 position, forward = new Vector3(0, 0, 1);
		public Quaternion rotation;
		public Transform parent;
		/// <summary>
		/// Only the link is stored; position stays world-space and doesn't follow the parent,
		/// unlike Unity.
		/// </summary>
		public void SetParent(Transform parent) => this.parent = parent;
		public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);
	}

	public class GameObject : Object {
		public static List<GameObject> scene = new();
		static HashSet<Component> started = new();
		internal List<Component> components = new();
		public Transform transform;
		public bool activeSelf = true;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;

		public void SendMessage(string methodName, object value = null) {
			for (int i = 0; i < components.Count; i++) Call(components[i], methodName, value);
		}

		static void Call(Component component, string methodName, object value = null) {
			var method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			method?.Invoke(component, value == null ? null : new[] { value });
		}

		public static void Step(bool fixedStep = true) {
			Time.time += 0.02f;
			for (int i = 0; i < scene.Count; i++) {
				var components = scene[i].components;
				for (int j = 0; scene[i].activeSelf && j < components.Count; j++) {
					// Awake and Start run together at the first active Step, while Unity calls
					// Awake as soon as an active object gets the component.
					if (!started.Add(components[j])) continue;
					Call(components[j], "Awake");
					Call(components[j], "Start");
				}
			}
			foreach (var gameObject in scene.FindAll(g => g.activeSelf)) {
				if (fixedStep) gameObject.SendMessage("FixedUpdate");
				gameObject.SendMessage("Update");
			}
			scene.RemoveAll(g => destroyTimes.TryGetValue(g, out var time) && time <= Time.time);
		}
	}
}
