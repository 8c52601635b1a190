/*
 * Gameplay tests that drive levels by text commands through the base class's Run, with "wait"
 * advancing game time and "shoot", "bite" and "look" acting as the player. Each test checks what
 * follows through scene objects, UI texts, saved values, the time scale and the engine log.
 * Zombies are counted by the "Enemy" tag, so a kill shows as a drop in that count.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests : GameTest
{
	/// <summary>
	/// The name of the clip the zombie's Animation component reports as playing, such as "walk1" or
	/// "attack1".
	/// </summary>
	static string Clip(GameObject zombie) => zombie.GetComponent<Animation>().playing;
	/// <summary>
	/// Distance from the zombie to the object tagged "Guns", which these tests use as the distance
	/// to the player.
	/// </summary>
	static float ToGun(GameObject zombie) => Vector3.Distance(zombie.transform.position, GameObject.FindWithTag("Guns").transform.position);

	[Fact]
	public void Start_FourZombiesWalkAtThePlayer()
	{
		Play(1);
		Run("wait 2");
		// Zip pairs distances by index, so the check relies on Zombies returning the same order in
		// both calls; d.First is the later distance and d.Second the earlier one.
		var before = Zombies.Select(ToGun).ToArray();
		Run("wait 2");
		Assert.Equal(4, Zombies.Length);
		Assert.All(Zombies, z => Assert.Equal("walk1", Clip(z)));
		Assert.All(Zombies.Select(ToGun).Zip(before), d => Assert.True(d.First < d.Second));
	}

	[Fact]
	public void LevelStart()
	{
		// Stops short of the start button: the level is loaded but frozen at time scale 0 until
		// FirstStratingGame runs.
		Run("MainMenuManager Levelslect 3", "Guns GamePlayScene", "wait 0.1");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("Level:3", Text("LevelNumber"));
		// Level 3 asks for 8 kills while only 5 zombies are present at its start.
		Assert.Equal("Kill '8' Zombies to complete Mission, Before they kill You", Text("helptext"));
		Assert.Equal("Zombie: 0 / 8", Text("ZombiValue"));
		Assert.Equal(5, Zombies.Length);
		Assert.True(Shown("GameStartingBtn") && !Shown("gunInfoImage") && !Shown("FPSCamera") && !Shown("GamePlayPanel"));
		Run("GameManager FirstStratingGame");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Shown("FPSCamera") && Shown("GamePlayPanel") && !Shown("GameStartingBtn"));
	}

	[Fact]
	public void GunUnlockedInfoAtLevelThreeReachedByNext()
	{
		Play(1);
		KillAll();
		// The 1.2 s wait lets the completion panel appear before nextbtn, and the 5 s wait covers
		// the load of the next level.
		Run("wait 1.2", "GameManager nextbtn", "wait 5", "GameManager FirstStratingGame");
		KillAll();
		Run("wait 1.2", "GameManager nextbtn", "wait 5");
		Assert.Equal("Level:3", Text("LevelNumber"));
		Assert.Equal("M16 Gun is Unlocked", Text("gunInfo"));
	}

	[Fact]
	public void MoreZombiesAsThePlayerLooksAround()
	{
		Play(2);
		// Turning to heading 125 keeps the count at 4, but after one kill and 0.1 s the count is
		// back to 4, so a replacement appears while the player faces that way.
		Run("look 125", "wait 0.1");
		Assert.Equal(4, Zombies.Length);
		KillOne();
		Run("wait 0.1");
		Assert.Equal(4, Zombies.Length);
		Run("look 260", "wait 0.1");
		Assert.Equal(4, Zombies.Length);
		KillOne();
		Run("wait 0.1");
		Assert.Equal(4, Zombies.Length);
		KillOne();
		// Revisiting both headings after the third kill adds nobody, so each heading brings its
		// extra zombies only once.
		Run("look 125", "wait 0.1", "look 260", "wait 0.1");
		Assert.Equal(3, Zombies.Length);
	}

	static void KillOne()
	{
		// Shoots until the count drops below its starting value, so exactly one kill is made
		// whatever the number of shots.
		int left = Zombies.Length;
		while (Zombies.Length == left) Run("shoot");
	}

	[Fact]
	public void ZombiesHuntAndTheCameraShakes()
	{
		Play(1);
		var camera = GameObject.Find("FPSCamera").transform;
		// Steps 20 ms at a time, at most 1000 steps (20 s), until any zombie plays "attack1"; the
		// camera must stay at its local origin until then.
		for (int i = 0; i < 1000 && !Zombies.Any(z => Clip(z) == "attack1"); i++)
		{
			Assert.Equal(0, camera.localPosition.magnitude);
			Run("wait 0.02");
		}
		// The attack starts only once a zombie is within 0.95 of the gun.
		Assert.True(ToGun(Zombies.First(z => Clip(z) == "attack1")) <= 0.95f);
		Run("wait 0.02");
		Assert.NotEqual(0, camera.localPosition.magnitude);
		Run("wait 0.5");
		Assert.Equal(0, camera.localPosition.magnitude);
	}

	[Fact]
	public void Shooting()
	{
		Play(1);
		var zombie = Zombies[0];
		var leg = zombie.transform.Find("Leg").GetComponent<BulletHitLeg>();
		// Three leg hits kill: the first leaves the zombie alive and the kill count at 0, and two
		// more destroy it.
		leg.OnHit(new RaycastHit(), null);
		Run("wait 0.02");
		Assert.True(zombie);
		Assert.Equal(0, DamageManager.Kill);
		leg.OnHit(new RaycastHit(), null);
		leg.OnHit(new RaycastHit(), null);
		Run("wait 0.02");
		Assert.False(zombie);
		Assert.Equal(1, DamageManager.Kill);
		Assert.Equal(3, Zombies.Length);
		// Level 1's target is 4, so one kill reads "1 / 4".
		Assert.Equal("Zombie: 1 / 4", Text("ZombiValue"));
	}

	[Fact]
	public void HurtAndGameOver()
	{
		Play(1);
		var health = GameObject.FindWithTag("PlayerHealth").GetComponent<Slider>();
		var red = GameObject.FindWithTag("RedImage").GetComponent<Image>();
		// One bite takes health to 60.
		Run("bite");
		Assert.Equal(60, health.value);
		// Sends the trigger to the camera's parent, the player object, with a zombie's hand
		// collider; this turns the red overlay on.
		GameObject.Find("FPSCamera").transform.parent.gameObject.SendMessage("OnTriggerEnter", Zombies[0].transform.Find("Hand").GetComponent<Collider>());
		Assert.True(red.enabled);
		Run("wait 0.28");
		// The overlay stays on for at least 0.28 s and is off by 0.32 s.
		Assert.True(red.enabled);
		Run("wait 0.04");
		Assert.False(red.enabled);
		Run("bite");
		Assert.False(Shown("gameoverpnl"));
		Run("wait 0.06");
		Assert.True(Shown("gameoverpnl"));
		Assert.Equal(0, Time.timeScale);
	}

	// Level 2 looked at from heading 0 brings no extra zombies: clearing its first four clears it.
	[Fact]
	public void LevelCleared()
	{
		Play(2);
		KillAll();
		Run("wait 0.1");
		// The next level is unlocked at once, but the counter reads 4 / 6 because only four of six
		// were needed to clear it.
		Assert.Equal(1, PlayerPrefs.GetInt("levelunlock3"));
		Assert.Equal("Zombie: 4 / 6", Text("ZombiValue"));
		Assert.False(Shown("lvelcmpltepnl"));
		Run("wait 1", "wait 1");
		Assert.True(Shown("lvelcmpltepnl"));
		Assert.Equal(0, Time.timeScale);
		// Exactly one log entry may equal this interstitial line.
		Assert.Single(Engine.Log, "Interstitial shown (AdmobMIRETRA)");
	}

	[Fact]
	public void LevelTenShowsTheFinalPanel()
	{
		Play(10);
		KillAll();
		Run("wait 1.2");
		Assert.True(Shown("LevelCompletedPnl") && !Shown("lvelcmpltepnl"));
		Assert.Equal(0, Time.timeScale);
		// PlayerPrefs.GetInt returns 0 for an unset key, so level 10 writes no unlock for an
		// eleventh level.
		Assert.Equal(0, PlayerPrefs.GetInt("levelunlock11"));
	}

	[Fact]
	public void Pause()
	{
		// Sound on before play, so the volume starts at 1 and resume restores it.
		PlayerPrefs.SetInt("sound", 1);
		Play(1);
		Run("GameManager pause");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("Pausepnl"));
		Assert.Equal(0, AudioListener.volume);
		Run("GameManager resume");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("Pausepnl"));
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void AfterALevel()
	{
		Play(1);
		KillAll();
		// Reply shows the loading panel at normal time scale; 0.2 s later the start button returns
		// with the counter reset.
		Run("wait 1.2", "GameManager Reply", "wait 2.4");
		Assert.True(Shown("LoadingPanelImage") && !Shown("lvelcmpltepnl"));
		Assert.Equal(1, Time.timeScale);
		Run("wait 0.2");
		Assert.True(Shown("GameStartingBtn") && !Shown("LoadingPanelImage"));
		Assert.Equal("Zombie: 0 / 4", Text("ZombiValue"));
		Run("GameManager FirstStratingGame");
		KillAll();
		Run("wait 1.2", "GameManager nextbtn", "wait 2.2");
		Assert.Equal("Level:2", Text("LevelNumber"));
		Run("GameManager mainmenu", "wait 0.02", "MainMenuManager buttnAction play");
		Assert.True(Shown("LevelBtn2") && !Shown("LevelLock2") && Shown("LevelLock3"));
	}

	[Theory]
	[InlineData(RuntimePlatform.Android, false)]
	[InlineData(RuntimePlatform.LinuxPlayer, true)]
	public void InputChoice(RuntimePlatform platform, bool desktopInput)
	{
		// Only the desktop controller depends on the platform; the mobile one is enabled on both
		// and turned off by pause.
		Application.platform = platform;
		Play(1);
		Run("wait 0.02");
		var player = GameObject.Find("FPSCamera").transform.parent.gameObject;
		Assert.Equal(desktopInput, player.GetComponent<FPSInputController>().enabled);
		Assert.True(player.GetComponent<FPSInputControllerMobile>().enabled);
		Run("GameManager pause");
		Assert.False(player.GetComponent<FPSInputControllerMobile>().enabled);
	}
}
