using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty engine with the example's scenes, and drives it as the start does.
public abstract class Host
{
	protected Host()
	{
		Engine.Reset();
		Engine.SceneLoader = Scenes.Build;
	}

	protected static void Load(int level)
	{
		Program.Execute("level " + level);
	}

	protected static void Wait(float seconds)
	{
		Program.Execute(string.Format(System.Globalization.CultureInfo.InvariantCulture, "wait {0}", seconds));
	}

	protected static bool IsDrawn(string text)
	{
		return Engine.Drawn.Any(c => c.text == text);
	}

	// Taps the centre of the button drawn last frame with this text.
	protected static void TapButton(string text)
	{
		Rect r = Engine.Drawn.Single(c => c.kind == "Button" && c.text == text).rect;
		Engine.Tap(r.x + r.width / 2, r.y + r.height / 2);
		Engine.Frame(Program.Step);
	}

	protected static T Find<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}
}
