/*
 * Runs a four-gun picker: each choice shows one model, saves its number as Gunslect, and shows the
 * play button only if that gun's unlock flag is set. Next and Previous step currentgun between 1
 * and 4 and stop at the ends. The play button loads GamePlay1, and the lock panel shows its hide
 * button after a short delay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GunSlection : MonoBehaviour {

	public GameObject[] Guns;
	public GameObject GunLockImage;
	public Text GunInfotxt;
	public GameObject playbtn;
	public GameObject LockPanel, LockPlayBtn, HideBtnLockPnl;
	public GameObject LoadingPnl;
	
	private int totalgun = 4;
	/// <summary>
	/// Starts at 1 each time, whatever Gunslect was saved before.
	/// </summary>
	private int currentgun = 1;

	void Start ()
	{
		LockPanel.SetActive(false);
		HideBtnLockPnl.SetActive(false);
	}

	/// <summary>
	/// Gun 1 is always open, while guns 2, 3 and 4 need levelunlock3, 6 and 9, which GameManager
	/// sets on finishing levels 2, 5 and 8. Gunslect is saved even for a locked gun; only the
	/// buttons differ. Numbers outside 1 to 4 change nothing.
	/// </summary>
	public void gunlselections(int GunNum)
	{
		switch(GunNum)
		{
			case 1:
			Guns[0].SetActive(true);
			Guns[1].SetActive(false);
			Guns[2].SetActive(false);
			Guns[3].SetActive(false);
			GunLockImage.SetActive(false);

				PlayerPrefs.SetInt("Gunslect",1);
			playbtn.SetActive(true);
			LockPlayBtn.SetActive(false);
			break;

			case 2:
			Guns[0].SetActive(false);
			Guns[1].SetActive(true);
			Guns[2].SetActive(false);
			Guns[3].SetActive(false);

				PlayerPrefs.SetInt("Gunslect",2);
			if (PlayerPrefs.GetInt("levelunlock3")==1)
			{
				playbtn.SetActive(true);
				LockPlayBtn.SetActive(false);
				GunLockImage.SetActive(false);
			}
				
			else{

					GunLockImage.SetActive(true);
					playbtn.SetActive(false);
				LockPlayBtn.SetActive(true);
				GunInfotxt.text = "Complete First '2' Levels to Unlock";		
			}
				break;

			case 3:
				Guns[0].SetActive(false);
			Guns[1].SetActive(false);
			Guns[2].SetActive(true);
				Guns[3].SetActive(false);

				PlayerPrefs.SetInt("Gunslect",3);
				if (PlayerPrefs.GetInt("levelunlock6")==1)
				{
					playbtn.SetActive(true);
					LockPlayBtn.SetActive(false);
					GunLockImage.SetActive(false);
				}
				
				else{
					
					GunLockImage.SetActive(true);
					LockPlayBtn.SetActive(true);
					playbtn.SetActive(false);
					GunInfotxt.text = "Complete First '5' Levels to Unlock";	
				}
				break;

			case 4:
				Guns[0].SetActive(false);
				Guns[1].SetActive(false);
				Guns[2].SetActive(false);
				Guns[3].SetActive(true);
				PlayerPrefs.SetInt("Gunslect",4);
				if (PlayerPrefs.GetInt("levelunlock9")==1)
				{
					playbtn.SetActive(true);
					LockPlayBtn.SetActive(false);
					GunLockImage.SetActive(false);
				}
				
				else{
					
					GunLockImage.SetActive(true);
					playbtn.SetActive(false);
					LockPlayBtn.SetActive(true);
					GunInfotxt.text = "Complete First '8' Levels to Unlock";	
				}
				break;
		}
	}

	public void GunNext()
	{
		if (currentgun < totalgun)
		{
			currentgun ++;
			gunlselections(currentgun);
		}
		else
		{
			// At 4, Next reselects gun 4 instead of wrapping to 1.
			currentgun = totalgun;
			gunlselections(currentgun);
		}
	}

	public void GunPrevious()
	{
		if (currentgun > 1)
		{
			currentgun --;
			 Debug.Log(currentgun);
			gunlselections(currentgun);
		}
		else
		{
			currentgun = 1;
			gunlselections(currentgun);
		}
	}
	public void GamePlayScene()
	{
		LoadingPnl.SetActive(true);
		PlayerPrefs.SetInt("FirstTimeRun",1);
		Application.LoadLevel("GamePlay1");
	}
	public void ShowLockPanel()
	{
		StartCoroutine(PlayBtnShowPanel());
	}
	
	IEnumerator  PlayBtnShowPanel()
	{
		LockPanel.SetActive(true);
		// This wait uses scaled time, so the hide button appears only while timeScale is above 0.
		yield return new WaitForSeconds(0.5f);
		HideBtnLockPnl.SetActive(true);
	}
	public void HideLockPanel()
	{
		LockPanel.SetActive(false);
		HideBtnLockPnl.SetActive(false);
	}
}
