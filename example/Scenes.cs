// The scene list, in build order, and each scene's objects made from the game's real classes, wired
// as the scenes wire them. Art and sounds are blank placeholders that hold only their names.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Counts panels to give each a spot; nothing here resets it, so it runs on across scene loads
	/// and a panel's spot depends on the panels made before it.
	/// </summary>
	static int slot;
	/// <summary>
	/// The scene builders set these and Button copies them into each listener, so they must be
	/// assigned before the buttons that need them; until reassigned they keep an earlier scene's
	/// values.
	/// </summary>
	static GUITexture splash;
	static GameObject pauseWindow, overWindow;
	static whiteball cue;

	public static void Register ()
	{
		// List order is the build index that Engine.Load stores in Application.loadedLevel:
		// MainMenu 0, game 1, credits 2, moregames 3.
		Engine.scenes = new List<KeyValuePair<string, Action>> {
			new KeyValuePair<string, Action>("MainMenu", MainMenu),
			new KeyValuePair<string, Action>("game", Game),
			new KeyValuePair<string, Action>("credits", Credits),
			new KeyValuePair<string, Action>("moregames", MoreGames),
		};
	}

	static Texture2D Tex (string name) { return new Texture2D { name = name }; }

	/// <summary>
	/// Index 0 is the normal texture, index 1 the pressed one.
	/// </summary>
	static Texture2D[] Pair (string name) { return new[] { Tex(name), Tex(name + " pressed") }; }

	static AudioClip Clip (string name) { return new AudioClip { name = name }; }

	static Font Face (string name) { return new Font { name = name }; }

	/// <summary>An object with a GUITexture of its own, each on its own spot of an 800 x 480 screen.</summary>
	static GUITexture Panel (string name, bool shown)
	{
		GUITexture t = new GameObject(name).AddComponent<GUITexture>();
		t.texture = Tex(name);
		// Spots go eight to a row, 100 px apart, with rows 60 px apart, and repeat after eight
		// rows: slot 9 gives (100, 60), and slot 64 wraps to (0, 0).
		t.pixelInset = new Rect(100 * (slot % 8), 60 * (slot++ / 8 % 8), 90, 50);
		t.active = shown;
		return t;
	}

	static Button_Click_Listener Button (string name, string type, GameObject window)
	{
		GUITexture t = Panel(name, true);
		// A button under a window is shown and hidden with it, and show finds it as
		// "window/button".
		if (window) t.transform.parent = window.transform;
		t.gameObject.AddComponent<AudioSource>();
		Button_Click_Listener b = t.gameObject.AddComponent<Button_Click_Listener>();
		b.btn_type = type;
		b.level_guitexture = t;
		b.level_tex2d = Pair(name);
		b.click_BtnSound = Clip("click");
		b.splash = splash;
		b.whiteballforce = cue;
		b.onpause_guiwindow = pauseWindow;
		b.gameover_guiwindow = overWindow;
		return b;
	}

	static void Ads ()
	{
		// Both ad behaviours sit on one object, which the menu and game scenes each make.
		GameObject admob = new GameObject("Admob");
		admob.AddComponent<AdmobInterstitial>();
		admob.AddComponent<HeyzapAdding>();
	}

	static void MainMenu ()
	{
		GameObject white = new GameObject("white");
		white.AddComponent<Rigidbody>();
		new GameObject("Music").AddComponent<Music>();
		Ads();
		new GameObject("Share").AddComponent<Share>();
		GameObject cam = new GameObject("menucam");
		cam.AddComponent<AudioSource>().clip = Clip("menu music");
		// Clip lengths are seconds of game time; at timeScale 1 this 5 s clip plays for about 300
		// frames.
		cam.AddComponent<Animation>().clips["Menu_camera_creditsRun"] = 5;
		menu m = cam.AddComponent<menu>();
		m.white = white;
		m.fadeOutTexture = Tex("fade");
		m.animationsound = Clip("intro");
		Animation logo = new GameObject("logo").AddComponent<Animation>();
		logo.clips["logoslide"] = 1.5f;
		logo.clips["logoslide1"] = 3;
		logo.gameObject.AddComponent<LogoAnimation>();
		GUITexture sound = Panel("sound", true);
		sound.gameObject.AddComponent<AudioSource>();
		MenuSound1 s = sound.gameObject.AddComponent<MenuSound1>();
		s.menuSound = sound;
		s.Sound_tex_on = Pair("sound on");
		s.Sound_tex_off = Pair("sound off");
		s.click = Clip("click");
		splash = Panel("splash", false);
		// Six buttons are named after their types and sit outside any window.
		foreach (string type in new[] { "practice", "2player", "more", "rating", "credits", "arcade" })
			Button(type, type, null);
		new GameObject("credits run").AddComponent<creditsButton>().menucam = cam;
	}

	static void Game ()
	{
		GameObject cam = new GameObject("Main Camera");
		cam.transform.rotation = Quaternion.Euler(20, 0, 0);
		GameObject white = new GameObject("white");
		// whiteball.Awake keeps this spot, and BackToSpot puts the ball back here.
		white.transform.position = new Vector3(0, 0, -60);
		white.AddComponent<Rigidbody>();
		white.AddComponent<Collider>();
		// The cue is assigned before the Button calls, which copy it into whiteballforce.
		cue = white.AddComponent<whiteball>();
		cue.cam = cam;
		cue.solid = Panel("solid", true);
		cue.strip = Panel("strip", true);
		cue.foul = Panel("foul", false);
		cue.gameover = new GameObject("GameOver").AddComponent<GameOver>();
		GameObject victory = new GameObject("VictorySound");
		victory.AddComponent<AudioSource>();
		cue.victory = victory.AddComponent<VictorySoundPlayer>();
		cue.victory.audioVictory = Clip("victory");
		cue.victory.audioDefeat = Clip("defeat");
		splash = Panel("splash", false);
		pauseWindow = new GameObject("pause dialog");
		overWindow = new GameObject("game over");
		cue.gameover.gameover_guiwindow = overWindow;
		Button("resume", "resume", pauseWindow);
		// This button and the game-over window's mainmenu share a name; show tells them apart by
		// path, "pause dialog/mainmenu" or "game over/mainmenu".
		Button("mainmenu", "mainmenu", pauseWindow).gameObject.AddComponent<Animation>().clips["mainmenuslide"] = 1;
		Button("restart", "restart", pauseWindow);
		Button("retry", "retry", overWindow);
		Button("mainmenu", "mainmenu", overWindow);
		// The windows are built shown, then hidden with all their buttons once filled.
		pauseWindow.SetActiveRecursively(false);
		overWindow.SetActiveRecursively(false);
		Button("pause", "pause", null);
		Button("camtop", "camtop", null).gameObject.AddComponent<Animation>().clips["camviewslide"] = 0.5f;
		MouseOrbit orbit = cam.AddComponent<MouseOrbit>();
		// Engine.Frame starts only enabled behaviours, so the orbit's Start waits until something
		// enables it, such as whiteball.CamZOom.
		orbit.enabled = false;
		orbit.target = white.transform;
		orbit.level_guitexture = Panel("touchpad", true);
		orbit.cueadust = cue;
		orbit.splash = splash;
		orbit.onpause_guiwindow = pauseWindow;
		GameObject music = new GameObject("GameMusic");
		music.AddComponent<AudioSource>().clip = Clip("game music");
		music.AddComponent<GameMusic>();
		Ads();
		GUITexture player1win = Panel("player1win", false), player2win = Panel("player2win", false);
		// This is the collider that Host's pocket command hands to OnTriggerEnter.
		new GameObject("abyss").AddComponent<Collider>();
		for (int i = 1; i <= 15; i++)
		{
			GameObject ball = new GameObject("ball" + i);
			// Balls 1 to 7 are solids, ball 8 is the eight ball, and balls 9 to 15 are stripes.
			ball.tag = i < 8 ? "ball_solid" : i == 8 ? "8ball" : "ball_strip";
			ball.AddComponent<Rigidbody>();
			ball.AddComponent<Collider>();
			ball.AddComponent<AudioSource>();
			otherBalls o = ball.AddComponent<otherBalls>();
			o.ball = cue;
			o.impact = Clip("click");
			o.pocket = Clip("pocket");
			o.foulsound = Clip("foul");
			o.goodshoot = Clip("good shot");
			o.foul = cue.foul;
			o.player1win = player1win;
			o.player2win = player2win;
			// Each ball gets an icon object with a one-second icon clip.
			new GameObject("ball" + i + "_icon").AddComponent<Animation>().clips["icon"] = 1;
		}
		new GameObject("StartGame").AddComponent<StartGame>().cam = cam;
	}

	static void Credits ()
	{
		GUITexture credit = Panel("credits", true);
		// credits1 drives the panel it sits on.
		credit.gameObject.AddComponent<credits1>().credit = credit;
		GameObject music = new GameObject("MainMenuMusic");
		music.AddComponent<AudioSource>().clip = Clip("menu music");
		music.AddComponent<MainMenuMusic>();
	}

	static void MoreGames ()
	{
		moregames list = new GameObject("moregames").AddComponent<moregames>();
		// The arrays run in parallel: index i of the icons, headings, details and links describes
		// one game.
		list.IconGame = new[] { Tex("snooker icon"), Tex("carrom icon"), Tex("air hockey icon") };
		list.title = Tex("more games title");
		list.fontHeading = Face("heading");
		list.fontdetail = Face("detail");
		list.textHeading = new[] { "Snooker", "Carrom", "Air Hockey" };
		list.textDetail = new[] { "Snooker for two.", "Flick the discs into the pockets.", "Fast air hockey." };
		list.marketLink = new[] { "market://details?id=com.example.snooker", "market://details?id=com.example.carrom", "market://details?id=com.example.airhockey" };
		moregames1 banner = new GameObject("banner").AddComponent<moregames1>();
		// The banner holds one game in the same parallel form.
		banner.IconGame = new[] { Tex("darts icon") };
		banner.fontHeading = Face("heading");
		banner.fontdetail = Face("detail");
		banner.textHeading = new[] { "Darts" };
		banner.textDetail = new[] { "Darts in the pub." };
	}
}
