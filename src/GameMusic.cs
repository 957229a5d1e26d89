/*
 * Plays or stops the attached AudioSource on GameMusicOn and GameMusicOff messages.
 */
using UnityEngine;

public class GameMusic : MonoBehaviour 
{	

	public void GameMusicOn()
	{
		audio.Play();
	}

	public void GameMusicOff()
	{
		audio.Stop();
	}

	public void Main () {
	}       
}
