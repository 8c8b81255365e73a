// Stand-in for the Unity engine, which cannot be had here: time, input, screen, GUI and application.
// The host sets the frame's time and input here and reads what was drawn and asked for.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float unscaledDeltaTime;
		public static float deltaTime { get { return unscaledDeltaTime * timeScale; } }
	}

	public enum KeyCode { Q, E, W, A, S, D, M, Delete }

	public static class Input
	{
		public static Vector3 mousePosition;
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();
		public static HashSet<int> buttons = new HashSet<int>(), buttonsDown = new HashSet<int>();

		public static bool GetKey(KeyCode key) { return keys.Contains(key) || keysDown.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetKeyDown(string name) { return GetKeyDown((KeyCode)Enum.Parse(typeof(KeyCode), name, true)); }
		public static bool GetMouseButton(int button) { return buttons.Contains(button) || buttonsDown.Contains(button); }
		public static bool GetMouseButtonDown(int button) { return buttonsDown.Contains(button); }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static bool showCursor = true;
	}

	public class Event
	{
		public static Event current = new Event();
		public Vector2 mousePosition { get { return new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y); } }
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static int depth;
		public static List<string> labels = new List<string>();
		public static List<(Rect rect, Texture image)> drawn = new List<(Rect, Texture)>();

		public static void DrawTexture(Rect position, Texture image) { drawn.Add((position, image)); }
		public static void Label(Rect position, string text) { labels.Add(text); }

		// true in the frame in which mouse button 0 went down inside it
		public static bool Button(Rect position, Texture image)
		{
			// Unity's GUI.Button reports the click when the button is released over it, not when
			// it goes down.
			return Input.GetMouseButtonDown(0) && position.Contains(Event.current.mousePosition);
		}
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static bool quitRequested;

		/// <summary>
		/// Only records the name; Unity loads that scene.
		/// </summary>
		public static void LoadLevel(string name) { loadedLevelName = name; }
		public static void Quit() { quitRequested = true; }
	}
}
