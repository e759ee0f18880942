// The start: plays the host's part. It loads the scenes made in Scenes, runs frames at 30 a second
// and turns the commands typed on standard input into touches, keys, hits and inspector edits.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Seconds per frame. The wait command turns seconds into frames by rounding seconds / Step, so
	/// "wait 1" runs 30 frames, "wait 0.5" runs 15 and "wait 0.01" runs none.
	/// </summary>
	public const float Step = 1f / 30f;
	static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

	public static void Main()
	{
		Engine.SceneLoader = Scenes.Build;
		Engine.Load(0);
		Engine.Frame(Step);
		string line;
		// Reads until standard input ends or Execute returns false, either for the quit command or
		// because the game asked to quit.
		while ((line = Console.ReadLine()) != null && Execute(line))
		{
		}
	}

	// Runs one command; false once the program should end.
	public static bool Execute(string line)
	{
		// Splits on whitespace but keeps a double-quoted run as one word with its quotes trimmed,
		// so move "Enemy 1" 5 5 gives four words, the second being Enemy 1.
		string[] words = Regex.Matches(line, "\"[^\"]*\"|\\S+").Select(m => m.Value.Trim('"')).ToArray();
		if (words.Length == 0)
		{
			return true;
		}
		try
		{
			// Only the exception types listed in the filter are printed with a "? " prefix, and
			// then the loop goes on; any other type leaves Main. A missing argument shows up as
			// IndexOutOfRangeException from w[n].
			if (!Run(words))
			{
				return false;
			}
		}
		catch (Exception e) when (e is ArgumentException || e is FormatException || e is InvalidCastException || e is IndexOutOfRangeException || e is TargetInvocationException)
		{
			Console.WriteLine("? " + e.Message);
		}
		// Checked after every command, including one that failed, so a quit asked for during any
		// frame ends the loop.
		if (Engine.QuitRequested)
		{
			Console.WriteLine("The game asked to quit.");
			return false;
		}
		return true;
	}

	static bool Run(string[] w)
	{
		switch (w[0])
		{
			case "level":
				int level = int.Parse(w[1]);
				if (level < 0 || level > Scenes.LastLevel)
				{
					throw new ArgumentException("levels are 0 to " + Scenes.LastLevel);
				}
				Engine.Load(level);
				Engine.Frame(Step);
				break;
			case "tap":
				// The touch is in screen coordinates and lasts one frame: the first OnGUI button
				// whose drawn rect holds it takes it, and the frame clears it otherwise.
				Engine.Tap(Number(w[1]), Number(w[2]));
				Engine.Frame(Step);
				break;
			case "key":
				Engine.Press((KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
				Engine.Frame(Step);
				break;
			case "wait":
				for (int i = (int)Math.Round(Number(w[1]) / Step); i > 0 && !Engine.QuitRequested; i--)
				{
					Engine.Frame(Step);
				}
				break;
			case "screen":
				Screen.SetResolution(int.Parse(w[1]), int.Parse(w[2]), true);
				break;
			case "spawn":
				// Runs no frame, so the new scripts get Start on the next command that runs one.
				Scenes.Spawn(w[1], w[2], Number(w[3]), Number(w[4]), w.Skip(5).ToArray());
				break;
			case "move":
				Transform moved = Find(w[1]).transform;
				// The two numbers are world x and z on the floor plane, and the height is kept; an
				// optional fourth word is a yaw in degrees that replaces the whole rotation.
				moved.position = new Vector3(Number(w[2]), moved.position.y, Number(w[3]));
				if (w.Length > 4)
				{
					moved.eulerAngles = new Vector3(0, Number(w[4]), 0);
				}
				break;
			case "hit":
				GameObject target = Find(w[1]);
				// The other side of the collision is a new scene object named and tagged with the
				// given word and placed on the target; it stays in the scene after the message.
				GameObject other = new GameObject(w[2]);
				other.tag = w[2];
				other.transform.position = target.transform.position;
				// Reaches every script on the target that has an OnCollisionEnter method; no frame
				// runs.
				target.SendMessage("OnCollisionEnter", new Collision(other));
				break;
			case "set":
				Set(Part(Find(w[1]), w[2]), w[3], w[4]);
				break;
			case "call":
				Component called = Part(Find(w[1]), w[2]);
				// Looks the method up by name alone, public or not. The words after its name
				// become its arguments in order, each converted with the invariant culture to its
				// parameter's type, and extra words are ignored.
				MethodInfo method = called.GetType().GetMethod(w[3], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (method == null)
				{
					throw new ArgumentException("no method " + w[3]);
				}
				ParameterInfo[] parameters = method.GetParameters();
				// An exception thrown inside the method comes out as TargetInvocationException,
				// which Execute prints.
				method.Invoke(called, parameters.Select((p, i) => Convert.ChangeType(w[4 + i], p.ParameterType, Invariant)).ToArray());
				Engine.Frame(Step);
				break;
			case "show":
				Show(w.Length > 1 ? w[1] : null);
				break;
			case "gui":
				foreach (Engine.Control c in Engine.Drawn)
				{
					// Lists the controls drawn by the last frame's OnGUI, with rects already
					// mapped through GUI.matrix to screen space; newlines are escaped so each
					// control stays on one line.
					Console.WriteLine(string.Format(Invariant, "{0} \"{1}\" {2:0.##},{3:0.##} {4:0.##}x{5:0.##}", c.kind, c.text.Replace("\n", "\\n"), c.rect.x, c.rect.y, c.rect.width, c.rect.height));
				}
				break;
			case "list":
				foreach (GameObject o in Engine.Objects)
				{
					Console.WriteLine(o.name + " [" + o.tag + "] " + o.transform.position);
				}
				break;
			case "quit":
				return false;
			default:
				throw new ArgumentException("commands: level, tap, key, wait, screen, spawn, move, hit, set, call, show, gui, list, quit");
		}
		return true;
	}

	static float Number(string word)
	{
		// The invariant culture makes "0.5" parse the same whatever the machine's locale.
		return float.Parse(word, Invariant);
	}

	static GameObject Find(string name)
	{
		// When several objects share a name, the first one in the scene list is used.
		GameObject found = GameObject.Find(name);
		if (found == null)
		{
			throw new ArgumentException("no object " + name);
		}
		return found;
	}

	static Component Part(GameObject owner, string type)
	{
		// Matches only the concrete class's short name, so "Behaviour" finds nothing on a script
		// derived from it; with two components of one type, the first is used.
		Component part = owner.GetComponents<Component>().FirstOrDefault(c => c.GetType().Name == type);
		if (part == null)
		{
			throw new ArgumentException(owner.name + " has no " + type);
		}
		return part;
	}

	// The inspector: a public field, static or not, or a property such as enabled.
	static void Set(Component part, string name, string text)
	{
		// A field wins over a property of the same name. Enums convert with Enum.Parse and other
		// types with Convert.ChangeType, so set Player Health enabled false works, but a struct
		// such as Rect cannot be set.
		FieldInfo field = part.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
		PropertyInfo property = part.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
		Type type = field != null ? field.FieldType : property != null ? property.PropertyType : null;
		if (type == null)
		{
			throw new ArgumentException(part.GetType().Name + " has no field " + name);
		}
		object value = type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, Invariant);
		if (field != null)
		{
			field.SetValue(part, value);
		}
		else
		{
			property.SetValue(part, value);
		}
	}

	static void Show(string name)
	{
		if (name == null)
		{
			Console.WriteLine(string.Format(Invariant, "level {0}, time scale {1}, quit {2}", Application.loadedLevel, Time.timeScale, Engine.QuitRequested ? "asked" : "not asked"));
			return;
		}
		GameObject shown = Find(name);
		Console.WriteLine(shown.name + " [" + shown.tag + "] at " + shown.transform.position + " facing " + shown.transform.eulerAngles);
		foreach (Component part in shown.GetComponents<Component>())
		{
			Type type = part.GetType();
			if (type == typeof(Transform))
			{
				continue;
			}
			// DeclaredOnly leaves out inherited fields. A component with no fields of its own
			// prints its ToString instead, such as an Animator's list of bools.
			FieldInfo[] fields = type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly);
			string text = fields.Length > 0 ? string.Join(" ", fields.Select(f => f.Name + "=" + Text(f.GetValue(part)))) : part.ToString();
			// Object.ToString gives the object's name, so a component with nothing else to show
			// prints an empty text rather than repeating the name.
			text = text == part.name ? "" : text;
			Behaviour behaviour = part as Behaviour;
			Console.WriteLine("  " + type.Name + (behaviour != null && !behaviour.enabled ? " (off)" : "") + ": " + text);
		}
	}

	static string Text(object value)
	{
		UnityEngine.Object unityObject = value as UnityEngine.Object;
		// The runtime type check still matches a destroyed object, and the overloaded == then
		// reports it as none.
		if (value is UnityEngine.Object)
		{
			return unityObject == null ? "none" : unityObject.name;
		}
		if (value is Array)
		{
			// Arrays show only their length, such as [3].
			return "[" + ((Array)value).Length + "]";
		}
		return value == null ? "none" : Convert.ToString(value, Invariant);
	}
}
