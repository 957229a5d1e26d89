/*
 * Mutes or restores all audio by setting the global AudioListener volume to 0 on StopMusic and 1
 * on PlayMusic.
 */
using UnityEngine;

public class Music : MonoBehaviour 
{	

	public void StopMusic()
	{
		AudioListener.volume=0;
	}

	public void PlayMusic()
	{
		AudioListener.volume=1;
	}

	public void Main () {
	}       
}
