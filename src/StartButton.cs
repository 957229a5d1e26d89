/*
 * Holds references to cameras, cue and cue ball; its methods have empty bodies, so it only stores
 * these references.
 */
using UnityEngine;

public class StartButton : MonoBehaviour 
{
	public GameObject cam;
	public GameObject menucam;
	public whiteball CueBall;
	public GameObject cue;
	public whiteball cueadust1;

	public void Start () {

	}

	public void OnMouseDown ()
	{

	}

	public void Update () {

	}

	public void Main () {
	}       
}
