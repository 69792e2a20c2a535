// A plain stand-in for Unity's time, input, application and platform API, not the engine. The host
// sets Input's fields, reads Application.quit and sets Application.platform.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;
		public static float timeScale = 1;
		public static float deltaTime { get { return timeScale / 60; } }
		public static float time { get { return (float)now; } }
	}

	public enum KeyCode { Escape }
	public enum TouchPhase { Began }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Vector3 mousePosition, acceleration;
		/// <summary>Whether the pointer is held; Down is the frame it turns held, Up the frame it is let go.</summary>
		public static bool held;
		static bool wasHeld;
		/// <summary>This frame's touches and keys, cleared after the frame.</summary>
		public static List<Touch> touches = new List<Touch>();
		public static List<KeyCode> keys = new List<KeyCode>();

		public static bool GetMouseButton(int button) { return held; }
		public static bool GetMouseButtonDown(int button) { return held && !wasHeld; }
		public static bool GetMouseButtonUp(int button) { return !held && wasHeld; }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }

		internal static void EndFrame()
		{
			wasHeld = held;
			touches.Clear();
			keys.Clear();
		}
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static int loadedLevel;
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static bool quit;

		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadLevel(int index) { Engine.levelToLoad = index; }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			quit = true;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int>();
		public static void SetInt(string key, int value) { values[key] = value; }
		public static int GetInt(string key) { int value; values.TryGetValue(key, out value); return value; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	/// <summary>The device's Java side is not here: a call logs class and method.</summary>
	public class AndroidJavaObject
	{
		protected string className;
		public AndroidJavaObject(string className) { this.className = className; }
		public void Call(string methodName) { Debug.Log("Java " + className + "." + methodName); }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }

		public T CallStatic<T>(string methodName)
		{
			Call(methodName);
			return (T)(object)new AndroidJavaObject(className);
		}
	}

	public class RequireComponentAttribute : Attribute
	{
		public RequireComponentAttribute(Type requiredComponent) { }
	}

	[AttributeUsage(AttributeTargets.All)]
	public class AddComponentMenuAttribute : Attribute
	{
		public AddComponentMenuAttribute(string menuName) { }
	}
}

namespace UnityEngine.UI { }
namespace UnityEngine.SocialPlatforms { }
