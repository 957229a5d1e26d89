// Stand-in for the AdMob interstitial ad plug-in (an ad service is not rebuilt): it says which ad
// was asked for and shows none.
using UnityEngine;

public class AdmobInterstitial : MonoBehaviour
{
	public void Awake () { Debug.Log("[ad] " + name + ": an AdMob interstitial is requested (stand-in: no ad)"); }

	public void ShowInterstitial () { Debug.Log("[ad] " + name + ": the AdMob interstitial is asked to show (stand-in: none shown)"); }

	public void unityds () { Debug.Log("[ad] " + name + ": a Unity Ads video is asked for (stand-in: none shown)"); }
}
