/*
 * Gives every test a fresh start and drives the game scripts frame by frame. The constructor
 * empties the scene, zeroes every static field in the game's assembly and clears input and time.
 * The helpers then build objects, step frames and fake clicks, buttons and keys. Scene, input and
 * game state are all static, so parallel tests are turned off.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a fresh scene, fresh statics and no input, and drives the scripts as the engine would.
public abstract class Play
{
	protected Play()
	{
		Scene.Clear();
		foreach (Type type in typeof(Hud).Assembly.GetTypes())
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		Input.keys.Clear();
		Input.keysDown.Clear();
		Input.buttons.Clear();
		Input.buttonsDown.Clear();
		Input.mousePosition = new Vector3();
		Time.timeScale = 1;
		Time.unscaledDeltaTime = 0.1f;
		Application.loadedLevelName = null;
		Application.quitRequested = false;
	}

	protected static GameObject Make(string tag, float x, float z, params Type[] types)
	{
		GameObject o = new GameObject(tag);
		o.tag = tag;
		o.transform.position = new Vector3(x, 0, z);
		foreach (Type type in types) o.AddComponent(type);
		return o;
	}

	protected static T Get<T>(GameObject o) where T : Component
	{
		return (T)o.GetComponent(typeof(T));
	}

	protected static Hud MakeHud()
	{
		return Get<Hud>(Make("MainCamera", 0, 0, typeof(Hud), typeof(AudioSource)));
	}

	protected static void Run(float seconds)
	{
		// Each frame is one unscaledDeltaTime, 0.1 s after the reset, so Run(2.5f) steps 25
		// frames.
		for (int frames = (int)Math.Round(seconds / Time.unscaledDeltaTime); frames > 0; frames--) Scene.Frame();
	}

	protected static void Click(GameObject o)
	{
		Input.buttonsDown.Add(0);
		o.SendMessage("OnMouseOver");
		Scene.Frame();
	}

	// mouse button 0 goes down on the HUD's button at x, y per cent of the screen
	protected static void Button(int x, int y)
	{
		// Per cent values become pixels one pixel inside the button's corner, with y flipped
		// because mouse rows count up from the bottom.
		Input.mousePosition = new Vector3(Screen.width / 100 * x + 1, Screen.height - Screen.height / 100 * y - 1, 0);
		Input.buttonsDown.Add(0);
		Scene.Frame();
	}

	protected static void Press(KeyCode key)
	{
		Input.keysDown.Add(key);
		Scene.Frame();
	}
}
