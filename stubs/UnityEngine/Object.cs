// Stand-in for the Unity engine (not Unity): objects, components and the scene hierarchy.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		// A destroyed object is == null and false as a bool, as in Unity.
		public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
		public static bool operator ==(Object a, Object b) => a ? ReferenceEquals(a, b) : !b;
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => ReferenceEquals(this, other);
		public override int GetHashCode() => base.GetHashCode();

		// Copies the whole hierarchy with its components and their field values; references that
		// point inside the original point at their copies.
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copies = new Dictionary<Object, Object>();
			var copy = Copy(original, null, copies);
			copy.name = original.name + "(Clone)";
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			foreach (var component in copies.Values.OfType<Component>())
				for (var type = component.GetType(); type != typeof(Component); type = type.BaseType)
					foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (field.GetValue(component) is Object inside && copies.TryGetValue(inside, out var pointed))
							field.SetValue(component, pointed);
			if (copy.activeInHierarchy) copy.Enable();
			return copy;
		}

		static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> copies)
		{
			var copy = new GameObject(original.name) { tag = original.tag, active = original.active };
			copies[original] = copy;
			copies[original.transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			foreach (var component in original.components)
			{
				var clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
				copies[component] = clone;
			}
			foreach (var child in original.transform.children) Copy(child.gameObject, copy.transform, copies);
			return copy;
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			// Only GameObjects are queued, so destroying a component does nothing in this stub,
			// unlike Unity, which removes it.
			if (obj is GameObject o) Engine.destroyQueue.Add(o);
		}
	}

	public sealed class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		internal bool active = true;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// No OnDisable is called here when an object goes inactive, unlike Unity.
		/// </summary>
		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy) Enable();
		}

		internal void Enable()
		{
			foreach (var behaviour in components.OfType<Behaviour>().Where(b => b.enabled)) Engine.Call(behaviour, "OnEnable");
			foreach (var child in transform.children.Where(t => t.gameObject.active)) child.gameObject.Enable();
		}

		// A prefab: an asset that only its copies bring into the scene.
		public GameObject AsAsset()
		{
			Engine.objects.Remove(this);
			foreach (var child in transform.children) child.gameObject.AsAsset();
			return this;
		}

		internal void Kill()
		{
			destroyed = transform.destroyed = true;
			components.ForEach(c => c.destroyed = true);
			foreach (var child in transform.children) child.gameObject.Kill();
			Engine.objects.Remove(this);
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// This stub calls only OnEnable on a new component; Unity calls Awake first.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			if (component is Behaviour && activeInHierarchy) Engine.Call(component, "OnEnable");
			return component;
		}

		// Reaches the methods of that name, private ones too, of every component.
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			if (activeInHierarchy)
				foreach (var component in components.OfType<MonoBehaviour>().ToList()) received |= Engine.Call(component, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);

		/// <summary>
		/// Only the name matches here; Unity's Find also accepts paths with slashes.
		/// </summary>
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
		/// <summary>
		/// An undefined tag gives an empty array here, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		// Setting the parent keeps the local position.
		public Transform parent
		{
			get => parentTransform;
			// Unity's parent setter instead keeps the world position and adjusts the local one.
			set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
		}

		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		/// <summary>
		/// Only a direct child's name matches here; Unity's Find also takes paths such as a/b.
		/// </summary>
		public Transform Find(string name) => children.FirstOrDefault(t => t.gameObject.name == name);

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public void Translate(Vector3 translation) => position += rotation * translation;

		// The old Unity overload: the angle is in radians.
		public void RotateAround(Vector3 axis, float angle) => rotation = Quaternion.AngleAxis(angle * Mathf.Rad2Deg, axis) * rotation;
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get => isEnabled;
			set
			{
				bool was = isEnabled;
				isEnabled = value;
				if (!was && value && gameObject.activeInHierarchy) Engine.Call(this, "OnEnable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// Runs to the first yield now; the rest runs in later frames.
		public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);

		public void Invoke(string methodName, float time) => StartCoroutine(Delayed(methodName, time));

		public void CancelInvoke() => Engine.CancelInvokes(this);

		IEnumerator Delayed(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Engine.Call(this, methodName);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}
}
