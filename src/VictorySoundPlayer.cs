/*
 * Plays the victory or defeat clip, with its matching volume, on the required AudioSource,
 * stopping any clip already playing first; resetGame only stops playback.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class VictorySoundPlayer : MonoBehaviour 
{	
	public AudioClip audioVictory;
	public AudioClip audioDefeat;
	public float volumeVictory = 2.0f;
	public float volumeDefeat = 2.0f;
	
	public void playSoundOfVictory(bool isVictory)
	{
		if(audio.isPlaying)
			audio.Stop();
		
		audio.clip = (isVictory? audioVictory : audioDefeat);
		audio.volume = (isVictory? volumeVictory : volumeDefeat); 
		audio.Play();
	}
	
	public void resetGame(){
		if(audio.isPlaying)
			audio.Stop();
	
	}
	public void Main () {
	}       
}
