/*
 * On click, sends Credits to menucam; menu.Credits handles that message by crossfading to the
 * credits camera animation.
 */
using UnityEngine;

public class creditsButton : MonoBehaviour 
{
	public GameObject menucam;
  
	public void OnMouseDown ()
	{
		menucam.SendMessage("Credits");
	}

	public void Update () {

	}

	public void Main () {
	}       
}
