/*
 * Picks mobile or desktop FPS input by platform at start; each frame, mobile input is then enabled
 * only while guishow is 1.
 */
using UnityEngine;

public class InputSlectionDevice : MonoBehaviour {

	private FPSInputController editorInput;
	private FPSInputControllerMobile mobileInput;


	void Start () {
		
		editorInput = GetComponent<FPSInputController>();
		mobileInput = GetComponent<FPSInputControllerMobile>();
		
		if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
		{
			editorInput.enabled = false;
			mobileInput.enabled = true;
		}
		else
		{
			editorInput.enabled = true;
			mobileInput.enabled = false;
		}
	}
	
	void Update () 
	{
		
		// This runs on every platform, so desktop builds also enable mobile input while guishow is
		// 1.
		if ( PlayerPrefs.GetInt("guishow") == 1)
		{
			mobileInput.enabled = true;
		}
		else
		{
			mobileInput.enabled = false;
		}
	}
}
