// Stand-in for the Unity engine, which is not rebuilt here: GameObjects, components and their
// lifecycle, kept just far enough for the game's scripts to run under EngineHost.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// A copy of the object and its components (fields copied as they are), active as the
		/// original is.
		/// </summary>
		public static GameObject Instantiate(GameObject original)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.SetActive(false);
			copy.layer = original.layer;
			copy.transform.position = original.transform.position;
			copy.transform.eulerAngles = original.transform.eulerAngles;
			foreach (Component component in original.components)
			{
				if (component is Transform)
				{
					continue;
				}
				Component clone = (Component)component.MemberwiseClone();
				clone.awoken = false;
				clone.started = false;
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.SetActive(original.activeSelf);
			return copy;
		}

		/// <summary>
		/// The first component of type T on an active object, in creation order.
		/// </summary>
		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject gameObject in EngineHost.objects)
			{
				if (gameObject.activeInHierarchy && gameObject.GetComponent<T>() is T found)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// Keeps the target's root object, and so everything under it, through scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject gameObject = target as GameObject ?? ((Component)target).gameObject;
			gameObject.transform.root.gameObject.keptOnLoad = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keptOnLoad;
		bool active = true;

		public int layer;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			EngineHost.objects.Add(this);
		}

		public Transform transform { get; }

		/// <summary>
		/// The first active object of that name, in creation order.
		/// </summary>
		public static GameObject Find(string name)
		{
			return EngineHost.objects.Find(gameObject => gameObject.name == name && gameObject.activeInHierarchy);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Activating wakes the components of this object and of its children that have not yet
		/// had Awake.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
			if (activeInHierarchy)
			{
				AwakeTree();
			}
		}

		void AwakeTree()
		{
			foreach (Component component in components.ToArray())
			{
				component.WakeUp();
			}
			foreach (Transform child in transform.children.ToArray())
			{
				if (child.gameObject.activeSelf)
				{
					child.gameObject.AwakeTree();
				}
			}
		}

		/// <summary>
		/// Public fields of a [System.Serializable] class get an instance, as Unity's serializer
		/// gives them; Awake runs at once on an active object, else on its first activation.
		/// </summary>
		public T AddComponent<T>() where T : Component
		{
			T component = (T)Activator.CreateInstance(typeof(T), true);
			foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				Type type = field.FieldType;
				if (field.GetValue(component) == null && type.IsClass && !type.IsArray && type != typeof(string)
					&& type.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(type))
				{
					field.SetValue(component, Activator.CreateInstance(type));
				}
			}
			component.gameObject = this;
			components.Add(component);
			if (activeInHierarchy)
			{
				component.WakeUp();
			}
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return default(T);
		}
	}

	public class Component : Object
	{
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal void WakeUp()
		{
			if (!awoken && !destroyed)
			{
				awoken = true;
				EngineHost.SendMessage(this, "Awake");
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Calls the named method of this script after the given seconds of scaled game time.
		/// </summary>
		public void Invoke(string methodName, float time)
		{
			EngineHost.Schedule(this, methodName, time, 0f);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			EngineHost.Schedule(this, methodName, time, repeatRate);
		}

		public void CancelInvoke(string methodName)
		{
			EngineHost.invocations.RemoveAll(invocation => invocation.target == this && invocation.methodName == methodName);
		}
	}

	/// <summary>
	/// Positions are world positions; a parent only orders the hierarchy.
	/// </summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 position { get; set; }
		public Vector3 eulerAngles { get; set; }

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				parentTransform?.children.Add(this);
			}
		}

		public Transform root
		{
			get { return parent == null ? this : parent.root; }
		}
	}
}
