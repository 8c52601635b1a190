/*
 * Drives the main menu. UI buttons pass action strings that switch between the menu,
 * level-selection and gun-selection panels, and the chosen level is saved to PlayerPrefs before
 * the gun panel opens. Start resets the time scale, reveals level buttons whose unlock flags are
 * stored, and looks up an interstitial ad component by object name. Update polls the stored sound
 * flag every frame to set listener volume and swap the on/off icons, so buttnAction only has to
 * flip the flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuManager : MonoBehaviour
{
	public GameObject mainmenu;
	public GameObject levelslctionpanel;
	public GameObject gunslectionpanel;
	public GameObject Camera;
	public GameObject LockPanel;
	public GameObject HidPanelBtn;
	public GameObject[] LevelSlctinButn;
	public GameObject[] LevelSlctinLockButn;
	public GameObject playbtn;
	public GameObject Guns;
	public GameObject SoundOn;
	public GameObject Soundoff;
	public AdmobVNTIS_Interstitial AdmobInter;
	// Use this for initialization
	void Start ()
	{
		// Time scale persists across scene loads, so it is reset to 1 here.
		Time.timeScale = 1;
		Unlocklevel();

		// The ad object is optional. If it is not found, AdmobInter keeps its Inspector value,
		// possibly null, and the back actions then skip the ad.
		if(GameObject.Find ("AdmobVNTISInterstitialObject")!=null)
		{
			AdmobInter = GameObject.Find ("AdmobVNTISInterstitialObject").GetComponent<AdmobVNTIS_Interstitial> ();
		}
	}
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			Application.Quit ();
		}
		// A missing key reads as 0, so audio stays muted until the flag is set to 1. Values other
		// than 0 and 1 leave the volume and icons unchanged.
		if (PlayerPrefs.GetInt ("sound") == 1) 
		{
			AudioListener.volume = 1f;
			SoundOn.SetActive (true);
			Soundoff.SetActive (false);
		}
		else if (PlayerPrefs.GetInt ("sound") == 0) 
		{
			AudioListener.volume = 0f;
			Soundoff.SetActive (true);
			SoundOn.SetActive (false);
		}
		
	}
	/// <summary>
	/// The action strings are distinct, so at most one branch runs, and an unknown string does
	/// nothing.
	/// </summary>
	public void buttnAction(string action)
	{
		if (action == "play")
		{
			mainmenu.SetActive (false);
			levelslctionpanel.SetActive(true);			
            gunslectionpanel.SetActive(false);
		}
		if (action == "morefun") {
			Application.OpenURL ("https://store.example/developer?id=example-studio");
		}
		if (action == "rateus") {
			Application.OpenURL ("https://store.example/apps/details?id=com.example.shooter");
		}
		if (action == "exit")
        {
           
			Application.Quit ();
            
        }
		if (action == "backmain")
		{
			mainmenu.SetActive (true);
			levelslctionpanel.SetActive(false);
			gunslectionpanel.SetActive(false);
			if(AdmobInter!=null)
		    {
			    AdmobInter.showInterstitial ();

		    }
		}
		if (action == "backlevel")
		{
			mainmenu.SetActive (false);
			levelslctionpanel.SetActive(true);
			gunslectionpanel.SetActive(false);
			Guns.SetActive (false);
			LockPanel.SetActive (false);
			HidPanelBtn.SetActive (false);
			if(AdmobInter!=null)
			{
				AdmobInter.showInterstitial ();

			}
		}
		if (action == "soundbtn") 
		{
			// Toggles between 1 and 0, and Update applies the new value on the next frame. A
			// missing key reads as 0 and becomes 1.
			if (PlayerPrefs.GetInt ("sound") == 1) 
			{
				PlayerPrefs.SetInt ("sound", 0);
			}
			else if (PlayerPrefs.GetInt ("sound") == 0) 
			{
				PlayerPrefs.SetInt ("sound", 1);
			}
		}
	}
	public void Levelslect(int level)
	{
		PlayerPrefs.SetInt ("level", level);
		levelslctionpanel.SetActive(false);
		// Guns is made active before gunlselections(1) is called on its GunSlection component.
		Guns.SetActive (true);
		Guns.GetComponent<GunSlection> ().gunlselections (1);
		gunslectionpanel.SetActive(true);

	}
	/// <summary>
	/// If levelunlockN equals 1, lock button N-2 is hidden and level button N-1 is shown. For
	/// example, levelunlock3 hides LevelSlctinLockButn[1] and shows LevelSlctinButn[2]. The checks
	/// are independent and not chained, so unlocking level 10 needs 10 level buttons and 9 lock
	/// buttons. The first level button is never touched here.
	/// </summary>
	void Unlocklevel()
	{
		if (PlayerPrefs.GetInt ("levelunlock2") == 1) 
		{
			LevelSlctinLockButn [0].SetActive (false);
			LevelSlctinButn [1].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelunlock3") == 1) 
		{
			LevelSlctinLockButn [1].SetActive (false);
			LevelSlctinButn [2].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelunlock4") == 1) 
		{
			LevelSlctinLockButn [2].SetActive (false);
			LevelSlctinButn [3].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelunlock5") == 1) 
		{
			LevelSlctinLockButn [3].SetActive (false);
			LevelSlctinButn [4].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelunlock6") == 1) 
		{
			LevelSlctinLockButn [4].SetActive (false);
			LevelSlctinButn [5].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelunlock7") == 1) 
		{
			LevelSlctinLockButn [5].SetActive (false);
			LevelSlctinButn [6].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelunlock8") == 1) 
		{
			LevelSlctinLockButn [6].SetActive (false);
			LevelSlctinButn [7].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelunlock9") == 1) 
		{
			LevelSlctinLockButn [7].SetActive (false);
			LevelSlctinButn [8].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelunlock10") == 1) 
		{
			LevelSlctinLockButn [8].SetActive (false);
			LevelSlctinButn [9].SetActive (true);
		}
	}
}
