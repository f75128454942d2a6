// Stand-in for Unity's engine: Component, a part of a GameObject, with Unity 4's shortcut properties.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		[NonSerialized] internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }

		public string tag {
			get { return go.tag; }
			set { go.tag = value; }
		}

		public override string name {
			get { return go.name; }
			set { go.name = value; }
		}

		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
		public T GetComponentInChildren<T>() where T : Component { return go.GetComponentInChildren<T>(); }
		internal void SendMessage(string methodName, SendMessageOptions options) { go.SendMessage(methodName, options); }
		public void BroadcastMessage(string methodName) { go.BroadcastMessage(methodName); }

		public Animation animation { get { return go.animation; } }
		public AudioSource audio { get { return go.audio; } }
		public Renderer renderer { get { return go.renderer; } }
		public Collider collider { get { return go.collider; } }
		public Rigidbody rigidbody { get { return go.rigidbody; } }
		public GUITexture guiTexture { get { return go.guiTexture; } }
		public GUIText guiText { get { return go.guiText; } }
		public ParticleEmitter particleEmitter { get { return go.particleEmitter; } }

		/// <summary>Called right after AddComponent created the component, before Awake.</summary>
		internal virtual void OnAdded()
		{
		}

		/// <summary>Called once a frame after Update and coroutines while the object is active (behaviours: while enabled).</summary>
		internal virtual void EngineFrame()
		{
		}

		/// <summary>Copies the source's serialized fields (a script's public ones) into this copy; map turns references into the copied hierarchy.</summary>
		internal virtual void CopyFrom(Component source, Func<object, object> map)
		{
			for (Type t = source.GetType(); t != typeof(Component) && t != null; t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly || (!f.IsPublic && t.Assembly != typeof(Component).Assembly)) {
						continue;
					}
					f.SetValue(this, map(f.GetValue(source)));
				}
			}
		}
	}
}
