/*
 * Controls one level's session and its panels. Start freezes time, hides the end panels and writes
 * the mission text for the stored level. Update counts Enemy-tagged objects every frame and
 * schedules UnlockLevelChange, which on zero enemies unlocks the next level and then shows the
 * completion panel. Pause, game over and completion hide the HUD, disable the action camera and
 * stop time, while restart and next level reload the scene after a loading delay. PlayerPrefs
 * carry shared values to other scripts: guishow (1 enables mobile input), level, levelunlockN and
 * sound.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
	public GameObject Pausepnl, lvelcmpltepnl, gameoverpnl;
	public GameObject GameStartingBtn;
	public GameObject BloodImsge, LoadingPanelImage;
	public GameObject LevelCompletedPnl;
	public GameObject gunInfoImage;

	public AS_ActionCamera camScript;
	public float GameTime;
	public GameObject[] enemies;
	public Text LevelNumber;
	public Text gunInfo;
	public Text helptext;
	public bool gameover;
	public bool paused;
	private float time;
	public GameObject gameplay;
	public GameObject begain;
	public GameObject player;
	public GameObject camera;
	public GameObject LevelMangerObj;
	public GameObject PauseBtn,RadarMap;

	private int levelNumber;
	private int ZombiesToKill;
	public Text ZombiValue;
	/// <summary>
	/// Static, so it survives the scene reloads; NextLevelLoaded adds 1 per level, and Start shows
	/// a gun note only when it equals the level, e.g. starting at 1 on level 1, two next-level
	/// loads make it 3 on level 3.
	/// </summary>
	private static int gunInfoShow = 1;
	
	 public AdmobMIRETRA_Interstitial AdmobInter;
	/// <summary>
	/// The start value 2 keeps the resume block in Update off; any value at or below 1 turns it on.
	/// </summary>
	private float resumeTimer = 2f;
	/// <summary>
	/// Stays 1 until game over or completion shows an interstitial, then 2, so those two paths show
	/// at most one per scene load.
	/// </summary>
	private int interstitialState = 1;


	void Start () {

PlayerPrefs.SetInt("guishow",1);

		
		resumeTimer = 2f;
		LoadingPanelImage.SetActive(false);
		// The kill counter is static, so it is zeroed here or the previous level's count would
		// carry over after a reload.
		DamageManager.Kill = 0;
		PlayerPrefs.SetString("ShakeCamera","NotShakeCamera");
		PauseBtn.SetActive(true);
		RadarMap.SetActive(true);

		// Time stays frozen until another call sets timeScale to 1, such as resume or the resume
		// block in Update.
		Time.timeScale = 0f;
		camScript =  GameObject.Find("AS_ActionCamera").GetComponent<AS_ActionCamera>();
		camScript.enabled = false;
		gameover = false;
		paused = false;
		StartingGame ();

		// Level N needs 2N+2 kills, e.g. level 5 needs 12. The text here must match ZombiesToKill in
		// Update.
		if (PlayerPrefs.GetInt("level") == 1)
		{
			helptext.text = "Kill '4' Zombies to complete Mission, Before they kill You";
		}

		if (PlayerPrefs.GetInt("level") == 2)
		{
			helptext.text = "Kill '6' Zombies to complete Mission, Before they kill You";		}

		if (PlayerPrefs.GetInt("level") == 3)
		{
			helptext.text = "Kill '8' Zombies to complete Mission, Before they kill You";

			if (gunInfoShow == 3)
			{
				gunInfoImage.SetActive(true);
				gunInfo.text = "M16 Gun is Unlocked";
			}
		}
			if (PlayerPrefs.GetInt("level") == 4)
			{
				helptext.text = "Kill '10' Zombies to complete Mission, Before they kill You";
			}

			if (PlayerPrefs.GetInt("level") == 5)
			{
				helptext.text = "Kill '12' Zombies to complete Mission, Before they kill You";
			}
			if (PlayerPrefs.GetInt("level") == 6)
			{
				helptext.text = "Kill '14' Zombies to complete Mission, Before they kill You";

				if (gunInfoShow == 6)
				{
					gunInfoImage.SetActive(true);
					gunInfo.text = "HK-MP5 Gun is Unlocked";
				}
			}
			if (PlayerPrefs.GetInt("level") == 7)
			{
				helptext.text = "Kill '16' Zombies to complete Mission, Before they kill You";
			}
				if (PlayerPrefs.GetInt("level") == 8)
				{
					helptext.text = "Kill '18' Zombies to complete Mission, Before they kill You";
				}
				if (PlayerPrefs.GetInt("level") == 9)
				{
					helptext.text = "Kill '20' Zombies to complete Mission, Before they kill You";

					if (gunInfoShow == 9)
					{
						gunInfoImage.SetActive(true);
						gunInfo.text = "MKH-11 Gun is Unlocked";
					}
				}
				if (PlayerPrefs.GetInt("level") == 10)
				{
					helptext.text = "Kill '22' Zombies to complete Mission, Before they kill You";

				}

		// When this object is absent AdmobInter stays unset, and every ad call below is skipped by
		// its null check.
		if (GameObject.Find("AdmobMIRETRAInterstitialObject") != null)
		{
			AdmobInter = GameObject.Find ("AdmobMIRETRAInterstitialObject").GetComponent<AdmobMIRETRA_Interstitial>();
		}

		
	}
	
	void StartingGame()
	{
PlayerPrefs.SetInt("guishow",1);
		Pausepnl.SetActive(false);
		lvelcmpltepnl.SetActive(false);
		gameoverpnl.SetActive(false);
		BloodImsge.SetActive(true);
		// Volume is only raised here; with sound not 1 the listener volume keeps whatever value it
		// had.
		if( PlayerPrefs.GetInt( "sound" )== 1 )
		{
			
			AudioListener.volume = 1f;
		}
		
	}
	
	void Update () {
	
		levelNumber = PlayerPrefs.GetInt ("level");
		LevelNumber.text = "Level:" + levelNumber.ToString();
		
		// Completion depends on this array becoming empty, not on the Kill count shown in the
		// text.
		enemies = GameObject.FindGameObjectsWithTag("Enemy");

		// Each frame queues another check 0.05 s of scaled time later, so while timeScale is 0 the
		// queued checks wait.
		Invoke("UnlockLevelChange",0.05f);

		// Levels outside 1 to 10 keep the previous ZombiesToKill, which is 0 before any match.
		if (PlayerPrefs.GetInt("level") == 1)
		{
			ZombiesToKill = 4;
		}
		 if (PlayerPrefs.GetInt("level") == 2)
		{
			ZombiesToKill = 6;
		} if (PlayerPrefs.GetInt("level") == 3)
		{
			ZombiesToKill = 8;
		} if (PlayerPrefs.GetInt("level") == 4)
		{
			ZombiesToKill = 10;
		} if (PlayerPrefs.GetInt("level") == 5)
		{
			ZombiesToKill = 12;
		} if (PlayerPrefs.GetInt("level") == 6)
		{
			ZombiesToKill = 14;
		} if (PlayerPrefs.GetInt("level") == 7)
		{
			ZombiesToKill = 16;
		} if (PlayerPrefs.GetInt("level") == 8)
		{
			ZombiesToKill = 18;
		}if (PlayerPrefs.GetInt("level") == 9)
		{
			ZombiesToKill = 20;
		} if (PlayerPrefs.GetInt("level") == 10)
		{
			ZombiesToKill = 22;
		}
		// For example, 3 kills on level 2 shows "Zombie: 3 / 6".
		ZombiValue.text = "Zombie: "+DamageManager.Kill.ToString()+" / "+ZombiesToKill.ToString();
		
		// Only ReplyGameLevel and NextLevelLoaded set resumeTimer to 1. From then on this forces
		// normal speed and muted audio every frame, and drops the completion checks still pending.
		if (resumeTimer <= 1f)
		{
			resumeTimer -= Time.deltaTime;
			CancelInvoke();

			Time.timeScale = 1f;
			AudioListener.volume = 0f;
		}
			
	}


	void UnlockLevelChange()
	{
		  // Level N sets levelunlockN+1, e.g. level 4 sets levelunlock5; level 10 unlocks nothing
		  // but still ends through gamefinshdone. GunSlection reads levelunlock3, 6 and 9.
		  if(enemies.Length == 0)
		{
PlayerPrefs.SetInt("guishow",2);
			  if (PlayerPrefs.GetInt("level") == 1)
			{
				PlayerPrefs.SetInt("levelunlock2",1);
			}
			else if (PlayerPrefs.GetInt("level") == 2)
			{
				PlayerPrefs.SetInt("levelunlock3",1);
			}
			else if (PlayerPrefs.GetInt("level") == 3)
			{
				PlayerPrefs.SetInt("levelunlock4",1);
			}
			else if (PlayerPrefs.GetInt("level") == 4)
			{
				PlayerPrefs.SetInt("levelunlock5",1);
			}
			else if (PlayerPrefs.GetInt("level") == 5)
			{
				PlayerPrefs.SetInt("levelunlock6",1);
			}
			else if (PlayerPrefs.GetInt("level") == 6)
			{
				PlayerPrefs.SetInt("levelunlock7",1);
			}
			else if (PlayerPrefs.GetInt("level") == 7)
			{
				PlayerPrefs.SetInt("levelunlock8",1);
			}
			else if (PlayerPrefs.GetInt("level") == 8)
			{
				PlayerPrefs.SetInt("levelunlock9",1);
			}
			else if (PlayerPrefs.GetInt("level") == 9)
			{
				PlayerPrefs.SetInt("levelunlock10",1);
			}
			// Checks keep repeating while enemies stays empty, so gamefinshdone can be queued more
			// than once before time stops; interstitialState keeps the ad to one.
			Invoke("gamefinshdone",1.05f);
		}
		
	}

	public void pause()
	{
			RadarMap.SetActive(false);
		PauseBtn.SetActive(false);
PlayerPrefs.SetInt("guishow",2);
        Time.timeScale = 0f;
		
		camScript.enabled = false;
		Pausepnl.SetActive(true);
		BloodImsge.SetActive(false);
		// This path neither checks nor changes interstitialState.
		if (PlayerPrefs.GetInt("sound") == 1)
		{
			AudioListener.volume = 0f;

			if ((AdmobInter != null) && AdmobInter.isAdLoaded) 
		{
		 AdmobInter.showInterstitial();
		}
		}
	}

	public void FirstStratingGame()
	{
	   // DontRequireReceiver means the call does nothing, rather than logging an error, when no
	   // StratFirst method exists on that object.
	   LevelMangerObj.SendMessage("StratFirst", SendMessageOptions.DontRequireReceiver);
		GameStartingBtn.SetActive(false);
		camScript.enabled = true;
		
	}

	public void resume()
	{
	   RadarMap.SetActive(true);
		PauseBtn.SetActive(true);
		PlayerPrefs.SetInt("guishow",1);
      Time.timeScale = 1f;
		BloodImsge.SetActive(true);
	  camScript.enabled = true;
	    Pausepnl.SetActive(false);
		if( PlayerPrefs.GetInt( "sound" )== 1 )
		{
			
			AudioListener.volume = 1f;
		}
	}

	void gameovercal()
	{
		PlayerPrefs.SetInt("guishow",2);
	  // Mobile input is hidden at once; the coroutine then swaps to the game-over panel.
	  StartCoroutine(GameOverPanelCall());

	}

	IEnumerator GameOverPanelCall()
	{
		BloodImsge.SetActive(false);
		// WaitForSeconds uses scaled time, so the panel appears only while timeScale is above 0.
		yield return new WaitForSeconds(0.05f);
RadarMap.SetActive(false);
		PauseBtn.SetActive(false);
     camScript.enabled = false;
		gameoverpnl.SetActive(true);
		gameplay.SetActive(false);

		if (PlayerPrefs.GetInt("sound") == 1)
		{
			AudioListener.volume = 0f;
		
		
		
	 		if( interstitialState == 1 && (AdmobInter !=null) && AdmobInter.isAdLoaded) 
			{
		 	  AdmobInter.showInterstitial();
			  interstitialState = 2;
			}
		}
		// Time stops last, after the wait and the ad check have already run.
		Time.timeScale = 0f;
	}

	void gamefinshdone()
	{
		// Levels 1 to 9 show the per-level panel and level 10 shows LevelCompletedPnl; the
		// branches otherwise do the same steps.
		if (PlayerPrefs.GetInt("level") != 10)
		{
			
			RadarMap.SetActive(false);
			PauseBtn.SetActive(false);
            camScript.enabled = false;
			lvelcmpltepnl.SetActive(true);
			BloodImsge.SetActive(false);
			gameplay.SetActive(false);
			PlayerPrefs.SetInt("guishow",2);
			Time.timeScale = 0f;
			if (PlayerPrefs.GetInt("sound") == 1)
			{
				AudioListener.volume = 0f;
			}
			if( interstitialState == 1 && (AdmobInter !=null) && AdmobInter.isAdLoaded) 
			   {
		 	        AdmobInter.showInterstitial();
		 	        interstitialState = 2;
			    }
		}
		else
		{
			RadarMap.SetActive(false);
			PauseBtn.SetActive(false);
			PlayerPrefs.SetInt("guishow",2);
			camScript.enabled = false;
			LevelCompletedPnl.SetActive(true);
			BloodImsge.SetActive(false);
			gameplay.SetActive(false);
			Time.timeScale = 0f;
			if (PlayerPrefs.GetInt("sound") == 1)
			{
				AudioListener.volume = 0f;
			}
			if( interstitialState == 1 && (AdmobInter !=null) && AdmobInter.isAdLoaded) 
			{
		 	  AdmobInter.showInterstitial();
		 	  interstitialState = 2;
			}
		}

	}

	public void Reply()
	{
lvelcmpltepnl.SetActive(false);
		Pausepnl.SetActive(false);
        StartCoroutine(ReplyGameLevel());
	}
	
	IEnumerator ReplyGameLevel()
	{
		// Setting 1 makes Update force timeScale to 1 each frame, so the 2.5 s scaled-time wait
		// can finish even when Reply is pressed on a frozen panel; Update's CancelInvoke also
		// drops pending completion checks.
		resumeTimer = 1;
		
		LoadingPanelImage.SetActive(true);
		AudioListener.volume = 0f;
		yield return new WaitForSeconds(2.5f);
		Resources.UnloadUnusedAssets();
		gameoverpnl.SetActive(false);
		// Application.LoadLevel takes effect at the end of the frame, so the lines below still run
		// on this instance; the reloaded scene then restarts through Start.
		Application.LoadLevel(Application.loadedLevel);
		 camScript.enabled = true;
		Time.timeScale = 1f;
		if( PlayerPrefs.GetInt( "sound" )== 1 )
		{
			
			AudioListener.volume = 1f;
		}

	}
	
	public void mainmenu()
	{
		if( PlayerPrefs.GetInt( "sound" )== 1 )
		{
			
			AudioListener.volume = 1f;
		}
		Resources.UnloadUnusedAssets();
		// timeScale is not changed here before loading the menu.
		Application.LoadLevel("MainMenu");
		
	}
	public void nextbtn()
	{
		StartCoroutine(NextLevelLoaded());
	}
	
	IEnumerator NextLevelLoaded()
	{resumeTimer = 1f;
		gunInfoShow += 1;
		LoadingPanelImage.SetActive(true);
		lvelcmpltepnl.SetActive(false);
		gameoverpnl.SetActive(false);
		yield return new WaitForSeconds(2f);
		Resources.UnloadUnusedAssets();
		
		// The raised level, e.g. 3 to 4, is what the reloaded scene's Start and Update read.
		PlayerPrefs.SetInt("level",PlayerPrefs.GetInt("level")+1);
		Application.LoadLevel(Application.loadedLevel);
		if( PlayerPrefs.GetInt( "sound" )== 1 )
		{
			
			AudioListener.volume = 1f;
		}
		
	}

}
