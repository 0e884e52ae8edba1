// Stand-in for the Unity engine, not the engine: objects, components and scripts, kept in the scene
// list that Engine runs; only the members that the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;

		// Removes the object and its children from the scene; null does nothing.
		public static void DestroyImmediate (Object obj) {
			GameObject gameObject = obj as GameObject;
			if (gameObject != null) gameObject.Remove();
		}
	}

	public enum PrimitiveType { Sphere, Capsule }

	public class GameObject : Object {
		readonly List<Component> components = new List<Component>();
		internal bool removed;
		public readonly Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			Engine.objects.Add(this);
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T AddComponent<T> () where T : Component { return (T)AddComponent(typeof(T)); }

		// The script class of that name; null where there is none.
		public Component AddComponent (string className) {
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies()) {
				Type type = assembly.GetType(className);
				if (type != null && type.IsSubclassOf(typeof(Component))) return AddComponent(type);
			}
			return null;
		}

		Component AddComponent (Type type) {
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public Component GetComponent (string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }

		public T[] GetComponents<T> () { return components.OfType<T>().ToArray(); }

		/// <summary>
		/// Matches only an exact name in this stub, whereas Unity's GameObject.Find also takes a
		/// path with "/" through the hierarchy.
		/// </summary>
		public static GameObject Find (string name) { return Engine.objects.FirstOrDefault(o => o.name == name); }

		public static GameObject CreatePrimitive (PrimitiveType type) {
			GameObject primitive = new GameObject(type.ToString());
			primitive.AddComponent<Renderer>();
			return primitive;
		}

		internal void Remove () {
			removed = true;
			Engine.objects.Remove(this);
			for (int i = 0; i < transform.childCount; i++) transform.GetChild(i).gameObject.Remove();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }

		public Component GetComponent (string type) { return gameObject.GetComponent(type); }
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	public class Camera : Component {
		public Color backgroundColor;
	}

	public class Renderer : Component {
		public Material material;
	}

	public class Material : Object { }
}
