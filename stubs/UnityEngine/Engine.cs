// Stand-in for the Unity engine (not Unity): the player loop and the scene loader that the start
// drives, since outside Unity nothing else runs the scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		// A frame's unscaled time, in seconds.
		public const float FrameTime = 0.02f;
		// What was logged: Debug.Log, ads shown, URLs opened, quit, exceptions.
		public static readonly List<string> Log = new List<string>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, double at, int frame)> coroutines = new List<(MonoBehaviour, IEnumerator, double, int)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static double time;
		static int frame;

		// One frame: a pending scene load, Start where due, the player's input, Update, coroutines
		// and invokes, then the objects destroyed in it go.
		public static void Frame(Action input = null)
		{
			frame++;
			Time.deltaTime = FrameTime * Time.timeScale;
			time += Time.deltaTime;
			SceneManager.LoadPending();
			foreach (var behaviour in Behaviours().Where(b => !b.started))
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			if (input != null) Guard(input, "input");
			foreach (var behaviour in Behaviours().Where(b => b.started)) Call(behaviour, "Update");
			foreach (var c in coroutines.ToList())
			{
				if (!c.owner || !c.owner.gameObject.activeInHierarchy) coroutines.Remove(c);
				else if (c.frame < frame && time + 1e-6 >= c.at)
				{
					coroutines.Remove(c);
					Step(c.owner, c.routine);
				}
			}
			destroyQueue.ForEach(o => o.Kill());
			destroyQueue.Clear();
		}

		// Back to a fresh start: no scene, no saved values, time running.
		public static void Reset()
		{
			objects.ToList().ForEach(o => o.Kill());
			destroyQueue.Clear();
			coroutines.Clear();
			Log.Clear();
			SceneManager.Clear();
			PlayerPrefs.DeleteAll();
			Time.timeScale = 1;
			AudioListener.volume = 1;
			Application.platform = RuntimePlatform.LinuxPlayer;
		}

		static List<MonoBehaviour> Behaviours() =>
			objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();

		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			bool more = false;
			Guard(() => more = routine.MoveNext(), owner.GetType().Name + " coroutine");
			if (more) coroutines.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), frame));
		}

		// The invokes pending on a script are its Delayed routines; its own coroutines run on.
		internal static void CancelInvokes(MonoBehaviour owner) =>
			coroutines.RemoveAll(c => c.owner == owner && c.routine.GetType().DeclaringType == typeof(MonoBehaviour));

		// Calls a script's method of that name, private ones too; false when it has none.
		internal static bool Call(Component target, string name, object arg = null)
		{
			var key = (target.GetType(), name);
			if (!methods.TryGetValue(key, out var method))
				methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return false;
			Guard(() => method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { arg }), key.Item1.Name + "." + name);
			return true;
		}

		// An exception in a script is logged and the frame goes on, as in Unity.
		static void Guard(Action action, string where)
		{
			try { action(); }
			catch (Exception e)
			{
				var inner = e is TargetInvocationException t ? t.InnerException : e;
				Log.Add(inner.GetType().Name + ": " + inner.Message + " (" + where + ")");
			}
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		static int pending = -1;
		internal static int loaded;

		// The start registers each scene, in build order, with what builds it.
		public static void Register(string name, Action build) => scenes.Add((name, build));

		internal static string LoadedName => scenes[loaded].name;
		internal static void Load(int index) => pending = index;
		internal static void Load(string name) => pending = scenes.FindIndex(s => s.name == name);

		// Every object of the old scene goes; static fields keep their values.
		internal static void LoadPending()
		{
			if (pending < 0) return;
			Engine.objects.ToList().ForEach(o => o.Kill());
			loaded = pending;
			pending = -1;
			scenes[loaded].build();
		}

		internal static void Clear()
		{
			scenes.Clear();
			pending = -1;
		}
	}
}
