// Stand-in for Unity's scene graph (not Unity itself): objects, game objects with their components and
// transform tree, MonoBehaviour coroutines.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = ReferenceEquals(x, null) || x.destroyed, yNull = ReferenceEquals(y, null) || y.destroyed;
			if (xNull || yNull) return xNull && yNull;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }
		public static implicit operator bool(Object exists) { return exists != null; }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static void Destroy(Object obj) { Engine.Destroy(obj); }
		public static void DontDestroyOnLoad(Object target) { Engine.Keep(target); }

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject g in Engine.objects)
				if (g.activeInHierarchy)
				{
					T t = g.GetComponent<T>();
					if (t != null) return t;
				}
			return null;
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			// Only a GameObject passes this cast; Unity also takes a component, copies its whole
			// object and returns the copy's component.
			GameObject g = (GameObject)(Object)original;
			GameObject copy = g.Clone(null);
			// Only the world position is copied; rotation keeps the original's local value, which
			// differs from its world rotation under a rotated parent, unlike Unity.
			copy.transform.position = g.transform.position;
			copy.name = g.name + "(Clone)";
			Engine.Activated(copy);
			return (T)(Object)copy;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Clone(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.name = original.name + "(Clone)";
			Engine.Activated(copy);
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		readonly Transform own;

		public GameObject(string name)
		{
			this.name = name;
			own = new Transform();
			own.gameObject = this;
			components.Add(own);
			Engine.Register(this);
		}

		public Transform transform { get { return own; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (own.parent == null || own.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			if (value && activeInHierarchy) Engine.Activated(this);
		}

		/// <summary>
		/// Matches whole names only; Unity also accepts a path of names joined by slashes, which
		/// finds nothing here.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject g in Engine.objects)
				if (g.name == name && g.activeInHierarchy) return g;
			return null;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			Engine.Added(c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T && !c.destroyed) return (T)(object)c;
			return default(T);
		}

		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> list = new List<T>();
			Collect(list, includeInactive);
			return list.ToArray();
		}

		void Collect<T>(List<T> list, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) return;
			foreach (Component c in components)
				if (c is T && !c.destroyed) list.Add((T)(object)c);
			foreach (Transform child in own.children) child.gameObject.Collect(list, includeInactive);
		}

		/// <summary>A copy with copies of its components and children, not yet awake.</summary>
		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(name);
			copy.active = active;
			copy.own.local = own.local; copy.own.localRotation = own.localRotation; copy.own.localScale = own.localScale;
			if (parent != null) copy.own.Attach(parent);
			foreach (Component c in components)
			{
				if (c is Transform || c.destroyed) continue;
				Component k = c.Copy();
				k.gameObject = copy;
				copy.components.Add(k);
				MonoBehaviour b = k as MonoBehaviour;
				if (b != null) { b.awoken = false; b.started = false; Engine.behaviours.Add(b); }
			}
			foreach (Transform child in own.children) child.gameObject.Clone(copy.own);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		internal virtual Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine(routine, this);
			c.frame = -1;
			c.Step();
			if (!c.done) Engine.coroutines.Add(c);
			return c;
		}

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

		public Coroutine StartCoroutine(string methodName, object value)
		{
			System.Reflection.MethodInfo m = Engine.Method(GetType(), methodName);
			object[] args = m.GetParameters().Length == 0 ? new object[0] : new object[] { value };
			return StartCoroutine((IEnumerator)m.Invoke(this, args));
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in Engine.coroutines)
				if (c.owner == this) c.done = true;
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal Vector3 local;
		internal readonly List<Transform> children = new List<Transform>();
		Transform up;

		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 localPosition { get { return local; } set { local = value; } }

		public Transform parent
		{
			get { return up; }
			// World position and rotation are kept, but localScale stays as it was, so world scale
			// changes under a scaled parent; Unity adjusts localScale to keep it.
			set
			{
				Vector3 world = position;
				Quaternion rot = rotation;
				if (up != null) up.children.Remove(this);
				up = value;
				if (up != null) up.children.Add(this);
				position = world;
				rotation = rot;
			}
		}

		/// <summary>Puts this under parent keeping its local values (as a scene or a copy is built).</summary>
		public void Attach(Transform parent) { if (up != null) up.children.Remove(this); up = parent; parent.children.Add(this); }

		public Transform root { get { return up == null ? this : up.root; } }

		public Vector3 position
		{
			get { return up == null ? local : up.TransformPoint(local); }
			set { local = up == null ? value : up.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return up == null ? localRotation : up.rotation * localRotation; }
			set { localRotation = up == null ? value : Quaternion.Inverse(up.rotation) * value; }
		}

		public Vector3 lossyScale { get { return up == null ? localScale : Vector3.Scale(up.lossyScale, localScale); } }

		internal Vector3 TransformPoint(Vector3 p)
		{
			Vector3 v = local + localRotation * Vector3.Scale(localScale, p);
			return up == null ? v : up.TransformPoint(v);
		}

		internal Vector3 InverseTransformPoint(Vector3 w)
		{
			Vector3 v = up == null ? w : up.InverseTransformPoint(w);
			Vector3 r = Quaternion.Inverse(localRotation) * (v - local);
			return new Vector3(r.x / localScale.x, r.y / localScale.y, r.z / localScale.z);
		}

		public void Translate(Vector3 translation) { position = position + rotation * translation; }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}
}
