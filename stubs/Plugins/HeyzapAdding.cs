// Stand-in for the Heyzap ad plug-in (an ad service is not rebuilt): it says which ad was asked for
// and shows none.
using UnityEngine;

public class HeyzapAdding : MonoBehaviour
{
	public void Awake () { Debug.Log("[ad] " + name + ": a Heyzap ad is requested (stand-in: no ad)"); }

	public void hyzapps () { Debug.Log("[ad] " + name + ": a Heyzap interstitial is asked to show (stand-in: none shown)"); }

	public void hyzapp () { Debug.Log("[ad] " + name + ": a Heyzap video is asked to show (stand-in: none shown)"); }
}
