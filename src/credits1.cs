/*
 * On the credits screen, starts the menu music on load and returns to MainMenu when Escape is
 * released.
 */
using UnityEngine;

public class credits1 : MonoBehaviour 
{
	public GUITexture credit;

	public void Start () {
		GameObject.Find("MainMenuMusic").SendMessage("MainMenuMusicOn");
	}

	public void Update () {
		if (Input.GetKeyUp(KeyCode.Escape))
			Application.LoadLevel("MainMenu");
	}

	public void Main () {
	}       
}
