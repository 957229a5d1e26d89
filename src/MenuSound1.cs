/*
 * Runs the sound on/off button: the choice is saved in PlayerPrefs under sound (1 on, 0 off),
 * mirrored in the static is_Sound_On, and applied by sending PlayMusic or StopMusic to the object
 * named Music. Touches toggle it in Update, while mouse release toggles it in OnMouseUp only off
 * mobile, so on devices only the touch path toggles. Each texture array holds the plain texture at
 * index 0 and the highlighted one at index 1.
 */
using UnityEngine;
	

public class MenuSound1 : MonoBehaviour 
{
	public GUITexture menuSound;
	public Texture2D[] Sound_tex_on;
	public Texture2D[] Sound_tex_off; 
	
	public AudioClip click;
	public static bool is_Sound_On;
	public static bool is_touch_on_btn;


	
	public void Start()
	{

		// GetInt returns 0 for a missing key, so this block runs on the first launch only and
		// seeds sound as on.
		if(PlayerPrefs.GetInt("is_first time game install ")==0)
		{
			PlayerPrefs.SetInt("is_first time game install ",1);

			PlayerPrefs.SetInt("sound",1);
			is_Sound_On=true;

			PlayerPrefs.SetInt("currentCar",1);
		}
  
		// Reapplies the saved choice on every load of this scene, so the global volume matches the
		// stored setting.
		if(PlayerPrefs.GetInt("sound")==1)
		{
			is_Sound_On=true;
			GameObject.Find("Music").SendMessage("PlayMusic");   
		}
		else
		{
			is_Sound_On=false;   
			GameObject.Find("Music").SendMessage("StopMusic");   
		}
    
		if(is_Sound_On)
		{
			print("sound on ");
			menuSound.texture = Sound_tex_on[0];

		}
		else
		{
			print("sound off ");
			menuSound.texture = Sound_tex_off[0];
		}
    
	}

	public void Update ()
	{
		if (Input.touchCount > 0) {
			foreach (Touch touch in Input.touches) {
				// Turning off shows the highlighted off texture and saves 0; turning on shows the
				// plain on texture and saves 1.
				if(touch.phase == TouchPhase.Began &&  menuSound.HitTest(touch.position))
				{
					if(is_Sound_On)
					{  is_Sound_On=false;
						GameObject.Find("Music").SendMessage("StopMusic");  
						if(is_Sound_On)
						{
							print("sound on selector");
							menuSound.texture = Sound_tex_on[1];
	
						}
						else
						{
							print("sound off selector");
							menuSound.texture = Sound_tex_off[1];
						}
						audio.PlayOneShot(click);  
						PlayerPrefs.SetInt("sound",0);

					}
					else
					{   is_Sound_On=true;
						if(is_Sound_On)    
							menuSound.texture = Sound_tex_on[0];
						else
							menuSound.texture = Sound_tex_off[0];

						PlayerPrefs.SetInt("sound",1);     
						GameObject.Find("Music").SendMessage("PlayMusic");   
               
					}
				}
			}
		}
	}

	/// <summary>
	/// Hovering highlights the texture for the current state and plays the click.
	/// </summary>
	public void OnMouseEnter ()
	{  if(is_Sound_On)
		{
			print("sound on selector");
			menuSound.texture = Sound_tex_on[1];

		}
		else
		{
			print("sound off selector");
			menuSound.texture = Sound_tex_off[1];
		}
		audio.PlayOneShot(click);
	}

	public void OnMouseExit ()
	{ if(is_Sound_On)
		{
			print("sound on selector");
			menuSound.texture = Sound_tex_on[0];

		}
		else
		{
			print("sound off selector");
			menuSound.texture = Sound_tex_off[0];
		}
	}


	public void OnMouseUp ()
	{ 
		// Desktop path; mobile taps are handled in Update instead.
		if(!IsMobile())
		{  if(is_Sound_On)
			{  is_Sound_On=false;
				GameObject.Find("Music").SendMessage("StopMusic");  
				menuSound.texture = Sound_tex_off[1];
				audio.PlayOneShot(click);
				PlayerPrefs.SetInt("sound",0);

			}
			else
			{   is_Sound_On=true;
		              
				menuSound.texture = Sound_tex_on[1];
				PlayerPrefs.SetInt("sound",1);     
				GameObject.Find("Music").SendMessage("PlayMusic");   
               
			}
		}
	}

	public bool IsMobile () {
		return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
	} 

	public void Main () {
	}
}
