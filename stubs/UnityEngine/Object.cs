// A stand-in for the Unity engine, written from its callers in src/: objects, components and behaviours.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal virtual bool alive { get { return !destroyed; } }

		// An Object is false when null or destroyed.
		public static implicit operator bool(Object o)
		{
			return o != null && o.alive;
		}

		// Takes the object, and with a GameObject its children, out of the scene.
		public static void Destroy(Object o)
		{
			// Destruction happens at once here, removing the object and any descendants from
			// Host.objects; Unity delays it until after the current Update loop.
			o.destroyed = true;
			Host.objects.RemoveAll(g => !g.alive);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		internal List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		internal override bool alive
		{
			get { return !destroyed && (transform.parent == null || transform.parent.gameObject.alive); }
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			// Only the flag changes in this stub; Unity also calls OnEnable or OnDisable on the
			// object's behaviours.
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		// Calls the method on each enabled behaviour of an active object, as Unity sends a message.
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				if (behaviour.running)
					Host.Send(behaviour, methodName, value);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Host.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name { get { return gameObject.name; } }
		internal override bool alive { get { return !destroyed && gameObject.alive; } }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Transform parent;
		/// <summary>
		/// This is a plain field, so children keep their positions when a parent moves, unlike
		/// Unity, where children follow.
		/// </summary>
		public Vector3 position;
		public Quaternion localRotation = Quaternion.identity;

		public Vector3 eulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal int guiDepth;

		internal bool running { get { return enabled && alive && gameObject.activeInHierarchy; } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	}
}
