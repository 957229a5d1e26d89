/*
 * An empty component: Start, Update and Main have no bodies.
 */
using UnityEngine;

public class buttons : MonoBehaviour 
{

	public void Start () {

	} 


	public void Update () {
	}

	public void Main () {
	}       
}
