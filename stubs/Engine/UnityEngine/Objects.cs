// Stand-in for Unity's object model: Object, GameObject, Component, Transform, behaviours and yield instructions.
// Objects live in a tree of roots kept by Runtime; lookups, activation, destruction and cloning follow Unity's rules.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get => objectName; set => objectName = value ?? ""; }

		internal static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

		public static implicit operator bool(Object o) => Alive(o);

		public static bool operator ==(Object a, Object b)
		{
			bool aliveA = Alive(a), aliveB = Alive(b);
			if (!aliveA || !aliveB) return !aliveA && !aliveB;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) => !(a == b);

		public override bool Equals(object other) => other is Object o ? this == o : other == null && !Alive(this);

		public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);

		public override string ToString() => name + " (" + GetType().FullName + ")";

		internal Object ShallowCopy() => (Object)MemberwiseClone();

		public static Object Instantiate(Object original) => Runtime.Clone(original, null);

		/// <summary>
		/// The rotation is ignored, unlike Unity.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Runtime.Clone(original, position);

		public static void Destroy(Object obj) => Runtime.DestroyLater(obj);

		public static void DestroyImmediate(Object obj) => Runtime.DestroyNow(obj);

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go) go.transform.root.gameObject.keepOnLoad = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfFlag = true;
		internal bool keepOnLoad;
		internal bool isPrefab;

		public GameObject(string name)
		{
			this.name = name;
			// Each object gets a RectTransform here; Unity gives a script-made object a plain
			// Transform.
			AddComponent(typeof(RectTransform));
			Runtime.roots.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public GameObject gameObject => this;
		public bool activeSelf => activeSelfFlag;
		public bool activeInHierarchy => !destroyed && activeSelfFlag && !isPrefab && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public bool active => activeInHierarchy;

		/// <summary>
		/// No Awake or OnEnable is sent here, unlike Unity, which calls them as the component is
		/// added to an active object.
		/// </summary>
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.owner = this;
			components.Add(c);
			return c;
		}

		public void SetActive(bool value)
		{
			activeSelfFlag = value;
			if (!value) Runtime.StopInactiveRoutines();
		}

		public void SetActiveRecursively(bool value)
		{
			foreach (var go in transform.Descendants(true)) go.activeSelfFlag = value;
			if (!value) Runtime.StopInactiveRoutines();
		}

		/// <summary>
		/// Can make a missing object, under the rules in Runtime.FindObject, where Unity returns
		/// null.
		/// </summary>
		public static GameObject Find(string name) => Runtime.FindObject(name, true);

		public Component GetComponent(Type type)
		{
			foreach (var c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			// A missing component of an engine type in UnityEngine or UnityEngine.UI is added on
			// lookup, where Unity returns null.
			return Runtime.AddsOnLookup(type) ? AddComponent(type) : null;
		}

		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

		public Component[] GetComponentsInChildren(Type type) =>
			transform.Descendants(false).SelectMany(go => go.components).Where(c => type.IsInstanceOfType(c)).ToArray();

		public void SendMessage(string methodName) => SendMessage(methodName, null);

		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			foreach (var c in components.OfType<MonoBehaviour>().ToList())
				received |= Runtime.Call(c, methodName, value == null ? -1 : 1, value);
			if (!received) Debug.Log("SendMessage " + methodName + " has no receiver! (" + name + ")");
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject => owner;
		public Transform transform => owner.transform;
		public override string name { get => owner.name; set => owner.name = value; }

		public Component GetComponent(Type type) => owner.GetComponent(type);
		public T GetComponent<T>() => owner.GetComponent<T>();
	}

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		Vector3 local;

		public Vector3 localScale { get; set; } = Vector3.one;

		public Vector3 localPosition { get => local; set => local = value; }

		/// <summary>
		/// Parents' rotation and scale are ignored: the world position is the sum of the local
		/// positions up the chain.
		/// </summary>
		public Vector3 position
		{
			get { var p = parentTransform == null ? new Vector3() : parentTransform.position; return new Vector3(p.x + local.x, p.y + local.y, p.z + local.z); }
			set { var p = parentTransform == null ? new Vector3() : parentTransform.position; local = new Vector3(value.x - p.x, value.y - p.y, value.z - p.z); }
		}

		public Transform parent { get => parentTransform; set => SetParent(value); }

		internal Transform root => parentTransform == null ? this : parentTransform.root;

		public void SetParent(Transform newParent) => SetParent(newParent, true);

		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			Vector3 world = position;
			if (parentTransform != null) parentTransform.children.Remove(this);
			else Runtime.roots.Remove(owner);
			parentTransform = newParent;
			if (newParent != null) newParent.children.Add(this);
			else Runtime.roots.Add(owner);
			if (worldPositionStays) position = world;
			Runtime.StopInactiveRoutines();
		}

		public int childCount => children.Count;
		public int GetChildCount() => children.Count;

		public Transform GetChild(int index)
		{
			while (children.Count <= index) new GameObject("Child " + children.Count).transform.SetParent(this, false);
			return children[index];
		}

		public int GetSiblingIndex() => parentTransform == null ? Runtime.roots.IndexOf(owner) : parentTransform.children.IndexOf(this);

		public void SetSiblingIndex(int index)
		{
			var list = parentTransform.children;
			list.Remove(this);
			list.Insert(Math.Max(0, Math.Min(index, list.Count)), this);
		}

		public void DetachChildren()
		{
			foreach (var child in children.ToList()) child.SetParent(null);
		}

		public Transform Find(string path) => Runtime.FindChild(this, path, true);

		public Transform FindChild(string path) => Find(path);

		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

		internal IEnumerable<GameObject> Descendants(bool includeInactive)
		{
			if (!includeInactive && !owner.activeInHierarchy) yield break;
			yield return owner;
			foreach (var child in children.ToList())
				foreach (var go in child.Descendants(includeInactive)) yield return go;
		}
	}

	public sealed class RectTransform : Transform
	{
		public Vector2 anchoredPosition { get; set; }
		public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
	}

	public sealed class CanvasGroup : Behaviour
	{
		public bool blocksRaycasts { get; set; } = true;
	}

	public sealed class Camera : Behaviour
	{
		static GameObject mainObject;

		public static Camera main
		{
			get
			{
				// With no camera, one named Main Camera is made and kept across loads; Unity
				// returns null.
				if (!mainObject) { mainObject = new GameObject("Main Camera"); mainObject.keepOnLoad = true; mainObject.AddComponent(typeof(Camera)); }
				return mainObject.GetComponent<Camera>();
			}
		}

		/// <summary>
		/// Returns the point unchanged.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) => Runtime.StartRoutine(this, routine);

		public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);

		public Coroutine StartCoroutine(string methodName)
		{
			var method = Runtime.FindMethod(GetType(), methodName, 0);
			return StartCoroutine((IEnumerator)method.Invoke(this, null));
		}

		public static void print(object message) => Debug.Log(message);
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal bool done;
	}

	public class AsyncOperation : YieldInstruction { }
}
