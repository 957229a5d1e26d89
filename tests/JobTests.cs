/*
 * Plays each screen of the game through the Play host with text commands, then checks the printed
 * log lines, GUI textures, component states and static fields that follow. Static fields of the
 * game's scripts outlive a scene, so some tests seed wrong values before Start to prove that
 * loading the scene resets them. PlayerPrefs lasts for the whole test, so a setting made after one
 * Start is still there at the next.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One short test for each thing the game offers, run as a player runs it.</summary>
public class JobTests : Play
{
	[Fact]
	public void MainMenuOpens ()
	{
		Assert.Contains("[sound] menucam: menu music", Start("MainMenu"));
		Assert.True(GUI.color.a > 0.99f);
		// The intro cue must begin between 0.4 and 0.6 s after the menu opens: it is absent in the
		// first 0.4 s and heard in the next 0.2 s.
		Assert.DoesNotContain("intro", Run("wait 0.4"));
		Assert.Contains("[sound] menucam: intro", Run("wait 0.2"));
		// The white ball is still at rest here and has an x speed of 1000 by 2.9 s after opening.
		Assert.Equal(0, Part<Rigidbody>("white").velocity.x);
		Run("wait 2.5");
		Assert.Equal(1000, Part<Rigidbody>("white").velocity.x);
		Run("wait 0.4");
		// By 3.3 s the GUI color has faded from full alpha to 0.
		Assert.Equal(0, GUI.color.a);
		// With the platform set to Android, Escape on the menu prints a quit line.
		Assert.Contains("[quit]", Run("platform Android", "key Escape"));
	}

	[Fact]
	public void Logo ()
	{
		string shown = Start("MainMenu", "wait 1.4");
		// The trailing newline makes this match only the exact clip logoslide and not logoslide1,
		// which must not appear by 1.4 s, does appear by 1.6 s and plays again within the
		// following 3 s.
		Assert.Contains("[animation] logo: logoslide\n", shown);
		Assert.DoesNotContain("logoslide1", shown);
		Assert.Contains("[animation] logo: logoslide1", Run("wait 0.2"));
		Assert.Contains("[animation] logo: logoslide1", Run("wait 3"));
	}

	[Fact]
	public void SoundOnAndOff ()
	{
		Start("MainMenu");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal("sound on", Texture("sound"));
		// A desktop click turns sound off and sets the listener volume to 0, and the second Start
		// shows that the choice was stored in PlayerPrefs.
		Run("click sound");
		Assert.Equal(0, AudioListener.volume);
		Start("MainMenu");
		Assert.Equal("sound off", Texture("sound"));
		Assert.Equal(0, AudioListener.volume);
		// A touch on Android turns sound back on and writes 1.
		Run("platform Android", "touch sound");
		Assert.Equal("sound on", Texture("sound"));
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
	}

	[Fact]
	public void MainMenuButtons ()
	{
		Start("MainMenu");
		// Hover is sent straight to the object and swaps in the pressed texture.
		Engine.Send(Named("more"), "OnMouseEnter");
		Assert.Equal("more pressed", Texture("more"));
		Assert.Contains("[sound] rating: click", Run("touch rating"));
		Assert.Contains("[open] https://play.google.com/store/apps/dev?id=", Run("click more"));
		Assert.Contains("[open] https://play.google.com/store/apps/details?id=", Run("click rating"));
		Assert.Contains("[share]", Run("click credits"));
		// The arcade button prints no bracketed line at all: no sound, link, ad or scene.
		Assert.DoesNotContain("[", Run("click arcade"));
		// After 2player the ad shows at once, but the game scene loads only between 1.9 and 2.1 s
		// later, and the one-player flag ends false.
		string played = Run("click 2player", "wait 1.9");
		Assert.Contains("[ad] Admob: a Heyzap interstitial", played);
		Assert.DoesNotContain("[scene]", played);
		Assert.Contains("[scene] game loaded", Run("wait 0.2"));
		Assert.False(Button_Click_Listener.is_Oneplayer);
		Start("MainMenu");
		// Practice shows the video ad, loads level 1 and sets the one-player flag.
		Assert.Contains("[ad] Admob: a Unity Ads video", Run("click practice", "wait 2"));
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Button_Click_Listener.is_Oneplayer);
	}

	[Fact]
	public void CreditsCameraRun ()
	{
		Start("MainMenu");
		Assert.Contains("[animation] menucam: Menu_camera_creditsRun", Run("click credits run"));
	}

	[Fact]
	public void GameSceneStarts ()
	{
		// These wrong values are seeded before Start; the game scene must reset counter1 to 0 and
		// give the first turn to player 1.
		otherBalls.counter1 = 3;
		whiteball.is_firstplayer = false;
		string heard = Start("game", "wait 0.1");
		Assert.True(Part<MouseOrbit>("Main Camera").enabled);
		Assert.Equal("(0, 34.2, -153.97)", Named("Main Camera").transform.position.ToString());
		Assert.Contains("[sound] GameMusic: game music", heard);
		Assert.Equal(0, otherBalls.counter1);
		Assert.True(whiteball.is_firstplayer);
		Assert.False(Named("solid").active);
	}

	[Fact]
	public void CameraOrbit ()
	{
		Start("game", "wait 0.1", "mouse 10 0");
		Transform cam = Named("Main Camera").transform;
		// A mouse move of 10 leaves the orbit at a yaw of 50 degrees, 100 units from the white
		// ball; the third argument is the precision in decimal places.
		Assert.Equal(50, cam.eulerAngles.y, 1);
		Assert.Equal(100, (cam.position + Named("white").transform.position * -1).magnitude, 1);
		// A touch drag of -1 on the touchpad tilts the pitch to 22.4 degrees.
		Run("platform Android", "drag touchpad 0 -1");
		Assert.Equal(22.4, cam.eulerAngles.x, 1);
	}

	[Fact]
	public void PauseResumeRestartRetryMainMenu ()
	{
		Start("game", "wait 0.1");
		// Pause stops time, opens the dialog, slides in the main menu button and shows an ad; a
		// second pause click undoes this, and so does resume.
		string paused = Run("click pause");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Named("pause dialog").active);
		Assert.Contains("[animation] mainmenu: mainmenuslide", paused);
		Assert.Contains("[ad]", paused);
		Run("click pause");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Named("pause dialog").active);
		Run("click pause", "click resume");
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("[scene] game loaded", Run("click pause", "click restart"));
		// GameOverShow is sent to the white ball to open the game over dialog, whose retry button
		// reloads the game.
		Assert.Contains("[scene] game loaded", Run("send white GameOverShow", "click game over/retry"));
		Assert.Contains("[scene] MainMenu loaded", Run("click pause", "click pause dialog/mainmenu"));
		Assert.Equal(1, Time.timeScale);
		// On desktop, Escape while paused loads a scene and restores time scale 1; on Android,
		// Escape pauses and a second Escape resumes.
		Assert.Contains("[scene]", Start("game", "wait 0.1", "click pause", "key Escape"));
		Assert.Equal(1, Time.timeScale);
		Start("game", "wait 0.1", "platform Android", "key Escape");
		Assert.Equal(0, Time.timeScale);
		Run("key Escape");
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TopCamera ()
	{
		// isZoom is static and may still be set by an earlier test, so it is cleared before the
		// scene starts.
		Button_Click_Listener.isZoom = false;
		Start("game", "wait 0.1");
		Assert.Contains("[animation] camtop: camviewslide", Run("click camtop"));
		Transform cam = Named("Main Camera").transform;
		Assert.False(Part<MouseOrbit>("Main Camera").enabled);
		// The top view looks straight down from height 150 with orbit control off; a second click
		// restores the orbit and the start position.
		Assert.Equal(90, cam.eulerAngles.x, 1);
		Assert.Equal(150, cam.position.y, 1);
		Run("click camtop");
		Assert.True(Part<MouseOrbit>("Main Camera").enabled);
		Assert.Equal("(0, 34.2, -153.97)", cam.position.ToString());
	}

	[Fact]
	public void TheShot ()
	{
		Start("game", "wait 0.1", "mouse 18 0");
		// The flags are set true before the shot to check that a shot clears all three and hands
		// the turn to the other player.
		whiteball.isgoodshootsound = whiteball.isfoulsound = otherBalls.istriger = true;
		Run("click white");
		Vector3 v = Part<Rigidbody>("white").velocity;
		// After a mouse move of 18, the shot sends the white ball along +x at speed 500.
		Assert.Equal("(500, 0, 0)", v.ToString());
		Assert.False(whiteball.is_firstplayer);
		Assert.False(whiteball.isgoodshootsound || whiteball.isfoulsound || otherBalls.istriger);
	}

	[Fact]
	public void PocketingAndTheRules ()
	{
		Start("MainMenu", "click 2player", "wait 2.1");
		// The hit velocity (3, 0, 4) has length 5 and gives volume 0.05, one hundredth of the
		// speed; RuleTests checks length 10 as well.
		string heard = Run("hit ball2 ball4 3 0 4", "click white", "pocket ball3");
		Assert.Contains("[sound] ball2: click (volume 0.05)", heard);
		Assert.Contains("[sound] ball3: pocket", heard);
		Assert.Contains("[animation] ball3_icon: icon", heard);
		Assert.Contains("[sound] ball3: good shot", heard);
		// A pocketed ball gets a downward speed of 100, and potting a solid first gives solids to
		// player 1, who keeps the turn with one ball counted.
		Assert.Equal(-100, Part<Rigidbody>("ball3").velocity.y);
		Assert.True(whiteball.is_firstplayer);
		Assert.True(otherBalls.is_solid);
		Assert.Equal(1, otherBalls.counter1);
		// In practice the first pocketed ball starts no group rules: the first-ball flag stays
		// false and nothing is counted.
		Start("MainMenu", "click practice", "wait 2.1", "click white", "pocket ball3");
		Assert.False(otherBalls.first_time_ball_inpocket);
		Assert.Equal(0, otherBalls.counter1);
	}

	[Fact]
	public void GameOver ()
	{
		Start("game", "wait 0.1");
		// GameOverShow plays the victory sound at volume 2 and shows the dialog; GameOverHide
		// hides it, and resetGame stops the sound.
		Assert.Contains("[sound] VictorySound: victory (volume 2)", Run("send white GameOverShow"));
		Assert.True(Named("game over").active);
		Run("send GameOver GameOverHide");
		Assert.False(Named("game over").active);
		Assert.Contains("VictorySound: victory stops", Run("send VictorySound resetGame"));
	}

	[Fact]
	public void CreditsScene ()
	{
		Assert.Contains("[sound] MainMenuMusic: menu music", Start("credits"));
		Assert.Contains("[scene] MainMenu loaded", Run("key Escape"));
	}

	[Fact]
	public void MoreGames ()
	{
		Start("moregames", "wait 0.1");
		Assert.Contains("texture carrom icon", Drawn("moregames"));
		Assert.Contains("label \"Carrom\"", Drawn("moregames"));
		Assert.Contains("label \"Flick the discs into the pockets.\"", Drawn("moregames"));
		Assert.Contains("label \"Darts\"", Drawn("banner"));
		// These clicks use GUI coordinates: one opens the listed game's store page, and the other
		// reaches a button with text.
		Assert.Contains("[open] market://details?id=com.example.carrom", Run("gui 697 270"));
		Assert.Contains("Clicked the button with text", Run("gui 697 75"));
		Assert.Contains("[scene] MainMenu loaded", Run("platform Android", "key Escape"));
	}

	[Fact]
	public void MusicOnAndOff ()
	{
		// In the game and credits scenes music is checked through the AudioSource's isPlaying, and
		// on the menu through the listener volume.
		Start("game", "wait 0.1", "send GameMusic GameMusicOff");
		Assert.False(Part<AudioSource>("GameMusic").isPlaying);
		Run("send GameMusic GameMusicOn");
		Assert.True(Part<AudioSource>("GameMusic").isPlaying);
		Start("credits", "send MainMenuMusic MainMenuMusicOff");
		Assert.False(Part<AudioSource>("MainMenuMusic").isPlaying);
		Start("MainMenu", "send Music StopMusic");
		Assert.Equal(0, AudioListener.volume);
		Run("send Music PlayMusic");
		Assert.Equal(1, AudioListener.volume);
	}
}
