// Stand-in for the Unity engine (not Unity): time, saved values, input, the application, and the
// plain components and attributes that the scripts name.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		// A fixed frame of unscaled time, times timeScale.
		public static float deltaTime { get; internal set; }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key) => prefs.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static string GetString(string key) => prefs.TryGetValue(key, out var v) && v is string s ? s : "";
		public static void SetString(string key, string value) => prefs[key] = value;
		public static void DeleteAll() => prefs.Clear();
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Application
	{
		// The start sets it from its first argument.
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static int loadedLevel => SceneManager.loaded;
		public static string loadedLevelName => SceneManager.LoadedName;

		// The load happens between this frame and the next.
		public static void LoadLevel(string name) => SceneManager.Load(name);
		public static void LoadLevel(int index) => SceneManager.Load(index);
		public static void Quit() => Debug.Log("Application.Quit");
		public static void OpenURL(string url) => Debug.Log("Application.OpenURL " + url);
	}

	public static class Resources
	{
		public static void UnloadUnusedAssets() { }
	}

	// Fed by the start.
	public static class Input
	{
		public static KeyCode keyDown;
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetKeyDown(KeyCode key) => key == keyDown;
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Log.Add(message + "");
	}

	public class Animation : Behaviour
	{
		// The clip playing.
		public string playing { get; private set; }

		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}
	}

	public class Collider : Component { }
	public class CharacterController : Collider { }
	public class RectTransform : Component { }
	public class Material : Object { }
	public struct RaycastHit { }

	public enum KeyCode { None, Escape }
	public enum RuntimePlatform { LinuxPlayer, WindowsPlayer, OSXPlayer, IPhonePlayer, Android }
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type) { }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
	}

	public class Slider : MonoBehaviour
	{
		public float value;
	}

	public class Image : MonoBehaviour { }
}
