// Stand-in for the Unity engine (not the engine itself): the host side that Unity's player would
// be. It loads scenes that the host builds in code, runs frames (Start, Update, rigidbodies,
// LateUpdate, OnGUI, destroys, level loads), and takes touches and keys for the next frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		public sealed class Control
		{
			public string kind;
			public string text;
			public Rect rect;
		}

		// Builds the objects of level N; set by the host.
		public static Action<int> SceneLoader;

		public static bool QuitRequested { get; internal set; }
		public static string LastUrl { get; internal set; }
		public static IReadOnlyList<Control> Drawn { get { return drawn; } }
		public static IReadOnlyList<GameObject> Objects { get { return scene; } }

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static int? pendingLoad;
		static readonly List<Control> drawn = new List<Control>();
		static readonly Dictionary<Object, float> destroys = new Dictionary<Object, float>();
		static List<Component> loading;
		static Vector2? touch;
		static float clock;

		public static void Reset()
		{
			Clear();
			Application.loadedLevel = 0;
			Time.timeScale = 1f;
			Time.deltaTime = 0f;
			Screen.SetResolution(1280, 800, true);
			keys.Clear();
			touch = null;
			pendingLoad = null;
			drawn.Clear();
			clock = 0f;
			QuitRequested = false;
			LastUrl = null;
		}

		static void Clear()
		{
			foreach (GameObject o in scene)
			{
				o.destroyed = true;
			}
			scene.Clear();
			destroys.Clear();
		}

		// Destroys the scene, builds level N, then wakes what it added: the scene's fields are
		// wired before Awake, as saved fields are.
		public static void Load(int level)
		{
			Clear();
			pendingLoad = null;
			Application.loadedLevel = level;
			loading = new List<Component>();
			if (SceneLoader != null)
			{
				SceneLoader(level);
			}
			List<Component> added = loading;
			loading = null;
			foreach (MonoBehaviour behaviour in added.OfType<MonoBehaviour>())
			{
				behaviour.Call("Awake");
			}
		}

		public static GameObject Prefab(string name)
		{
			GameObject prefab = new GameObject(name);
			scene.Remove(prefab);
			prefab.inScene = false;
			return prefab;
		}

		public static void Tap(float x, float y)
		{
			touch = new Vector2(x, y);
		}

		public static void Press(KeyCode key)
		{
			keys.Add(key);
		}

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			MonoBehaviour[] behaviours = scene.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => Active(b) && !b.started))
			{
				behaviour.started = true;
				behaviour.Call("Start");
			}
			Send(behaviours, "Update");
			foreach (Rigidbody body in scene.SelectMany(o => o.GetComponents<Rigidbody>()).ToArray())
			{
				body.transform.position += body.velocity * Time.deltaTime;
			}
			Send(behaviours, "LateUpdate");
			drawn.Clear();
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (Active(behaviour) && behaviour.started)
				{
					GUI.matrix = Matrix4x4.identity;
					behaviour.Call("OnGUI");
				}
			}
			foreach (KeyValuePair<Object, float> due in destroys.Where(d => d.Value <= clock).ToArray())
			{
				destroys.Remove(due.Key);
				DestroyNow(due.Key);
			}
			if (pendingLoad.HasValue)
			{
				Load(pendingLoad.Value);
			}
			keys.Clear();
			touch = null;
		}

		static bool Active(MonoBehaviour behaviour)
		{
			return behaviour.enabled && behaviour.alive && behaviour.gameObject.inScene;
		}

		static void Send(MonoBehaviour[] behaviours, string message)
		{
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (Active(behaviour) && behaviour.started)
				{
					behaviour.Call(message);
				}
			}
		}

		// A component added to a scene object wakes at once, or after the scene is built.
		internal static void Added(Component component)
		{
			if (loading != null)
			{
				loading.Add(component);
			}
			else if (component.gameObject.inScene && component is MonoBehaviour)
			{
				((MonoBehaviour)component).Call("Awake");
			}
		}

		// The earliest request wins; a destroy with no delay happens at the end of the frame.
		internal static void RequestDestroy(Object obj, float delay)
		{
			if (obj is null)
			{
				return;
			}
			float due;
			if (!destroys.TryGetValue(obj, out due) || clock + delay < due)
			{
				destroys[obj] = clock + delay;
			}
		}

		static void DestroyNow(Object obj)
		{
			GameObject gameObject = obj as GameObject;
			if (gameObject != null)
			{
				gameObject.destroyed = true;
				scene.Remove(gameObject);
			}
			else if (obj is Component)
			{
				Component component = (Component)obj;
				component.removed = true;
				component.gameObject.components.Remove(component);
			}
		}

		// Copies the whole object with its components' field values into the scene, wakes the
		// copy and returns the copy of what it was given.
		internal static Object Copy(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.components.Clear();
			foreach (Component component in source.components)
			{
				Component clone = copy.Attach(component.CopyFor(copy));
				if (clone is Transform)
				{
					copy.transform = (Transform)clone;
				}
				if (clone is MonoBehaviour)
				{
					((MonoBehaviour)clone).started = false;
				}
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component component in copy.components)
			{
				Added(component);
			}
			return original is GameObject ? copy : (Object)copy.components[source.components.IndexOf((Component)original)];
		}

		// Draws a control through GUI.matrix; a button that holds this frame's touch uses it up.
		internal static bool Draw(string kind, Rect position, string text)
		{
			Vector3 a = GUI.matrix.MultiplyPoint(new Vector3(position.x, position.y, 0f));
			Vector3 b = GUI.matrix.MultiplyPoint(new Vector3(position.x + position.width, position.y + position.height, 0f));
			Rect screen = new Rect(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Abs(b.x - a.x), Math.Abs(b.y - a.y));
			drawn.Add(new Control { kind = kind, text = text, rect = screen });
			if (kind == "Button" && touch.HasValue && screen.Contains(touch.Value))
			{
				touch = null;
				return true;
			}
			return false;
		}
	}
}
