// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour, Transform):
// only the members the game's scripts call, with Unity's rules for callbacks, lookups and copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Keeps every GameObject in Engine.scene, with activity and destruction as flags that lookups,
	/// equality and the Awake/OnEnable calls read; Instantiate copies every component field not
	/// marked NonSerialized, private ones included, whereas Unity copies only serialized fields.
	/// </summary>
	public class Object
	{
		[NonSerialized] internal bool destroyed;

		public string name { get; set; }

		/// <summary>Unity's rule: a destroyed object compares equal to null.</summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull && bNull || (object)a == (object)b;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return base.Equals(other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static void Destroy(Object obj)
		{
			Engine.Destroy(obj);
		}

		public static void DestroyObject(Object obj)
		{
			Engine.Destroy(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.keep = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return Engine.scene.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Copies a GameObject (or a component's GameObject, returning the copy's component of that type):
		/// every component with its fields, arrays copied and references to the original's own parts pointed
		/// at the copy's; the copy is named original + "(Clone)" and placed at position and rotation.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag, active = source.active };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Dictionary<object, object> twins = new Dictionary<object, object> { { source, copy }, { source.transform, copy.transform } };
			foreach (Component c in source.components)
			{
				Component twin = (Component)Activator.CreateInstance(c.GetType());
				twin.owner = copy;
				copy.components.Add(twin);
				twins[c] = twin;
			}
			foreach (Component c in source.components)
			{
				for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
						object value = f.GetValue(c);
						object twin;
						Array array = value as Array;
						if (array != null) value = array.Clone();
						else if (value != null && twins.TryGetValue(value, out twin)) value = twin;
						f.SetValue(twins[c], value);
					}
				}
			}
			if (copy.active)
			{
				foreach (MonoBehaviour b in copy.components.OfType<MonoBehaviour>().ToList()) b.Wake();
			}
			return (Object)twins[original];
		}
	}

	public sealed class GameObject : Object
	{
		[NonSerialized] internal readonly List<Component> components = new List<Component>();
		[NonSerialized] internal bool asset, keep, active = true;

		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			// The Transform is never added to components, so GetComponent<Transform>() gives null
			// in this stub, unlike Unity, which returns the transform.
			transform = new Transform { owner = this };
			Engine.scene.Add(this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		/// <summary>Activating runs Awake (the first time only) and OnEnable; inactive objects get no callbacks.</summary>
		public void SetActive(bool value)
		{
			// Deactivating only clears the flag: no OnDisable is called here, unlike Unity.
			if (active == value) return;
			active = value;
			if (value && !asset)
			{
				foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) b.Wake();
			}
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { owner = this };
			components.Add(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null && active && !asset) behaviour.Wake();
			return component;
		}

		/// <summary>Calls the method on every behaviour of this object that has it.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) Engine.Call(b, methodName, value);
		}

		public static GameObject Find(string name)
		{
			return Engine.scene.FirstOrDefault(g => g.active && g.name == name);
		}

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.scene.FirstOrDefault(g => g.active && g.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.scene.Where(g => g.active && g.tag == tag).ToArray();
		}

		internal void Gone()
		{
			destroyed = true;
			foreach (Component c in components) c.destroyed = true;
		}
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject owner;

		public GameObject gameObject
		{
			get { return owner; }
		}

		public Transform transform
		{
			get { return owner.transform; }
		}

		public string tag
		{
			get { return owner.tag; }
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			return owner.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field: setting it calls neither OnEnable nor OnDisable in this stub, unlike
		/// Unity.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool awoken, started;

		internal void Wake()
		{
			if (!awoken)
			{
				awoken = true;
				Engine.Call(this, "Awake");
			}
			if (enabled) Engine.Call(this, "OnEnable");
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)Engine.Call(this, methodName));
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Routine r = new Routine { owner = this, body = routine };
			Engine.routines.Add(r);
			r.Advance();
			return new Coroutine();
		}

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Invocation { target = this, method = methodName, due = Time.time + time });
		}

		public void CancelInvoke(string methodName)
		{
			Engine.invokes.RemoveAll(i => (object)i.target == this && i.method == methodName);
		}

		public bool IsInvoking(string methodName)
		{
			return Engine.invokes.Exists(i => (object)i.target == this && i.method == methodName);
		}
	}

	public sealed class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
		}

		/// <summary>No hierarchy is kept, so every transform is its own root.</summary>
		public Transform root
		{
			get { return this; }
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void LookAt(Transform target)
		{
			if (target != null) rotation = Quaternion.LookRotation(target.position - position);
		}
	}

	public sealed class Coroutine
	{
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
