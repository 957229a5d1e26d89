/*
 * Pins down the game's rules: group assignment by the first pocketed ball, fouls, the eight ball,
 * pitch limits, resets after a game, ad objects, held keys, sound toggling and collision volume.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>The rules and branches that the game rests on.</summary>
public class RuleTests : Play
{
	string TwoPlayerGame (params string[] lines)
	{
		// is_Oneplayer is static and practice leaves it true, so two-player mode is set before the
		// scene loads.
		Button_Click_Listener.is_Oneplayer = false;
		return Start("game", new[] { "wait 0.1" }.Concat(lines).ToArray());
	}

	[Theory]
	[InlineData(1, "ball11", false, 1, 0)]
	[InlineData(2, "ball11", true, 0, 1)]
	public void FirstPocketedBallGivesItsGroupToTheShooter (int shots, string ball, bool solidsForPlayer1, int counter1, int counter2)
	{
		// With one shot, player 1 pots the stripe ball11 and takes stripes; with two, the first
		// shot pots nothing and passes the turn, so player 2 takes stripes and player 1 gets
		// solids.
		TwoPlayerGame(Enumerable.Repeat("click white", shots).Append("pocket " + ball).ToArray());
		Assert.Equal(solidsForPlayer1, otherBalls.is_solid);
		Assert.Equal(shots == 1, whiteball.is_firstplayer);
		Assert.Equal(counter1, otherBalls.counter1);
		Assert.Equal(counter2, otherBalls.counter2);
	}

	[Theory]
	[InlineData("ball3", "ball11")]
	[InlineData("ball11", "ball3")]
	public void PocketingTheOtherGroupIsAFoul (string own, string others)
	{
		TwoPlayerGame("click white", "pocket " + own);
		// The white ball is moved off its spot so the reset shows: 2.1 s after the foul the banner
		// is gone and the white ball is back at (0, 0, -60).
		Named("white").transform.position = new Vector3(5, 0, 5);
		string heard = Run("click white", "pocket " + others);
		// Whichever group player 1 took, potting a ball of the other group is a foul that adds to
		// counter2 and passes the turn.
		Assert.Contains("[sound] " + others + ": foul", heard);
		Assert.Equal(1, otherBalls.counter2);
		Assert.False(whiteball.is_firstplayer);
		Assert.True(Named("foul").active);
		Run("wait 2.1");
		Assert.False(Named("foul").active);
		Assert.Equal("(0, 0, -60)", Named("white").transform.position.ToString());
	}

	[Theory]
	[InlineData(7, "player1win")]
	[InlineData(6, "player2win")]
	public void TheEightBallWinsOnlyAfterSevenOwnBalls (int own, string banner)
	{
		// Player 1 pots ball1 up to ball own, then the eight: after all seven player 1 wins, but
		// after six player 2 wins. Within 3.1 s the banner gives way to the game over dialog.
		TwoPlayerGame(new[] { "click white" }.Concat(Enumerable.Range(1, own).Select(i => "pocket ball" + i)).Append("pocket ball8").ToArray());
		Assert.True(Named(banner).active);
		Assert.False(Named("game over").active);
		Run("wait 3.1");
		Assert.False(Named(banner).active);
		Assert.True(Named("game over").active);
	}

	[Fact]
	public void PitchStaysBetweenMinus20And80 ()
	{
		Start("game", "wait 0.1", "platform Android", "drag touchpad 0 -100");
		// Dragging far clamps the pitch at 80 degrees one way and at -20 the other, which
		// eulerAngles reports as 340.
		Assert.Equal(80, Named("Main Camera").transform.eulerAngles.x, 1);
		Run("drag touchpad 0 100");
		Assert.Equal(340, Named("Main Camera").transform.eulerAngles.x, 1);
	}

	[Fact]
	public void ANewGameAfterAFinishedOneStartsClean ()
	{
		// Player 1 pots the stripes ball9 to ball11 and then the eight, which ends the game; retry
		// must clear every static flag and counter.
		TwoPlayerGame(new[] { "click white" }.Concat(Enumerable.Range(9, 3).Select(i => "pocket ball" + i)).Concat(new[] { "pocket ball8", "wait 3.1", "click game over/retry" }).ToArray());
		Assert.False(otherBalls.first_time_ball_inpocket || otherBalls.istriger || otherBalls.is_solid);
		Assert.Equal(0, otherBalls.counter1 + otherBalls.counter2);
		Assert.True(whiteball.is_firstplayer);
		Assert.False(whiteball.isgoodshootsound || whiteball.isfoulsound);
	}

	[Fact]
	public void GameOverMakesOneAdObjectUntilHidden ()
	{
		global::GameOver.forHeyzAds = false;
		Start("game", "wait 0.1", "send white GameOverShow", "send white GameOverShow");
		// Two GameOverShow calls leave two ad objects, and after GameOverHide one more show makes
		// three.
		Assert.Equal(2, Engine.objects.Count(o => o.name == "Admob" || o.name == "HeyzapAds"));
		Run("send GameOver GameOverHide", "send white GameOverShow");
		Assert.Equal(3, Engine.objects.Count(o => o.name == "Admob" || o.name == "HeyzapAds"));
	}

	[Fact]
	public void EscapeHeldOverSeveralFramesActsOnce ()
	{
		Start("game", "wait 0.1");
		// Escape is held over the frames of 0.1 s without any ad and then released; the release
		// frame prints forHeyzAds value twice.
		Input.held.Add(KeyCode.Escape);
		string held = Run("wait 0.1");
		Input.held.Remove(KeyCode.Escape);
		Input.released.Add(KeyCode.Escape);
		string released = Run("wait 0.02");
		Assert.DoesNotContain("[ad]", held);
		Assert.Equal(2, Regex.Matches(released, "forHeyzAds value").Count);
	}

	[Fact]
	public void DesktopClickOnSoundShowsTheNewState ()
	{
		Start("MainMenu");
		// Each OnMouseUp toggles the sound and shows the pressed texture of the new state.
		Engine.Send(Named("sound"), "OnMouseUp");
		Assert.Equal("sound off pressed", Texture("sound"));
		Engine.Send(Named("sound"), "OnMouseUp");
		Assert.Equal("sound on pressed", Texture("sound"));
	}

	[Fact]
	public void CollisionClickGrowsWithSpeedEvenTowardsMinusXAndZ ()
	{
		Start("game", "wait 0.1");
		// Volume follows the length of the hit velocity, whatever its signs: (-3, 0, -4) has
		// length 5 and gives 0.05, and (-6, 0, -8) has length 10 and gives 0.1.
		Assert.Contains("[sound] ball2: click (volume 0.05)", Run("hit ball2 ball4 -3 0 -4"));
		Assert.Contains("[sound] ball2: click (volume 0.1)", Run("hit ball2 ball4 -6 0 -8"));
	}

	[Fact]
	public void PauseAfterPauseAndResumePauses ()
	{
		// After a resume the pause button still works, so the third click pauses again, with time
		// stopped and the dialog open.
		Start("game", "wait 0.1", "click pause", "click resume", "click pause");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Named("pause dialog").active);
	}
}
