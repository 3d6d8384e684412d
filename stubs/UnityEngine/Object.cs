// Stand-in for the game engine (UnityEngine): Object, GameObject, Component, MonoBehaviour and
// Transform. Plain: no rendering; objects live in the running scene that Host keeps.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// As in the engine, a destroyed object tests false and equals null.
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b) {
			if (!a || !b) return !a && !b;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		public static Object Instantiate(Object original) {
			// Only GameObjects can be copied here: a Component fails the cast and throws. Unity
			// copies the component's whole object and returns the copy's matching component.
			return Clone((GameObject)original);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = Clone((GameObject)original);
			// The copy is placed only after Clone has already run Awake, whereas Unity places it
			// before Awake, so Awake here still sees the original's local placement.
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj) {
			if (obj) Host.doomed.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target) {
			GameObject g = target as GameObject ?? ((Component)target).gameObject;
			g.transform.root.gameObject.keep = true;
		}

		public static Object[] FindObjectsOfType(Type type) {
			List<Object> found = new List<Object>();
			foreach (GameObject g in Host.objects)
				if (g.activeInHierarchy)
					foreach (Component c in g.components)
						if (type.IsInstanceOfType(c)) found.Add(c);
			Object[] result = (Object[])Array.CreateInstance(type, found.Count);
			found.CopyTo(result);
			return result;
		}

		// Copies a GameObject with its children and components; references inside the copy point
		// at the copy's own parts. Public fields are copied, as the engine copies serialized ones.
		static GameObject Clone(GameObject original) {
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			List<Component> originals = new List<Component>();
			GameObject copy = CopyTree(original, null, map, originals);
			foreach (Component c in originals) {
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
						f.SetValue(map[c], Remap(f.GetValue(c), map));
			}
			foreach (Component c in originals)
				Host.Call(map[c], "Awake");
			return copy;
		}

		static GameObject CopyTree(GameObject o, Transform parent, Dictionary<Object, Object> map, List<Component> originals) {
			// The copy keeps the original's name, while Unity adds "(Clone)" to the name of the
			// top object it instantiates.
			GameObject g = new GameObject(o.name);
			g.tag = o.tag;
			g.active = o.active;
			map[o] = g;
			map[o.transform] = g.transform;
			g.transform.SetParentLocal(parent);
			g.transform.localPosition = o.transform.localPosition;
			g.transform.localRotation = o.transform.localRotation;
			g.transform.localScale = o.transform.localScale;
			foreach (Component c in o.components) {
				if (c is Transform) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType());
				g.Attach(n);
				map[c] = n;
				originals.Add(c);
			}
			foreach (Transform child in o.transform.children)
				CopyTree(child.gameObject, g.transform, map, originals);
			return g;
		}

		static object Remap(object value, Dictionary<Object, Object> map) {
			Object o = value as Object;
			if (!ReferenceEquals(o, null) && map.ContainsKey(o)) return map[o];
			Array a = value as Array;
			if (a == null) return value;
			a = (Array)a.Clone();
			for (int i = 0; i < a.Length; i++)
				a.SetValue(Remap(a.GetValue(i), map), i);
			return a;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool keep;
		public string tag = "Untagged";
		public bool active = true;
		public Transform transform { get; private set; }

		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Host.objects.Add(this);
		}

		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActiveRecursively(bool state) {
			active = state;
			foreach (Transform child in transform.children)
				child.gameObject.SetActiveRecursively(state);
		}

		internal void Attach(Component c) {
			c.owner = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			Attach(c);
			Host.Call(c, "Awake");
			return c;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component c in components)
				if (c is T && c) return (T)c;
			return null;
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		// Calls the method on every script of this object, private ones too.
		public void SendMessage(string methodName, object value) {
			if (!Host.Message(this, methodName, value))
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name) {
			// Only whole names are compared, so a path with slashes finds nothing here, while
			// Unity's Find follows such a path through the hierarchy.
			return Host.objects.Find(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			// A tag that is not defined gives an empty array in this stub, unlike Unity, which
			// throws.
			return Host.objects.FindAll(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
		public Rigidbody rigidbody { get { return owner.rigidbody; } }
		public Animation animation { get { return owner.animation; } }
		public Renderer renderer { get { return owner.GetComponent<Renderer>(); } }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message) { Debug.Log(message); }
	}

	public class ExecuteInEditMode : Attribute { }

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		internal void SetParentLocal(Transform p) {
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = p;
			if (p != null) p.children.Add(this);
		}

		// Setting the parent keeps the world position and rotation.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				SetParentLocal(value);
				position = p;
				rotation = r;
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		Vector3 lossyScale { get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); } }

		internal float scaleFactor {
			get { Vector3 s = lossyScale; return Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z))); }
		}

		public Vector3 position {
			get {
				if (parentTransform == null) return localPosition;
				return parentTransform.rotation * Vector3.Scale(parentTransform.lossyScale, localPosition) + parentTransform.position;
			}
			set {
				if (parentTransform == null) { localPosition = value; return; }
				Vector3 s = parentTransform.lossyScale;
				Vector3 v = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
				localPosition = new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
			}
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public void Translate(Vector3 translation) { position += rotation * translation; }

		public void Rotate(Vector3 eulerAngles) { localRotation = localRotation * Quaternion.Euler(eulerAngles); }

		// The angle is in radians, as the engine's old RotateAroundLocal takes it.
		public void RotateAroundLocal(Vector3 axis, float angle) {
			localRotation = localRotation * Quaternion.AngleAxis(angle * Mathf.Rad2Deg, axis);
		}

		public void LookAt(Transform target) {
			rotation = Quaternion.LookRotation(target.position - position, Vector3.up);
		}

		public int GetChildCount() { return children.Count; }
	}
}
