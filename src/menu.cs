/*
 * Runs the main menu intro: a full-screen texture drawn in OnGUI fades from opaque to clear, an
 * intro sound plays half a second in, and after three seconds a force pushes the white object.
 * fadeIn and fadeOut only set the fade direction; OnGUI does the actual fading on every GUI event.
 */
using UnityEngine;
using System.Collections;

public class menu : MonoBehaviour 
{
	public GameObject white;
	public Texture2D fadeOutTexture;

	public float fadeSpeed = 0.3f;
	public float drawDepth = -1000;
	private float alpha = 1.0f;
	private int fadeDir = -1;
 
	public AudioClip animationsound;

	public void Start ()
	{
		Debug.Log("MainMenu");
		StartCoroutine(AudioSound());
		audio.Play();
   	
		alpha=1;
		StartCoroutine(fadeIn());
	}

	public void Update () {
		// On Android, Escape on the main menu quits the app.
		if (Application.platform== RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape))
			Application.Quit();
	}

	public void OnGUI()
	{
		// With one call per frame and fadeSpeed 0.3, alpha falls from 1 to 0 in about 3.3 seconds;
		// extra GUI events in a frame make it faster.
		alpha += fadeDir * fadeSpeed * Time.deltaTime;

		alpha = Mathf.Clamp01(alpha);
		Color color = GUI.color;
		color.a = alpha;
		GUI.color = color;
		// A depth of -1000 draws this overlay in front of GUI with higher depth values.
		GUI.depth = (int)drawDepth;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
	}

	public IEnumerator fadeIn()
	{
		fadeDir = -1;
		yield return new WaitForSeconds(3);
        
		white.rigidbody.AddForce(new Vector3(1000, 0, 0));
        
	}
        
        
	public IEnumerator fadeOut()
	{
		fadeDir = 1;
		yield return new WaitForSeconds(1);
		// Destroys this whole object, which ends the overlay along with the fade.
		Destroy(gameObject);
	}

	public void Credits()
	{
		animation.CrossFade("Menu_camera_creditsRun", 0.2f);
      
	}
    
	public IEnumerator AudioSound ()
	{
		yield return new WaitForSeconds(0.5f);
		audio.PlayOneShot (animationsound);
    
	}
    
	public void Main () {
	}       
}
