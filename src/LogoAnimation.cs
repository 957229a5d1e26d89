/*
 * Plays logoslide once at start, then loops logoslide1 by restarting it whenever neither clip is
 * playing.
 */
using UnityEngine;

public class LogoAnimation : MonoBehaviour 
{

	public void Start () {

		animation.Play("logoslide");
    
	}


	public void Update () {
  
		if(!animation.IsPlaying("logoslide")&& !animation.IsPlaying("logoslide1"))
		{
			animation.Play("logoslide1");
		}
  
	}

	public void Main () {
	}       
}
