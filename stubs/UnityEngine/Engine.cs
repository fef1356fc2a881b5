// Stands in for the Unity engine: its loop, input, screen and services, with only the members the scripts call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	// Not Unity's: the part of the engine's loop that a host drives, frame by frame.
	public static class Engine {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		public static bool quit;
		// This frame's input, cleared after it: a click in GUI coordinates, a touch that begins, a key.
		public static Vector3? click;
		public static bool tap;
		public static KeyCode? key;

		// Destroys the scene's objects and starts the level's time again.
		public static void Load (string level) {
			foreach (var o in scene) {
				o.destroyed = true;
				o.components.ForEach(c => c.destroyed = true);
			}
			scene.Clear();
			Application.loadedLevelName = level;
			Time.levelTime = 0;
		}

		// One frame: Start once for new behaviours, then physics, Update and OnGUI.
		public static void Step (float deltaTime, Action physics = null) {
			Time.deltaTime = deltaTime;
			Time.levelTime += deltaTime;
			Time.realTime += deltaTime;
			var behaviours = Object.FindObjectsOfType<MonoBehaviour>();
			foreach (var b in behaviours)
				if (!b.started) {
					b.started = true;
					Call(b, "Start", null);
				}
			if (physics != null) physics();
			foreach (var b in behaviours) Call(b, "Update", null);
			foreach (var b in behaviours) Call(b, "OnGUI", null);
			click = null;
			tap = false;
			key = null;
		}

		// Found by name, as the engine finds its messages.
		internal static void Call (MonoBehaviour behaviour, string method, object value) {
			var m = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(behaviour, m.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	// Kept in double, as the engine's clock is, so the frames' float times do not drift.
	public static class Time {
		internal static double levelTime, realTime;
		public static float deltaTime;
		public static float timeSinceLevelLoad { get { return (float)levelTime; } }
		public static float realtimeSinceStartup { get { return (float)realTime; } }
	}

	public enum KeyCode { Escape }

	public enum TouchPhase { Began }

	public struct Touch {
		public TouchPhase phase;
	}

	public static class Input {
		public static int touchCount { get { return Engine.tap ? 1 : 0; } }
		public static Touch GetTouch (int index) { return new Touch { phase = TouchPhase.Began }; }
		public static bool GetKeyDown (KeyCode key) { return Engine.key == key; }
	}

	public static class Screen {
		public static int width, height;
	}

	public static class GUI {
		// The art is a blank placeholder, so the button only answers the click.
		public static bool Button (Rect position, Texture image) {
			return Engine.click.HasValue && position.Contains(Engine.click.Value);
		}
	}

	public static class Application {
		public static string loadedLevelName;
		public static void LoadLevel (string name) { loadedLevelName = name; }
		public static void Quit () { Engine.quit = true; }
		// Fetches nothing: the address is only printed.
		public static void OpenURL (string url) { Console.WriteLine("open " + url); }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static void SetInt (string key, int value) { ints[key] = value; }
		public static int GetInt (string key) { int value; ints.TryGetValue(key, out value); return value; }
		public static void Save () {}
	}

	public static class Shader {
		static readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public static void SetGlobalFloat (string propertyName, float value) { floats[propertyName] = value; }
		public static float GetGlobalFloat (string propertyName) { float value; floats.TryGetValue(propertyName, out value); return value; }
	}

	public static class Debug {
		public static void LogError (object message) { Console.Error.WriteLine(message); }
	}
}
