// Stand-in for Unity's engine: GameObject, a named, tagged holder of components in the scene.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		[NonSerialized] internal List<Component> components = new List<Component>();
		[NonSerialized] internal bool activeSelfFlag = true;
		[NonSerialized] internal bool keep;
		[NonSerialized] internal bool prefab;
		/// <summary>
		/// Any string is stored as the tag here. Unity throws when a tag that is not defined in the
		/// project is assigned.
		/// </summary>
		public string tag = "Untagged";
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			if (inScene) {
				Engine.Objects.Add(this);
			}
		}

		public Transform transform {
			get { return (Transform)components[0]; }
		}

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeInHierarchy {
			get {
				if (!activeSelfFlag || destroyed || prefab) {
					return false;
				}
				Transform parent = transform.parent;
				return parent == null || parent.gameObject.activeInHierarchy;
			}
		}

		public bool active {
			get { return activeInHierarchy; }
			set { SetActive(value); }
		}

		public void SetActive(bool value)
		{
			if (value == activeSelfFlag) {
				return;
			}
			bool before = activeInHierarchy;
			activeSelfFlag = value;
			Engine.ActiveChanged(this, before);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		internal Component AddComponent(Type type)
		{
			// This stub adds only the first type named by each RequireComponent, its m_Type0.
			// Unity also adds the second and third types when the object lacks them.
			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true)) {
				foreach (Type needed in new Type[] { req.m_Type0 }) {
					if (needed != null && GetComponent(needed) == null) {
						AddComponent(needed);
					}
				}
			}
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			c.OnAdded();
			Engine.Added(c);
			return c;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components) {
				if (type.IsInstanceOfType(c) && !c.destroyed) {
					return c;
				}
			}
			return null;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public T[] GetComponents<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (Component c in components) {
				if (c is T && !c.destroyed) {
					found.Add((T)c);
				}
			}
			return found.ToArray();
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return (T)GetComponentInChildren(typeof(T));
		}

		internal Component GetComponentInChildren(Type type)
		{
			if (!activeInHierarchy && !prefab) {
				return null;
			}
			Component c = GetComponent(type);
			if (c != null) {
				return c;
			}
			foreach (Transform child in transform) {
				c = child.gameObject.GetComponentInChildren(type);
				if (c != null) {
					return c;
				}
			}
			return null;
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return GetComponentsInChildren<T>(false);
		}

		internal T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
		{
			List<T> found = new List<T>();
			CollectInChildren(found, includeInactive);
			return found.ToArray();
		}

		void CollectInChildren<T>(List<T> found, bool includeInactive) where T : Component
		{
			if (!includeInactive && !activeInHierarchy && !prefab) {
				return;
			}
			found.AddRange(GetComponents<T>());
			foreach (Transform child in transform) {
				child.gameObject.CollectInChildren(found, includeInactive);
			}
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value)
		{
			SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		}

		internal void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		internal void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!Engine.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver) {
				Engine.Print("error: SendMessage " + methodName + " has no receiver!");
			}
		}

		// The object, then each of its parents.
		public void SendMessageUpwards(string methodName, SendMessageOptions options)
		{
			bool received = false;
			for (Transform t = transform; t != null; t = t.parent) {
				received |= Engine.Send(t.gameObject, methodName, null);
			}
			if (!received && options == SendMessageOptions.RequireReceiver) {
				Engine.Print("error: SendMessage " + methodName + " has no receiver!");
			}
		}

		internal void BroadcastMessage(string methodName)
		{
			BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		internal void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			if (!Broadcast(methodName, parameter) && options == SendMessageOptions.RequireReceiver) {
				Engine.Print("error: BroadcastMessage " + methodName + " has no receiver!");
			}
		}

		bool Broadcast(string methodName, object parameter)
		{
			if (!activeInHierarchy) {
				return false;
			}
			bool received = Engine.Send(this, methodName, parameter);
			foreach (Transform child in transform) {
				received |= child.gameObject.Broadcast(methodName, parameter);
			}
			return received;
		}

		public static GameObject Find(string name)
		{
			if (name.Contains("/")) {
				string[] parts = name.Trim('/').Split('/');
				foreach (GameObject go in Engine.Objects) {
					if (go.name == parts[0] && go.transform.parent == null && go.activeInHierarchy) {
						Transform t = go.transform.Find(string.Join("/", parts, 1, parts.Length - 1));
						if (t != null && t.gameObject.activeInHierarchy) {
							return t.gameObject;
						}
					}
				}
				return null;
			}
			foreach (GameObject go in Engine.Objects) {
				if (go.name == name && go.activeInHierarchy) {
					return go;
				}
			}
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			return FindGameObjectWithTag(tag);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] all = FindGameObjectsWithTag(tag);
			return all.Length > 0 ? all[0] : null;
		}

		/// <summary>
		/// In this stub, a tag that no object carries returns an empty array, and FindWithTag and
		/// FindGameObjectWithTag return null. Unity instead throws for a tag that is not defined in
		/// the project.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in Engine.Objects) {
				if (go.tag == tag && go.activeInHierarchy) {
					found.Add(go);
				}
			}
			return found.ToArray();
		}

		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
	}
}
