// The game's two scenes, built from the real scripts and wired the way they expect. No art: plain
// objects, named as the scripts look them up.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
	public static void Register()
	{
		// Registration order is build order: MainMenu is index 0 and GamePlay1 index 1 for
		// LoadLevel(int).
		SceneManager.Register("MainMenu", MainMenu);
		SceneManager.Register("GamePlay1", GamePlay1);
	}

	static void MainMenu()
	{
		var canvas = Make("Canvas");
		var menu = Make("MainMenuManager").AddComponent<MainMenuManager>();
		menu.mainmenu = Make("mainmenu", canvas);
		menu.SoundOn = Make("SoundOn", menu.mainmenu);
		menu.Soundoff = Make("Soundoff", menu.mainmenu);
		// Both selection panels start inactive, so their children stay hidden from Find and Show
		// until a script activates the panel.
		menu.levelslctionpanel = Make("levelslctionpanel", canvas, false);
		// Only LevelBtn1 of the ten level buttons starts active; the nine lock images cover levels
		// 2 to 10.
		menu.LevelSlctinButn = Enumerable.Range(1, 10).Select(n => Make("LevelBtn" + n, menu.levelslctionpanel, n == 1)).ToArray();
		menu.LevelSlctinLockButn = Enumerable.Range(2, 9).Select(n => Make("LevelLock" + n, menu.levelslctionpanel)).ToArray();
		menu.gunslectionpanel = Make("gunslectionpanel", canvas, false);

		// The gun holder sits outside Canvas and starts inactive, so its models are found only
		// once something activates it.
		var guns = Make("Guns", null, false).AddComponent<GunSlection>();
		guns.Guns = Enumerable.Range(1, 4).Select(n => Make("Gun" + n, guns.gameObject)).ToArray();
		// RotateGun on each model is what the drag command reaches through OnMouseDrag.
		foreach (var gun in guns.Guns) gun.AddComponent<RotateGun>();
		guns.GunLockImage = Make("GunLockImage", menu.gunslectionpanel, false);
		guns.GunInfotxt = Text("GunInfotxt", guns.GunLockImage);
		// One object is shared by both scripts; the lock panel and its hide button below are
		// shared the same way.
		menu.playbtn = guns.playbtn = Make("playbtn", menu.gunslectionpanel);
		guns.LockPlayBtn = Make("LockPlayBtn", menu.gunslectionpanel, false);
		menu.LockPanel = guns.LockPanel = Make("LockPanel", menu.gunslectionpanel, false);
		menu.HidPanelBtn = guns.HideBtnLockPnl = Make("HideBtnLockPnl", guns.LockPanel, false);
		guns.LoadingPnl = Make("LoadingPnl", canvas, false);
		menu.Guns = guns.gameObject;
		menu.Camera = Make("Camera");
		Make("AdmobVNTISInterstitialObject").AddComponent<AdmobVNTIS_Interstitial>();
	}

	static void GamePlay1()
	{
		var canvas = Make("Canvas");
		var game = Make("GameManager").AddComponent<GameManager>();
		var levels = Make("LevelManger").AddComponent<LevelManger>();
		game.LevelMangerObj = levels.gameObject;
		game.LevelNumber = Text("LevelNumber", canvas);
		game.ZombiValue = Text("ZombiValue", canvas);
		game.GameStartingBtn = Make("GameStartingBtn", canvas);
		game.helptext = Text("helptext", game.GameStartingBtn);
		game.gunInfoImage = Make("gunInfoImage", game.GameStartingBtn, false);
		game.gunInfo = Text("gunInfo", game.gunInfoImage);
		game.gameplay = levels.GamePlayPanel = Make("GamePlayPanel", canvas);
		game.PauseBtn = Make("PauseBtn", game.gameplay);
		game.RadarMap = Make("RadarMap", game.gameplay);
		// AddComponent calls OnEnable at once on an active object, so the RectTransform is already
		// there when MarkerGroup's OnEnable runs.
		game.RadarMap.AddComponent<RectTransform>();
		game.RadarMap.AddComponent<MarkerGroup>();
		game.BloodImsge = Make("BloodImsge", game.gameplay);
		// Scripts and Show find the slider by tag; health starts at 100.
		Make("PlayerHealth", game.gameplay, tag: "PlayerHealth").AddComponent<Slider>().value = 100;
		// The red overlay starts with its Image disabled, which Show counts as hidden.
		Make("RedImage", canvas, tag: "RedImage").AddComponent<Image>().enabled = false;
		game.Pausepnl = Make("Pausepnl", canvas);
		game.lvelcmpltepnl = Make("lvelcmpltepnl", canvas);
		game.gameoverpnl = Make("gameoverpnl", canvas);
		game.LevelCompletedPnl = Make("LevelCompletedPnl", canvas, false);
		game.LoadingPanelImage = Make("LoadingPanelImage", canvas);
		Make("AS_ActionCamera").AddComponent<AS_ActionCamera>();
		Make("AdmobMIRETRAInterstitialObject").AddComponent<AdmobMIRETRA_Interstitial>();

		levels.Camera = Make("Camera");
		// Player and zombies are prefabs taken out of the scene. Find and tag searches miss them
		// until they are copied with Instantiate, whose copies point at their own parts.
		levels.player = Player();
		levels.Dania = new[] { Zombie("Zombie1"), Zombie("Zombie2") };
		// Two player points 100 units apart on x, with ten zombie points around the first and
		// eleven around the second.
		levels.PlayerEnviromentPostion1 = new[] { Point("PlayerPoint1", new Vector3(0, 0, 0)) };
		levels.PlayerEnviromentPostion2 = new[] { Point("PlayerPoint2", new Vector3(100, 0, 0)) };
		levels.DainaEnviromentPostion1 = Ring("ZombiePoint1_", new Vector3(0, 0, 0), 10);
		levels.DainaEnviromentPostion2 = Ring("ZombiePoint2_", new Vector3(100, 0, 0), 11);
	}

	static GameObject Player()
	{
		var player = Make("Player");
		player.AddComponent<PlayerHit>();
		player.AddComponent<InputSlectionDevice>();
		player.AddComponent<FPSInputController>();
		player.AddComponent<FPSInputControllerMobile>();
		// The camera is tagged Player and is the player's child; Program finds the player as its
		// parent.
		var camera = Make("FPSCamera", player, tag: "Player");
		camera.AddComponent<ShakeCamera>();
		Make("Gun", camera, tag: "Guns").transform.localPosition = new Vector3(0, 0, 0.5f);
		return player.AsAsset();
	}

	static GameObject Zombie(string name)
	{
		var zombie = Make(name, tag: "Enemy");
		zombie.AddComponent<Animation>();
		zombie.AddComponent<AttackScript>();
		var damage = zombie.AddComponent<DamageManager>();
		// Wired to this zombie's own DamageManager, so hits on this leg count against this zombie.
		Make("Leg", zombie).AddComponent<BulletHitLeg>().damagemanager = damage;
		// Tagged Enemys, not Enemy, so the hand is never counted as a zombie.
		Make("Hand", zombie, tag: "Enemys").AddComponent<Collider>();
		return zombie.AsAsset();
	}

	static GameObject Point(string name, Vector3 position)
	{
		var point = Make(name);
		point.transform.position = position;
		return point;
	}

	// Spawn points four units around a player point.
	static Transform[] Ring(string name, Vector3 centre, int count) => Enumerable.Range(0, count).Select(i =>
	{
		// Point i sits at angle 2πi/count, 4 units out, with x from the sine and z from the
		// cosine. With count 10, point 1 at 36° lies about (2.35, 0, 3.24) from the centre, and
		// point 0 lies straight along +z.
		double angle = 2 * Math.PI * i / count;
		return Point(name + i, centre + 4 * new Vector3((float)Math.Sin(angle), 0, (float)Math.Cos(angle))).transform;
	}).ToArray();

	static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
	{
		var made = new GameObject(name) { tag = tag };
		// Components are added after Make returns, so AddComponent runs OnEnable at once only on
		// objects left active; inactive ones wait until SetActive(true).
		if (parent != null) made.transform.parent = parent.transform;
		made.SetActive(active);
		return made;
	}

	static Text Text(string name, GameObject parent) => Make(name, parent).AddComponent<Text>();
}
