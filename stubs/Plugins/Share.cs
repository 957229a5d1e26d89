// Stand-in for the phone's share sheet plug-in (a device service is not rebuilt): it says that the
// share sheet was asked for and opens none.
using UnityEngine;

public class Share : MonoBehaviour
{
	public void CallShareFunc () { Debug.Log("[share] the share sheet is asked for (stand-in: none opens)"); }
}
