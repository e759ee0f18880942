// Stand-in for the Unity engine (not the engine itself): objects, components and the few built-in
// components that the game's scripts call. A destroyed object compares equal to null, as in Unity.
// There is no hierarchy: a transform's local position and angles are its world ones.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		internal virtual bool alive { get { return true; } }

		/// <summary>
		/// The destroy is queued and happens at the end of the stub's frame, after OnGUI; Unity
		/// destroys after the current Update loop, before rendering.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Engine.RequestDestroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			Engine.RequestDestroy(obj, t);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Copy(original, position, rotation);
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || !a.alive;
			bool bNull = b is null || !b.alive;
			return aNull || bNull ? aNull == bNull : ReferenceEquals(a, b);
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

		public override string ToString()
		{
			return name;
		}
	}

	public sealed class GameObject : Object
	{
		/// <summary>
		/// Any string is accepted as a tag here, unlike Unity, which throws when a tag not defined
		/// in the project is assigned or searched for.
		/// </summary>
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		internal bool inScene = true;

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = (Transform)Attach(new Transform());
			Engine.scene.Add(this);
			foreach (Type type in components)
			{
				AddComponent(type);
			}
		}

		internal override bool alive { get { return !destroyed; } }

		public Transform transform { get; internal set; }

		public GameObject gameObject { get { return this; } }

		public static GameObject Find(string name)
		{
			return Engine.scene.FirstOrDefault(o => o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.scene.FirstOrDefault(o => o.tag == tag);
		}

		public T GetComponent<T>()
		{
			return GetComponents<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			if (type == typeof(RectTransform))
			{
				// A RectTransform takes the place of the plain Transform, as in Unity.
				RectTransform rect = new RectTransform();
				rect.position = transform.position;
				rect.rotation = transform.rotation;
				components.Remove(transform);
				transform = rect;
				return Attach(rect);
			}
			Component component = Attach((Component)Activator.CreateInstance(type));
			Engine.Added(component);
			return component;
		}

		internal Component Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>
		/// With no receiver this does nothing, unlike Unity, whose default SendMessage logs an
		/// error when no script has the method.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
			{
				behaviour.Call(methodName, value);
			}
		}
	}

	public class Component : Object
	{
		internal bool removed;

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		internal override bool alive { get { return !removed && gameObject.alive; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		// Transforms have no parents here, so the search ends at this object.
		public T GetComponentInParent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal Component CopyFor(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		// Calls a message method (Awake, Update, OnCollisionEnter...) if this script has one. Like
		// the engine, an exception in a script is logged and the frame goes on.
		internal void Call(string message, object value = null)
		{
			MethodInfo method;
			if (!messages.TryGetValue((GetType(), message), out method))
			{
				method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				messages[(GetType(), message)] = method;
			}
			if (method == null)
			{
				return;
			}
			try
			{
				method.Invoke(this, method.GetParameters().Length == 1 ? new[] { value } : null);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException.GetType().Name + " in " + GetType().Name + "." + message + ": " + e.InnerException.Message);
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 localPosition
		{
			get { return position; }
			set { position = value; }
		}

		public Vector3 localEulerAngles
		{
			get { return eulerAngles; }
			set { eulerAngles = value; }
		}

		public Vector3 right { get { return rotation * Vector3.rightAxis; } }
		public Vector3 forward { get { return rotation * Vector3.forwardAxis; } }

		public void Translate(float x, float y, float z)
		{
			position += rotation * new Vector3(x, y, z);
		}

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 direction = worldPosition - position;
			if (direction.magnitude > 0f)
			{
				rotation = Quaternion.LookRotation(direction);
			}
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;

		// Centred on the pivot, as with Unity's default pivot of (0.5, 0.5).
		public Rect rect
		{
			get { return new Rect(-sizeDelta.x / 2f, -sizeDelta.y / 2f, sizeDelta.x, sizeDelta.y); }
		}
	}

	public class Rigidbody : Component
	{
		/// <summary>
		/// Only velocity moves a body here, by velocity times deltaTime each frame; Unity's default
		/// Rigidbody also falls under gravity and collides.
		/// </summary>
		public Vector3 velocity;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			bool value;
			return bools.TryGetValue(name, out value) && value;
		}

		public override string ToString()
		{
			return string.Join(" ", bools.Select(b => b.Key + "=" + b.Value));
		}
	}

	public class Animation : Behaviour
	{
		string playing;

		/// <summary>
		/// This always returns true and records the name, unlike Unity, which returns false when
		/// there is no clip with that name.
		/// </summary>
		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}

		public bool IsPlaying(string name)
		{
			return playing == name;
		}

		public override string ToString()
		{
			return "playing " + (playing ?? "nothing");
		}
	}

	public class LineRenderer : Behaviour
	{
	}

	public class Collision
	{
		public Collision(GameObject gameObject)
		{
			this.gameObject = gameObject;
		}

		public GameObject gameObject { get; private set; }
	}

	public class AudioClip : Object
	{
	}
}
