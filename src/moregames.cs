/*
 * Shows a scrollable list of games: a title image, then one row per IconGame entry with its icon,
 * heading, detail text and a button that opens the matching marketLink. textHeading, textDetail
 * and marketLink are indexed by the same row number, so each needs at least IconGame.Length
 * entries. On Android, releasing the back key loads the mainmenu scene.
 */
using System;
using UnityEngine;

[Serializable]
public class moregames : MonoBehaviour
{
	private Vector2 scrollViewVector = Vector2.zero;

	public Texture2D[] IconGame;

	public float icon_size;

	public Texture2D title;

	public Font fontHeading;

	public Font fontdetail;

	public Color fontcolorHeading;

	public Color fontcolorDetail;

	public string[] textHeading;

	public string[] textDetail;

	public string[] marketLink;

	public int CurrentIndex;

	public float scrollPos;

	public moregames()
	{
		// Row height is icon_size * 1.25, so the default gives 125-pixel rows.
		icon_size = 100;
		scrollPos = 0.5f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		// Content height is one row per icon plus one spare row, plus 10% of screen width for the
		// title; for example, 3 icons at size 100 on a 1000-wide screen give 125 * 4 + 100 = 600.
		scrollViewVector = GUI.BeginScrollView(new Rect(0, 0, Screen.width, Screen.height), scrollViewVector, new Rect(0, 0, 100, (icon_size + icon_size / 4) * (IconGame.Length + 1) + Screen.width * 0.1f));
		GUI.DrawTexture(new Rect(Screen.width / 6.5f, Screen.height / 50, Screen.width * 0.65f, Screen.width * 0.08f), title, ScaleMode.ScaleToFit, true, 0);
		Debug.Log("IconGame.length  " + IconGame.Length);
		// CurrentIndex is a public field reused as the loop counter.
		for (CurrentIndex = 0; CurrentIndex < IconGame.Length; CurrentIndex++)
		{
			GUI.BeginGroup(new Rect(0, CurrentIndex * (icon_size + icon_size / 4) + Screen.width * 0.1f, Screen.width, icon_size + icon_size / 4));
			GUI.skin.label.font = fontHeading;
			GUI.contentColor = fontcolorHeading;
			GUI.skin.label.fontSize = (int)(icon_size / 4);
			GUI.Label(new Rect(icon_size + icon_size / 4, icon_size / 8, Screen.width - icon_size - icon_size / 2, icon_size / 2.3f), textHeading[CurrentIndex]);
			GUI.skin.label.font = fontdetail;
			GUI.contentColor = fontcolorDetail;
			GUI.skin.label.fontSize = (int)(icon_size / 6.5f);
			GUI.Label(new Rect(icon_size + icon_size / 3, icon_size / 2.5f, Screen.width - Screen.width / 2.4f, icon_size - icon_size / 3), textDetail[CurrentIndex]);
			if (GUI.Button(new Rect(Screen.width * 0.8f, icon_size / 1.9f, Screen.width / 7, icon_size - icon_size / 1.5f), "DOWNLOAD NOW"))
			{
				Application.OpenURL(marketLink[CurrentIndex]);
			}
			GUI.DrawTexture(new Rect(icon_size / 8, icon_size / 8, icon_size, icon_size), IconGame[CurrentIndex], ScaleMode.ScaleToFit, true, 0);
			GUI.EndGroup();
		}
		GUI.EndScrollView();
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape))
		{
			Application.LoadLevel("mainmenu");
		}
	}

	public virtual void Main()
	{
	}
}
