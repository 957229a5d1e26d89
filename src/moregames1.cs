/*
 * Draws one fixed entry, element 0 of IconGame, textHeading and textDetail, as a single icon row
 * in a strip at the top of the screen; its button only writes a log line.
 */
using System;
using UnityEngine;

[Serializable]
public class moregames1 : MonoBehaviour
{
	private Vector2 scrollViewVector = Vector2.zero;

	public Texture2D[] IconGame;

	/// <summary>
	/// Because this is an int, the divisions below truncate: at 100, icon_size / 8 gives 12 and
	/// icon_size / 4 gives 25.
	/// </summary>
	public int icon_size;

	public Font fontHeading;

	public Font fontdetail;

	public Color fontcolorHeading;

	public Color fontcolorDetail;

	public string[] textHeading;

	public string[] textDetail;

	public moregames1()
	{
		icon_size = 100;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		// Viewport and content are both one row tall (125 at size 100), so the view can scroll
		// only sideways, and only when the screen is narrower than 400.
		scrollViewVector = GUI.BeginScrollView(new Rect(0, 0, Screen.width, icon_size + icon_size / 4), scrollViewVector, new Rect(0, 0, 400, icon_size + icon_size / 4));
		GUI.BeginGroup(new Rect(0, 0, Screen.width, icon_size + icon_size / 4));
		GUI.skin.label.font = fontHeading;
		GUI.contentColor = fontcolorHeading;
		GUI.skin.label.fontSize = icon_size / 4;
		GUI.Label(new Rect(icon_size + icon_size / 4, icon_size / 8, Screen.width - icon_size - icon_size / 2, 50), textHeading[0]);
		GUI.skin.label.font = fontdetail;
		GUI.contentColor = fontcolorDetail;
		GUI.skin.label.fontSize = (int)(icon_size / 6.5f);
		GUI.Label(new Rect(icon_size + icon_size / 3, icon_size / 2.5f, Screen.width - Screen.width / 2.4f, icon_size - icon_size / 3), textDetail[0]);
		if (GUI.Button(new Rect(Screen.width * 0.8f, icon_size / 1.9f, Screen.width / 7, icon_size - icon_size / 1.75f), "Download"))
		{
			Debug.Log("Clicked the button with text");
		}
		GUI.DrawTexture(new Rect(icon_size / 8, icon_size / 8, icon_size, icon_size), IconGame[0], ScaleMode.ScaleToFit, true, 0);
		GUI.EndGroup();
		GUI.EndScrollView();
	}

	public virtual void Main()
	{
	}
}
