/*
 * Plays or stops the attached AudioSource on MainMenuMusicOn and MainMenuMusicOff messages;
 * credits1 sends the first.
 */
using UnityEngine;

public class MainMenuMusic : MonoBehaviour 
{	

	public void MainMenuMusicOn()
	{
		audio.Play();
	}

	public void MainMenuMusicOff()
	{
		audio.Stop();
	}

	public void Main () {
	}       
}
