/*
 * Main menu tests from a fresh start: the sound toggle, panel navigation, the level list built
 * from saved unlock keys, gun choice and its lock rules, turning the gun model and loading the
 * gameplay scene. Results are read from shown objects, texts, PlayerPrefs, AudioListener.volume
 * and Engine.Log.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void SoundOnOff()
	{
		// With no saved sound value the menu starts muted with the off icon shown.
		Assert.True(Shown("Soundoff") && !Shown("SoundOn"));
		Assert.Equal(0, AudioListener.volume);
		Run("MainMenuManager buttnAction soundbtn");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.True(Shown("SoundOn") && !Shown("Soundoff"));
		Assert.Equal(1, AudioListener.volume);
		Run("MainMenuManager buttnAction soundbtn");
		Assert.True(Shown("Soundoff") && !Shown("SoundOn"));
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void MenuButtons()
	{
		Run("MainMenuManager buttnAction play");
		Assert.True(Shown("levelslctionpanel") && !Shown("mainmenu"));
		Run("MainMenuManager buttnAction backmain");
		Assert.True(Shown("mainmenu") && !Shown("levelslctionpanel"));
		Run("MainMenuManager buttnAction play", "MainMenuManager Levelslect 1", "MainMenuManager buttnAction backlevel");
		Assert.True(Shown("levelslctionpanel") && !Shown("gunslectionpanel") && !Shown("Guns"));
		// The log must equal this exact sequence, so an extra or missing ad, link or quit entry
		// fails the test.
		Run("MainMenuManager buttnAction morefun", "MainMenuManager buttnAction rateus", "MainMenuManager buttnAction exit", "escape");
		Assert.Equal(new[] {
			"Interstitial shown (AdmobVNTIS)", "Interstitial shown (AdmobVNTIS)",
			"Application.OpenURL https://store.example/developer?id=example-studio",
			"Application.OpenURL https://store.example/apps/details?id=com.example.shooter",
			"Application.Quit", "Application.Quit" }, Engine.Log);
	}

	[Fact]
	public void LevelListFromSavedProgress()
	{
		// Unlock keys are saved before reloading the menu, so the level list is built from them;
		// level 4 stays locked and its button hidden.
		PlayerPrefs.SetInt("levelunlock2", 1);
		PlayerPrefs.SetInt("levelunlock3", 1);
		Application.LoadLevel("MainMenu");
		Run("wait 0.02", "MainMenuManager buttnAction play");
		Assert.True(Shown("LevelBtn2") && Shown("LevelBtn3") && !Shown("LevelBtn4"));
		Assert.True(!Shown("LevelLock2") && !Shown("LevelLock3") && Shown("LevelLock4"));
	}

	[Fact]
	public void LevelChoice()
	{
		Run("MainMenuManager buttnAction play", "MainMenuManager Levelslect 3");
		// Choosing a level stores it under "level" and opens the gun panel on the first, unlocked
		// gun.
		Assert.Equal(3, PlayerPrefs.GetInt("level"));
		Assert.True(Shown("gunslectionpanel") && !Shown("levelslctionpanel"));
		Assert.True(Shown("Gun1") && !Shown("Gun2") && Shown("playbtn") && !Shown("GunLockImage"));
	}

	[Fact]
	public void GunChoice()
	{
		// GunPrevious on the first gun stays on Gun1 rather than wrapping.
		Run("MainMenuManager Levelslect 1", "Guns GunPrevious");
		Assert.True(Shown("Gun1"));
		Run("Guns GunNext");
		Assert.True(Shown("Gun2") && !Shown("Gun1") && Shown("GunLockImage") && Shown("LockPlayBtn") && !Shown("playbtn"));
		Assert.Equal("Complete First '2' Levels to Unlock", Text("GunInfotxt"));
		// The chosen gun index is saved under "Gunslect" even when the gun is locked.
		Assert.Equal(2, PlayerPrefs.GetInt("Gunslect"));
		Run("Guns GunNext");
		Assert.Equal("Complete First '5' Levels to Unlock", Text("GunInfotxt"));
		Run("Guns GunNext", "Guns GunNext");
		Assert.True(Shown("Gun4"));
		Assert.Equal("Complete First '8' Levels to Unlock", Text("GunInfotxt"));
	}

	[Fact]
	public void GunUnlockedOnlyByItsLevels()
	{
		// Saved unlock of level 3 alone is enough for gun 2, which needs two levels, but not for
		// gun 3, which needs five.
		PlayerPrefs.SetInt("levelunlock3", 1);
		Run("MainMenuManager Levelslect 1", "Guns GunNext");
		Assert.True(Shown("playbtn") && !Shown("LockPlayBtn") && !Shown("GunLockImage"));
		Run("Guns GunNext");
		Assert.True(Shown("LockPlayBtn") && !Shown("playbtn"));
	}

	[Fact]
	public void LockedGunPlayButton()
	{
		Run("MainMenuManager Levelslect 1", "Guns GunNext", "Guns ShowLockPanel");
		Assert.True(Shown("LockPanel") && !Shown("HideBtnLockPnl"));
		// The hide button appears between 0.4 s and 0.5 s after the lock panel opens.
		Run("wait 0.4");
		Assert.False(Shown("HideBtnLockPnl"));
		Run("wait 0.1");
		Assert.True(Shown("HideBtnLockPnl"));
		Run("Guns HideLockPanel");
		// Read through the component's references, since both objects are inactive and Shown
		// cannot find them.
		var guns = GameObject.Find("Guns").GetComponent<GunSlection>();
		Assert.False(guns.LockPanel.activeSelf || guns.HideBtnLockPnl.activeSelf);
	}

	[Fact]
	public void GunModelTurn()
	{
		Run("MainMenuManager Levelslect 1", "drag 1 0");
		// A drag of 1 along x turns Gun1 to a yaw of 340 degrees, checked to two decimal places.
		Assert.Equal(340, GameObject.Find("Gun1").transform.rotation.eulerAngles.y, 2);
	}

	[Fact]
	public void PlayLoadsTheGame()
	{
		Run("MainMenuManager Levelslect 1", "Guns GamePlayScene");
		Assert.True(Shown("LoadingPnl"));
		// Pressing play shows the loading panel and saves FirstTimeRun as 1; one 20 ms step later
		// the level 1 scene is loaded.
		Assert.Equal(1, PlayerPrefs.GetInt("FirstTimeRun"));
		Run("wait 0.02");
		Assert.Equal("GamePlay1", Application.loadedLevelName);
	}
}
