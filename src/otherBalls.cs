/*
 * Handles the object balls on the pool table: a collision with another solid or striped ball plays
 * an impact sound, and entering the trigger named abyss counts the ball as pocketed. A pocketed
 * ball hides the cue ball script's solid and strip markers, plays the pocket sound and this ball's
 * icon animation. In two-player mode it also updates shared static state: whose turn it is
 * (whiteball.is_firstplayer), which group player 1 owns (is_solid) and each player's count. The
 * first pocketed ball assigns the groups, and later ones are scored against them. A foul starts
 * the cue ball's WhiteReset, and the 8 ball ends the game after a three-second banner.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class otherBalls : MonoBehaviour
{
	public AudioClip impact;
	public AudioClip pocket;
	/// <summary>
	/// Cue ball script whose solid and strip markers are hidden on every pocket and whose
	/// WhiteReset and GameOverShow are called from the scoring rules.
	/// </summary>
	public whiteball ball;
	[System.NonSerialized]
	public static bool first_time_ball_inpocket;
	[System.NonSerialized]
	public static bool is_solid;
	[System.NonSerialized]
	public static int counter1;
	[System.NonSerialized]
	public static int counter2;
	public Button_Click_Listener button_click;
	public GUITexture foul;
	public GUITexture ballinhand;
	/// <summary>
	/// Win banners, shown for three seconds before GameOverShow runs.
	/// </summary>
	public GUITexture player1win;
	public GUITexture player2win;
	public AudioClip foulsound;
	public AudioClip goodshoot;
	[System.NonSerialized]
	public static bool istriger;
	
	public otherBalls ()
	{
	}
	
	static otherBalls ()
	{
	}
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void Awake ()
	{
	}

	public virtual void OnCollisionEnter (Collision other)
	{
		// The click's volume follows the ball's speed. For example, velocity (3, 0, 4) gives 5 and
		// a volume of 0.05.
		var velMag = rigidbody.velocity.magnitude;
		
		
		// Contacts with anything not tagged ball_solid or ball_strip stay silent.
		if (other.gameObject.tag == "ball_solid" || other.gameObject.tag == "ball_strip") {
			audio.PlayOneShot (impact, velMag * 0.01f);
		}
		
		
	}
	
	/// <summary>
	/// Unity runs this as a coroutine because it returns IEnumerator, so the yields below pause
	/// only this call. The name collider below means this ball's own collider, so the tags tested
	/// are this ball's, while other is checked only for the pocket's name.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.gameObject.name == "abyss") {
			ball.solid.active = false;
			ball.strip.active = false;	
			
			// The turn flips here, before the group logic reads is_firstplayer, so the branches
			// below see the flipped value.
			if (!istriger) {
				istriger = true;
				if (whiteball.is_firstplayer) {
					whiteball.is_firstplayer = false;
					Debug.Log ("BALL" + whiteball.is_firstplayer);
				} else {
					
					whiteball.is_firstplayer = true;
					Debug.Log ("BALL" + whiteball.is_firstplayer);
				}
				
			}
			
			audio.PlayOneShot (pocket);
			// Needs a scene object named after this ball plus _icon, for example ball3 gives
			// ball3_icon; when none exists, Find returns null and this line throws.
			GameObject.Find (gameObject.name + "_icon").animation.Play ();
			// Scoring and turn rules run only in two-player mode; in one-player mode the ball is
			// only pulled down at the end.
			if (!Button_Click_Listener.is_Oneplayer) {
				if (!first_time_ball_inpocket) {
					first_time_ball_inpocket = true;
					Debug.Log ("first_time_ball_inpocket" + first_time_ball_inpocket);
					
					// The player on turn gets this ball's group, so player 1 sinking a solid sets
					// is_solid true, while player 2 sinking a solid sets it false.
					if (whiteball.is_firstplayer) {
						Debug.Log ("first_time is_firstplayer=" + whiteball.is_firstplayer);
						if (collider.tag == "ball_solid") {
							
							whiteball.is_firstplayer = true;
							
							// Any good-shot or foul sound sets both flags, and while either is
							// true no further shot sound plays.
							if (!whiteball.isgoodshootsound && !whiteball.isfoulsound) {
									
								audio.PlayOneShot (goodshoot);
								whiteball.isgoodshootsound = true;
								whiteball.isfoulsound = true;
									
							}
								
							is_solid = true;
							counter1++;
							Debug.Log ("ball_solid" + collider.name);
							Debug.Log (" OnTriggerEnter is_solid" + is_solid);
						} else if (collider.tag == "ball_strip") {
							
							whiteball.is_firstplayer = true;
							
							if (!whiteball.isgoodshootsound && !whiteball.isfoulsound) {
								
									
								audio.PlayOneShot (goodshoot);
								whiteball.isgoodshootsound = true;
								whiteball.isfoulsound = true;
									
							}
								
								
							is_solid = false;
							counter1++;
							Debug.Log ("ball_strip" + collider.name);
							Debug.Log ("OnTriggerEnter is_solid" + is_solid);
						} else if (collider.tag == "8ball") {
							Debug.Log ("ball_solid" + collider.name);
							Debug.Log ("player 2 win the game");
							player2win.active = true;
							// The banner stays up three seconds before GameOverShow runs, and
							// execution then reaches the mass and force lines at the end.
							yield return new WaitForSeconds (3);
							player2win.active = false;
							ball.GameOverShow ();
						}
					} else {
						
						whiteball.is_firstplayer = false;
						Debug.Log ("first_time is_firstplayer=" + whiteball.is_firstplayer);
						if (collider.tag == "ball_solid") {
								
								
							if (!whiteball.isgoodshootsound && !whiteball.isfoulsound) {
								whiteball.is_firstplayer = false;
								
									
								audio.PlayOneShot (goodshoot);
								whiteball.isgoodshootsound = true;
								whiteball.isfoulsound = true;
									
							}
								
							is_solid = false;
							counter2++;
							Debug.Log ("ball_solid" + collider.name);
							Debug.Log ("OnTriggerEnter is_solid" + is_solid);
						} else if (collider.tag == "ball_strip") {
							
							whiteball.is_firstplayer = false;
							
							if (!whiteball.isgoodshootsound && !whiteball.isfoulsound) {
								
									
								audio.PlayOneShot (goodshoot);
								whiteball.isgoodshootsound = true;
								whiteball.isfoulsound = true;
									
							}
								
								
							is_solid = true;
							counter2++;
							Debug.Log ("ball_strip" + collider.name);
							Debug.Log ("OnTriggerEnter is_solid" + is_solid);
						} else if (collider.tag == "8ball") {
							Debug.Log ("player 1 win the game");
							Debug.Log ("ball_solid" + collider.name);
							player1win.active = true;
							yield return new WaitForSeconds (3);
							player1win.active = false;
							ball.GameOverShow ();
						}
					}
					
					
				} else {
					
					// A ball of the shooter's group adds to their count and keeps the turn. A ball
					// of the other group adds to the opponent's count, passes the turn, plays the
					// foul sound and starts WhiteReset.
					Debug.Log ("next time is_firstplayer=" + whiteball.is_firstplayer);
					if (whiteball.is_firstplayer) {
						
						Debug.Log ("OnTriggerEnter is_solid" + is_solid);
						// Player 1 is on turn and owns solids.
						if (is_solid) {
							if (collider.tag == "ball_solid") {
								
								whiteball.is_firstplayer = true;
								
								if (!whiteball.isgoodshootsound && !whiteball.isfoulsound) {
									
									
									audio.PlayOneShot (goodshoot);
									whiteball.isgoodshootsound = true;
									whiteball.isfoulsound = true;
									
								}
									
									
								counter1++;
								whiteball.is_firstplayer = true;
								Debug.Log ("player 1 counter = " + counter1);
									
									
							} else if (collider.tag == "ball_strip") {
								counter2++;
								whiteball.is_firstplayer = false;
								Debug.Log ("player 2 counter = " + counter2);
								Debug.Log ("player 1 Foul");
								if (!whiteball.isgoodshootsound && !whiteball.isfoulsound) {
									
									
									audio.PlayOneShot (foulsound);
									whiteball.isgoodshootsound = true;
									whiteball.isfoulsound = true;
									
								}
								
								// Started as a separate coroutine, so this method does not wait
								// for it to finish.
								StartCoroutine (ball.WhiteReset ());
									
									
							} else if (collider.tag == "8ball") {
								// With counter1 at 7 or more, sinking the 8 ball wins for player
								// 1; at 6 the win goes to player 2.
								if (counter1 >= 7) {
										
									Debug.Log ("player 1 Win");
									player1win.active = true;
									yield return new WaitForSeconds (3);
									player1win.active = false;
									ball.GameOverShow ();
								} else {
									Debug.Log ("player 2 Win");
									player2win.active = true;
									yield return new WaitForSeconds (3);
									player2win.active = false;
									ball.GameOverShow ();
								}
							}
						} else {
							// Player 1 owns stripes here, so a solid belongs to the opponent and
							// counts for player 2.
							if (collider.tag == "ball_solid") {
								counter2++;
								whiteball.is_firstplayer = false;
								Debug.Log ("player 1 Foul");
								if (!whiteball.isgoodshootsound && !whiteball.isfoulsound) {
									
									
									audio.PlayOneShot (foulsound);
									whiteball.isgoodshootsound = true;
									whiteball.isfoulsound = true;
									
								}
								Debug.Log ("player 2 counter = " + counter2);
								StartCoroutine (ball.WhiteReset ());
									
									
							} else if (collider.tag == "ball_strip") {
								
								whiteball.is_firstplayer = true;
								
								if (!whiteball.isgoodshootsound && !whiteball.isfoulsound) {
									
									
									audio.PlayOneShot (goodshoot);
									whiteball.isgoodshootsound = true;
									whiteball.isfoulsound = true;
									
								}
									
									
								counter1++;
								whiteball.is_firstplayer = true;
								Debug.Log ("player 1 counter = " + counter1);
									
									
							} else if (collider.tag == "8ball") {
								if (counter1 >= 7) {
										
									Debug.Log ("player 1 Win");
									player1win.active = true;
									yield return new WaitForSeconds (3);
									player1win.active = false;
									ball.GameOverShow ();
								} else {
									Debug.Log ("player 2 Win");
									player2win.active = true;
									yield return new WaitForSeconds (3);
									player2win.active = false;
									ball.GameOverShow ();
								}
							}
						}
					} else {
						
						// Player 2 is on turn, and is_solid false means player 2 owns solids.
						if (is_solid==false) {
						
							if (collider.tag == "ball_solid") {
								
								whiteball.is_firstplayer = false;
								
								if (!whiteball.isgoodshootsound && !whiteball.isfoulsound) {
									
									
									audio.PlayOneShot (goodshoot);
									whiteball.isgoodshootsound = true;
									whiteball.isfoulsound = true;
									
								}
									
									
								counter2++;
								whiteball.is_firstplayer = false;
								Debug.Log ("player 2 counter = " + counter2);
									
									
							} else if (collider.tag == "ball_strip") {
								// Stripes belong to player 1 here, so the ball counts for them and
								// the turn passes back as a foul.
								counter1++;
								whiteball.is_firstplayer = true;
								if (!whiteball.isgoodshootsound && !whiteball.isfoulsound) {
									
									
									audio.PlayOneShot (foulsound);
									whiteball.isgoodshootsound = true;
									whiteball.isfoulsound = true;
									
								}
								Debug.Log ("player 2 Foul");
								StartCoroutine (ball.WhiteReset ());
									
									
							} else if (collider.tag == "8ball") {
								// Player 2 needs seven of their own balls before the 8 ball,
								// otherwise player 1 wins.
								if (counter2 >= 7) {
										
									Debug.Log ("player 2 Win");
									player2win.active = true;
									yield return new WaitForSeconds (3);
									player2win.active = false;
									ball.GameOverShow ();
								} else {
									Debug.Log ("player 1 Win");
									player1win.active = true;
									yield return new WaitForSeconds (3);
									player1win.active = false;
									ball.GameOverShow ();
								}
							}
						} else {
							// is_solid true puts player 2 on stripes, so a solid is a foul that
							// credits player 1 and hands them the turn.
							if (collider.tag == "ball_solid") {
								counter1++;
								whiteball.is_firstplayer = true;
								Debug.Log ("player 2 Foul");
								if (!whiteball.isgoodshootsound && !whiteball.isfoulsound) {
									
									
									audio.PlayOneShot (foulsound);
									whiteball.isgoodshootsound = true;
									whiteball.isfoulsound = true;
									
								}
								Debug.Log ("player 1 counter" + counter1);
								StartCoroutine (ball.WhiteReset ());
									
									
							} else if (collider.tag == "ball_strip") {
								
								whiteball.is_firstplayer = false;
								
								if (!whiteball.isgoodshootsound && !whiteball.isfoulsound) {
									
									
									audio.PlayOneShot (goodshoot);
									whiteball.isgoodshootsound = true;
									whiteball.isfoulsound = true;
									
								}
									
									
								counter2++;
								whiteball.is_firstplayer = false;
								Debug.Log ("player 2 counter" + counter2);
									
									
							} else if (collider.tag == "8ball") {
								if (counter2 >= 7) {
									player2win.active = true;
									Debug.Log ("player 2 Win");
									yield return new WaitForSeconds (3);
									player2win.active = false;
									ball.GameOverShow ();
								} else {
									player1win.active = true;
									Debug.Log ("player 1 Win");
									yield return new WaitForSeconds (3);
									player1win.active = false;
									ball.GameOverShow ();
								}
							}
						
						}
					}
				}
			}
			// Reached for every abyss entry, after the three-second wait when the 8 ball ends the
			// game: mass is set to 1 and a downward force of 100 pushes the ball down.
			rigidbody.mass = 1;
			rigidbody.AddForce (new Vector3 (0, -100f, 0));
		}
		
		
	}
	
	public virtual void Main ()
	{
	}
	
}
