// Stand-in for the Unity engine (not the engine itself): time, application, input, screen, log
// and immediate-mode GUI, as far as the game's scripts call them. The host side is Engine.
using System;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// Takes effect at the end of the frame.
		public static void LoadLevel(int index)
		{
			Engine.pendingLoad = index;
		}

		public static void Quit()
		{
			Engine.QuitRequested = true;
		}

		public static void OpenURL(string url)
		{
			Engine.LastUrl = url;
			Console.WriteLine("Open URL: \"" + url + "\"");
		}
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.keys.Contains(key);
		}
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 800;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class GUIStyle
	{
	}

	public static class GUI
	{
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Engine.Draw("Button", position, text);
		}

		public static void Box(Rect position, string text, GUIStyle style)
		{
			Engine.Draw("Box", position, text);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Engine.Draw("Label", position, text);
		}
	}
}

namespace UnityEngine.UI
{
	// The scripts import this namespace but call nothing in it.
	internal class Namespace
	{
	}
}
