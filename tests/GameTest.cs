using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as a new run does: the engine's state, the saved values and the
// scripts' static fields fresh, then the main menu loaded by the start.
public abstract class GameTest
{
	static readonly (FieldInfo field, object value)[] statics = typeof(GameManager).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToArray();

	protected GameTest()
	{
		foreach (var (field, value) in statics) field.SetValue(null, value);
		Engine.Reset();
		Program.Start();
	}

	protected static void Run(params string[] commands)
	{
		foreach (var command in commands) Program.Command(command);
	}

	protected static bool Shown(string name) => GameObject.Find(name) != null;
	protected static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;
	protected static GameObject[] Zombies => GameObject.FindGameObjectsWithTag("Enemy");

	// From the menu into a level, past its start button.
	protected static void Play(int level) =>
		Run("MainMenuManager Levelslect " + level, "Guns GamePlayScene", "wait 0.1", "GameManager FirstStratingGame");

	protected static void KillAll()
	{
		while (Zombies.Length > 0) Run("shoot");
	}
}
