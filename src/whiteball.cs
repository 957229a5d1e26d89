using UnityEngine;
using System.Collections;

public class whiteball : MonoBehaviour 
{
	public static bool is_firstplayer = true;
	public static bool isgoodshootsound;
	public static bool isfoulsound;
	public GUITexture solid;
	public GUITexture strip;
	public GUITexture foul;
	public GameObject cam;
	public GameOver gameover;
	public VictorySoundPlayer victory;
	public float force = 500.0f;
	public float topHeight = 150.0f;
	private Vector3 spot;

	public void Awake () {
		spot = transform.position;
	}

	/// <summary>
	/// A new game: the statics outlive a scene load, so the last game's state is cleared here.
	/// </summary>
	public IEnumerator Restart () {
		otherBalls.first_time_ball_inpocket = false;
		otherBalls.is_solid = false;
		otherBalls.counter1 = 0;
		otherBalls.counter2 = 0;
		otherBalls.istriger = false;
		is_firstplayer = true;
		isgoodshootsound = false;
		isfoulsound = false;
		solid.active = false;
		strip.active = false;
		BackToSpot();
		yield break;
	}

	public IEnumerator WhiteReset () {
		foul.active = true;
		yield return new WaitForSeconds(2);
		foul.active = false;
		BackToSpot();
	}

	/// <summary>
	/// Button_Click_Listener flips isZoom before this runs: zoomed, the camera leaves its orbit and
	/// looks straight down from above the cue ball, keeping its heading.
	/// </summary>
	public IEnumerator CamZOom () {
		MouseOrbit orbit = (MouseOrbit)cam.GetComponent(typeof(MouseOrbit));
		orbit.enabled = !Button_Click_Listener.isZoom;
		if (Button_Click_Listener.isZoom)
		{
			cam.transform.position = transform.position + new Vector3(0, topHeight, 0);
			cam.transform.rotation = Quaternion.Euler(90, cam.transform.eulerAngles.y, 0);
		}
		else
			orbit.BallPositoin();
		yield break;
	}

	public void GameOverShow () {
		gameover.GameOverShow();
		victory.playSoundOfVictory(true);
	}

	/// <summary>
	/// The shot, flat on the table along the camera's heading. The turn passes first, since
	/// otherBalls gives it back on the first ball pocketed, and the shot's flags are cleared.
	/// </summary>
	public void OnMouseUp () {
		is_firstplayer = !is_firstplayer;
		otherBalls.istriger = false;
		isgoodshootsound = false;
		isfoulsound = false;
		Debug.Log("shot; a miss leaves the turn to player " + (is_firstplayer ? 1 : 2));
		rigidbody.AddForce(Quaternion.Euler(0, cam.transform.eulerAngles.y, 0) * new Vector3(0, 0, force));
	}

	private void BackToSpot () {
		transform.position = spot;
		rigidbody.velocity = Vector3.zero;
	}

	public void Main () {
	}       
}
