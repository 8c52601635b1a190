// The start: does Unity's part and no more. It registers the two scenes, loads "MainMenu", runs
// frames and takes a player's button presses and actions as typed commands, one a line.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main(string[] args)
	{
		// Optional first argument: a RuntimePlatform name such as Android; Enum.Parse throws on
		// anything else.
		if (args.Length > 0) Application.platform = Enum.Parse<RuntimePlatform>(args[0]);
		Start();
		Console.WriteLine(Show());
		string line;
		// Stops at end of input or at a line that reads quit once trimmed; every other line runs
		// as one command.
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			Command(line);
			var shown = Show();
			Console.WriteLine("> " + line + "\n" + shown);
			// Show has cleared the log by now, so a quit logged by Application.Quit can only be
			// seen in the shown text.
			if (shown.Contains("Application.Quit")) break;
		}
	}

	public static void Start()
	{
		Scenes.Register();
		Application.LoadLevel("MainMenu");
		Engine.Frame();
	}

	public static void Command(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		// Looked up afresh for each command, since scenes get rebuilt and zombies destroyed;
		// zombie is null whenever camera is.
		var camera = GameObject.Find("FPSCamera");
		var zombie = camera == null ? null : GameObject.FindGameObjectsWithTag("Enemy")
			.OrderBy(z => Vector3.Distance(z.transform.position, camera.transform.position)).FirstOrDefault();
		switch (words[0])
		{
			case "wait":
				// Seconds become frames, rounded: at 0.02 s a frame, wait 1 gives (int)(50 + 0.5)
				// = 50 frames. At time scale 0 the frames still run, but script timers do not
				// advance.
				for (int i = (int)(float.Parse(words[1]) / Engine.FrameTime + 0.5); i > 0; i--) Engine.Frame();
				break;
			case "look" when camera != null:
				Engine.Frame(() => camera.transform.localRotation = Quaternion.Euler(0, float.Parse(words[1]), 0));
				break;
			case "shoot" when zombie != null:
				Engine.Frame(() => zombie.transform.Find("Leg").GetComponent<BulletHitLeg>().OnHit(new RaycastHit(), null));
				break;
			case "bite" when zombie != null:
				var hand = zombie.transform.Find("Hand").GetComponent<Collider>();
				// Camera is set here, because a zombie is only sought when a camera was found.
				var player = camera.transform.parent.gameObject;
				Engine.Frame(() => { player.SendMessage("OnTriggerEnter", hand); player.SendMessage("OnTriggerExit", hand); });
				break;
			case "drag":
				Input.axes["Mouse X"] = float.Parse(words[1]);
				Input.axes["Mouse Y"] = float.Parse(words[2]);
				Engine.Frame(() => Guns().ForEach(gun => gun.SendMessage("OnMouseDrag")));
				// Cleared after the frame, so the drag lasts one frame and later reads give 0.
				Input.axes.Clear();
				break;
			case "escape":
				Input.keyDown = KeyCode.Escape;
				Engine.Frame();
				Input.keyDown = KeyCode.None;
				break;
			// Reached only when a guard above failed: no camera for look, or no zombie for shoot
			// or bite.
			case "look":
			case "shoot":
			case "bite":
				Engine.Log.Add("nothing to " + words[0] + " at: no player or no zombie in play");
				break;
			default:
				var target = GameObject.Find(words[0]);
				// Otherwise the first word is an active object and the second a method to send it.
				// An optional third word is sent as an int when it parses, so X M 3 sends 3 and X
				// M a sends "a".
				if (target == null || words.Length < 2) Engine.Log.Add("no " + words[0] + " shown to press");
				else Engine.Frame(() => target.SendMessage(words[1], words.Length < 3 ? null : int.TryParse(words[2], out var n) ? n : words[2]));
				break;
		}
	}

	// The gun models shown.
	static List<GameObject> Guns() => Enumerable.Range(1, 4).Select(n => GameObject.Find("Gun" + n)).Where(g => g != null).ToList();

	// What a player would see, and what was logged since the last look.
	public static string Show()
	{
		var lines = new List<string> { "scene " + Application.loadedLevelName + ", time scale " + Time.timeScale + ", volume " + AudioListener.volume };
		var shown = new List<string>();
		void Walk(Transform t)
		{
			var go = t.gameObject;
			// An inactive object, or one whose Image is disabled, hides itself and everything
			// below it.
			if (!go.activeSelf || go.GetComponent<Image>() is Image image && !image.enabled) return;
			shown.Add(go.GetComponent<Text>() is Text text ? go.name + " \"" + text.text + "\"" : go.name);
			for (int i = 0; i < t.childCount; i++) Walk(t.GetChild(i));
		}
		var canvas = GameObject.Find("Canvas");
		if (canvas != null) Walk(canvas.transform);
		// Skip(1) drops the Canvas itself, which Walk lists first.
		lines.Add("shown: " + string.Join(", ", shown.Skip(1)));
		foreach (var gun in Guns()) lines.Add("gun model " + gun.name + " turned to " + Format(gun.transform.rotation.eulerAngles));
		var camera = GameObject.Find("FPSCamera");
		var health = GameObject.FindWithTag("PlayerHealth");
		if (camera != null)
		{
			var player = camera.transform.parent.gameObject;
			// Only enabled controllers are named, so this shows which input is switched on.
			var inputs = new Behaviour[] { player.GetComponent<FPSInputController>(), player.GetComponent<FPSInputControllerMobile>() };
			lines.Add("player: heading " + camera.transform.rotation.eulerAngles.y + ", camera at " + Format(camera.transform.localPosition)
				+ (health != null ? ", health " + health.GetComponent<Slider>().value : "")
				+ ", input " + string.Join(" ", inputs.Where(b => b.enabled).Select(b => b.GetType().Name)));
		}
		var gunHeld = GameObject.FindWithTag("Guns");
		foreach (var zombie in GameObject.FindGameObjectsWithTag("Enemy"))
			lines.Add("zombie " + zombie.name + ": " + (gunHeld != null ? Vector3.Distance(zombie.transform.position, gunHeld.transform.position).ToString("0.00") + " from the gun, " : "")
				+ (zombie.GetComponent<Animation>().playing ?? "still"));
		// Repeated log lines collapse in first-seen order: three identical lines give one line
		// ending (x3).
		lines.AddRange(Engine.Log.GroupBy(l => l).Select(g => "log: " + g.Key + (g.Count() > 1 ? " (x" + g.Count() + ")" : "")));
		Engine.Log.Clear();
		return string.Join("\n", lines);
	}

	/// <summary>
	/// At most two decimals, with trailing zeros dropped: 1.50 shows as 1.5.
	/// </summary>
	static string Format(Vector3 v) => "(" + v.x.ToString("0.##") + ", " + v.y.ToString("0.##") + ", " + v.z.ToString("0.##") + ")";
}
