// Stand-ins for the AdMob plug-in (an ad service, not rebuilt): showing an interstitial only logs
// that one was shown.
using UnityEngine;

public class AdmobMIRETRA_Interstitial : MonoBehaviour
{
	// The stand-in always has an ad ready.
	public bool isAdLoaded = true;

	public void showInterstitial() => Debug.Log("Interstitial shown (AdmobMIRETRA)");
}

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
	public void showInterstitial() => Debug.Log("Interstitial shown (AdmobVNTIS)");
}
