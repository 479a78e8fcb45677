// Stand-in for the Unity engine: game objects, their components and behaviours, with only the
// members the game's scripts call. Host.cs runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	/// <summary>
	/// Unlike Unity, which overloads == so that a destroyed object compares equal to null, this
	/// stub has no such operator: an object is still non-null after Destroy.
	/// </summary>
	public class Object {
		public virtual string name { get; set; }

		// The object goes at the end of the frame in which t seconds have passed.
		public static void Destroy(Object obj, float t = 0) {
			Host.destroys.Add((obj, Time.time + t));
		}

		// Copies a GameObject with its children and its components' field values into the scene.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			var copy = ((GameObject)original).Copy(null);
			copy.transform.position = position;
			Host.Report("Instantiate: " + copy.name);
			return copy;
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();

		public Transform transform { get; }

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Host.scene.Add(this);
		}

		public static GameObject Find(string name) {
			return Host.scene.FirstOrDefault(o => o.name == name);
		}

		public T AddComponent<T>() where T : Component, new() {
			var component = new T();
			Attach(component);
			return component;
		}

		void Attach(Component component) {
			component.gameObject = this;
			components.Add(component);
		}

		public Component GetComponent(Type type) {
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component {
			return (T)GetComponent(typeof(T));
		}

		public void SendMessage(string methodName, object value = null) {
			if (!Host.Send(this, methodName, value)) Host.Report("Error: SendMessage " + methodName + " has no receiver!");
		}

		public void BroadcastMessage(string methodName) {
			var received = false;
			foreach (var o in Tree()) received |= Host.Send(o, methodName, null);
			if (!received) Host.Report("Error: BroadcastMessage " + methodName + " has no receiver!");
		}

		// This object and all its descendants.
		internal IEnumerable<GameObject> Tree() {
			return transform.children.ToList().SelectMany(child => child.gameObject.Tree()).Prepend(this);
		}

		internal GameObject Copy(Transform parent) {
			var copy = new GameObject(parent == null ? name + "(Clone)" : name);
			copy.transform.position = transform.position;
			copy.transform.parent = parent;
			// Unlike Unity, which points references inside a copied hierarchy at the copies, this
			// shallow clone keeps fields aimed at the original objects.
			foreach (var component in components.Where(c => !(c is Transform))) copy.Attach(component.Clone());
			foreach (var child in transform.children.ToList()) child.gameObject.Copy(copy.transform);
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public AudioSource audio => GetComponent<AudioSource>();

		public Component GetComponent(Type type) {
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName, object value = null) {
			gameObject.SendMessage(methodName, value);
		}

		public void BroadcastMessage(string methodName) {
			gameObject.BroadcastMessage(methodName);
		}

		internal Component Clone() {
			var copy = (Component)MemberwiseClone();
			if (copy is MonoBehaviour behaviour) behaviour.started = false;
			return copy;
		}
	}

	// Positions are world positions; children move with their parent.
	public class Transform : Component {
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		Vector3 worldPosition;

		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 position {
			get => worldPosition;
			set {
				var delta = value - worldPosition;
				worldPosition = value;
				foreach (var child in children) child.position += delta;
			}
		}

		public void Translate(Vector3 translation) {
			position += translation;
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		/// <summary>
		/// Returns nothing, unlike Unity's StartCoroutine, which returns a Coroutine.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) {
			Host.Run(this, routine);
		}
	}
}
