/*
 * Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour and
 * Transform. Objects live in the scene that Engine keeps; a destroyed object tests false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string ownName;
		internal bool destroyed;

		public virtual string name { get => ownName; set => ownName = value; }

		internal virtual bool alive => !destroyed;

		public static implicit operator bool(Object o) => (object)o != null && o.alive;

		/// <summary>Destroy takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go) Engine.destroyQueue.Add(go);
		}

		/// <summary>Copies a prefab with its children, components and fields, as "Name(Clone)".</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Copy(null);
			copy.name = original.name + "(Clone)";
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool isPrefab;
		bool active = true;

		public Transform transform { get; }

		/// <summary>A new object is part of the scene, unless the host makes it a prefab.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && !isPrefab && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value) => active = value;

		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		/// <summary>The active scene object of that name, children included.</summary>
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		/// <summary>Calls the named method on each script of an active object; one that returns IEnumerator runs as a coroutine.</summary>
		public void SendMessage(string methodName) => SendMessage(methodName, null);

		internal void SendMessage(string methodName, object arg)
		{
			if (!activeInHierarchy) return;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				b.Call(methodName, arg);
		}

		/// <summary>Makes this object and its children a prefab: kept out of the scene, and copied by Instantiate.</summary>
		public void MakePrefab()
		{
			isPrefab = true;
			Engine.objects.Remove(this);
			foreach (Transform child in transform.children) child.gameObject.MakePrefab();
		}

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(name) { active = active };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			foreach (Component c in components.Skip(1))
				copy.components.Add(c.CopyTo(copy));
			foreach (Transform child in transform.children) child.gameObject.Copy(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		internal override bool alive => gameObject.alive;

		/// <summary>The Unity 4 shortcut to the object's AudioSource.</summary>
		public AudioSource audio => GetComponent<AudioSource>();

		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

		internal virtual Component CopyTo(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal override Component CopyTo(GameObject owner)
		{
			MonoBehaviour b = (MonoBehaviour)base.CopyTo(owner);
			b.started = false;
			return b;
		}

		/// <summary>Runs the iterator at once, up to its first yield; Engine resumes it when its wait is over.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, routine = routine };
			c.Resume();
			return c;
		}

		/// <summary>Calls the method by its name after delay, then every rate seconds, on scaled time.</summary>
		public void InvokeRepeating(string methodName, float delay, float rate) =>
			Engine.invokes.Add(new Engine.Invoke { owner = this, method = methodName, next = Time.now + delay, rate = rate });

		/// <summary>Calls the named method if this script has one; a returned IEnumerator runs as a coroutine.</summary>
		internal void Call(string methodName, object arg = null)
		{
			var method = Engine.FindMethod(GetType(), methodName);
			if (method == null) return;
			object result = method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { arg });
			if (result is IEnumerator routine) StartCoroutine(routine);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;

		/// <summary>Setting the parent keeps the local position and rotation.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Transform GetChild(int index) => children[index];

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.TransformPoint(localPosition);
			set => localPosition = parent == null ? value : parent.InverseTransformPoint(value);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
		public Vector3 forward => rotation * Vector3.forward;

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
		public Vector3 TransformPoint(Vector3 point) => position + rotation * point;
		public Vector3 InverseTransformPoint(Vector3 point) => Quaternion.Inverse(rotation) * (point - position);

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
	}
}
