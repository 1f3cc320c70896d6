// Plain stand-in of the Unity engine, which can't be had here: objects, components and their
// messages, only as far as the game's scripts, the HOTween replacement and the example call them.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Mirrors Unity's object model: objects compare equal to null once destroyed, game objects
	/// hold components and a transform tree, behaviours hand timed calls and coroutines to Engine,
	/// and cloning points copied references at the copies.
	/// </summary>
	public class Object
	{
		public string name;
		internal bool destroyed;

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool na = a is null || a.destroyed, nb = b is null || b.destroyed;
			return na || nb ? na && nb : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Only a GameObject is destroyed here, at once and with its children, and a component
		/// passed in stays. Unity removes components too, and it destroys at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject g = obj as GameObject;
			if (g == null) return;
			g.transform.parent?.children.Remove(g.transform);
			g.die();
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			((GameObject)obj).kept = true;
		}

		/// <summary>
		/// Clones a GameObject with its components and children; references inside the copy point
		/// at the copy, as in Unity.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = ((GameObject)original).clone(null, map);
			foreach (Object o in map.Values)
			{
				if (!(o is MonoBehaviour)) continue;
				for (System.Type t = o.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (f.GetValue(o) is Object v && map.TryGetValue(v, out Object n)) f.SetValue(o, n);
					}
				}
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.wake(copy, false);
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		internal List<Component> components = new List<Component>();
		internal bool kept;
		private bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy) Engine.wake(this, true);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
			{
				if (c is T t) return t;
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (transform != null) Engine.wake(this, false);
			return c;
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag that is not defined gives null here; Unity throws instead.
			return Engine.objects.Find(g => g.tag == tag && g.activeInHierarchy);
		}

		internal void die()
		{
			destroyed = true;
			foreach (Component c in components) c.destroyed = true;
			Engine.objects.Remove(this);
			foreach (Transform t in transform.children) t.gameObject.die();
		}

		internal GameObject clone(Transform parent, Dictionary<Object, Object> map)
		{
			var g = (GameObject)MemberwiseClone();
			g.kept = false;
			g.components = new List<Component>();
			foreach (Component c in components)
			{
				Component n = c.copy();
				n.gameObject = g;
				g.components.Add(n);
				map[c] = n;
			}
			g.transform = (Transform)map[transform];
			g.transform.children = new List<Transform>();
			g.transform.setParent(parent);
			Engine.objects.Add(g);
			map[this] = g;
			foreach (Transform t in transform.children) t.gameObject.clone(g.transform, map);
			return g;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time)
		{
			Engine.later(this, time, () => Engine.send(this, methodName, null));
		}

		public void StartCoroutine(string methodName)
		{
			Engine.run(this, methodName, (IEnumerator)Engine.find(GetType(), methodName).Invoke(this, null));
		}

		public void StopCoroutine(string methodName)
		{
			Engine.stop(this, methodName);
		}

		internal override Component copy()
		{
			var m = (MonoBehaviour)base.copy();
			m.awoken = m.started = false;
			return m;
		}
	}

	/// <summary>
	/// Position follows the parent; rotation is about z alone, enough for a 2D game.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		internal List<Transform> children = new List<Transform>();
		private Transform up;
		public Vector3 localPosition;
		public Vector3 localScale { get; set; } = Vector3.one;
		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 position
		{
			// Only the parent's position is added here. Unity also applies the parent's rotation
			// and scale.
			get { return up is null ? localPosition : up.position + localPosition; }
			set { localPosition = up is null ? value : value - up.position; }
		}

		/// <summary>
		/// Setting the parent keeps the world position, as in Unity.
		/// </summary>
		public Transform parent
		{
			get { return up; }
			set { Vector3 p = position; up?.children.Remove(this); setParent(value); position = p; }
		}

		internal void setParent(Transform p)
		{
			up = p;
			p?.children.Add(this);
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToArray().GetEnumerator();
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class HideInInspector : System.Attribute { }
}
