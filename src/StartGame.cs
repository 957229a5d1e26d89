/*
 * Starts a round: finds the scene object named white, takes its whiteball component, enables the
 * MouseOrbit on cam and runs the cue ball's Restart coroutine.
 */
using UnityEngine;

public class StartGame : MonoBehaviour 
{
	public GameObject cam;
	public GameObject menucam;
	public whiteball CueBall;
	public GameObject cue;
	public whiteball cueadust1;

	public void Start () {
		// Replaces any inspector value in CueBall; an object named white must exist.
		CueBall=(whiteball)GameObject.Find("white").GetComponent(typeof(whiteball));
		((MouseOrbit)cam.GetComponent(typeof(MouseOrbit))).enabled=true;
   
		StartCoroutine(CueBall.Restart());
    
	}

	public void Update () {

	}

	public void Main () {
	}       
}
