// Stand-in for the Unity engine's static services: Time, Screen, Application, Input, Debug, GUI and
// Resources. Their values are plain fields that the host sets; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
		public static float unscaledDeltaTime = 1f / 60f;
	}

	public static class Screen
	{
		public static int width = 720;
		public static int height = 1280;
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string persistentDataPath = ".";

		// The scene is swapped at the end of the frame; objects kept by DontDestroyOnLoad stay.
		public static void LoadLevel(string name) { Engine.LoadLevel(name); }
		public static AsyncOperation LoadLevelAdditiveAsync(string name) { return Engine.LoadLevelAdditive(name); }
		public static void Quit() { Debug.Log("application quit"); Engine.quit = true; }
	}

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		public static bool multiTouchEnabled = true;
		public static Vector3 mousePosition;
		public static Touch touch;
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Touch GetTouch(int index) { return touch; }
		public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0; }
	}

	public static class Debug
	{
		public static Action<string> output = Console.WriteLine;
		public static void Log(object message) { output(message.ToString()); }
		public static void LogError(object message) { output("error: " + message); }
	}

	public static class GUI
	{
		// True once for the label that the host pressed.
		public static bool Button(Rect position, string text)
		{
			Engine.labels.Add(text);
			return Engine.pressedLabel == text;
		}
		public static void Label(Rect position, string text) { Engine.labels.Add(text); }
	}

	public static class Resources
	{
		public static Object Load(string path, Type systemTypeInstance)
		{
			return new GameObject(path, false) { prefabPath = path };
		}
	}
}
