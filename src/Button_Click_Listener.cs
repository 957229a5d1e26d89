/*
 * Drives the menu and in-game buttons: each instance carries a btn_type string, swaps its
 * GUITexture between a normal and a highlighted texture, and on mouse release runs the matching
 * branch of buttonAction. Pause and zoom state live in static fields, so every button instance and
 * MouseOrbit share one value. Pausing sets Time.timeScale to 0, and restart, retry, resume and
 * mainmenu set it back to 1, because the time scale carries over scene loads. Ads are requested by
 * sending messages to a scene object found by the name Admob.
 */
using UnityEngine;
using System.Collections;

public class Button_Click_Listener : MonoBehaviour {
	
	
	/// <summary>
	/// Static so the mode chosen in the menu survives loading the game scene; practice sets it true
	/// and 2player sets it false.
	/// </summary>
	public static bool is_Oneplayer=true;
	public static bool isMusicOn = true; 
	/// <summary>
	/// Selects the branch in buttonAction and buttonAction2; a value matching no branch makes a
	/// click do nothing beyond the texture swap.
	/// </summary>
	public string btn_type;
	public GUITexture level_guitexture; 
	public GUITexture splash;
	/// <summary>
	/// Index 0 is the normal texture and index 1 the highlighted one, so at least two entries are
	/// required.
	/// </summary>
	public Texture2D[] level_tex2d;   
	public AudioClip click_BtnSound;
	public whiteball whiteballforce;
	public GameObject onpause_guiwindow;
	public GameObject gameover_guiwindow;
	/// <summary>
	/// MouseOrbit's Escape handler toggles this same flag, which keeps the pause window and time
	/// scale in step whichever path pauses.
	/// </summary>
	public static bool ispause;
	public static bool isZoom;
	public bool isescape;
	public bool forHeyzAds;
   
	public void Start() {
		// Statics survive scene reloads, and restart does not clear this flag, so each new scene
		// must reset it here.
		ispause=false;
		forHeyzAds=false;
	}

	public void Update () {
		// Escape acts only in the scene at build index 1; it uses the non-coroutine action set and
		// then shows an ad.
		if(Input.GetKeyUp(KeyCode.Escape) && Application.loadedLevel ==1){
			buttonAction2();
			ShowAdd();
			print ("dfdf");
		} 
		// A touch highlights only when it begins on this texture, but any ending touch anywhere
		// restores the normal texture.
		if (Input.touchCount > 0) {
			foreach (Touch touch in Input.touches) {
       
				if(touch.phase == TouchPhase.Began &&  level_guitexture.HitTest(touch.position))
				{
					audio.PlayOneShot(click_BtnSound);		
					level_guitexture.texture = level_tex2d[1];
				}
            
				if(touch.phase == TouchPhase.Ended)
				{
					level_guitexture.texture = level_tex2d[0];
				}
              
			}
		}
	}

	public void OnMouseEnter ()
	{ level_guitexture.texture = level_tex2d[1];}

	public void OnMouseExit ()
	{ level_guitexture.texture = level_tex2d[0];}

	public void OnMouseUp ()
	{
		// Runs as a coroutine because practice and 2player wait two seconds before loading.
		StartCoroutine(buttonAction());
	}

	/// <summary>
	/// The Escape subset: only restart, resume and mainmenu respond here; other types do nothing.
	/// </summary>
	public void buttonAction2 () {

		if(btn_type == "restart")
		{Application.LoadLevel ("game");
			onpause_guiwindow.SetActiveRecursively(false);
			gameover_guiwindow.SetActiveRecursively(false);
			Time.timeScale=1;
		}
	
		else if(btn_type == "resume")
		{Time.timeScale=1;
			ispause = false;
			Debug.Log("I am resume button");
			onpause_guiwindow.SetActiveRecursively(false);
		}
		else if(btn_type== "mainmenu")
		{splash.active = true;
			Time.timeScale=1;
			GameOver.forHeyzAds=false;
			Application.LoadLevel("MainMenu");	
			onpause_guiwindow.SetActiveRecursively(false);
		}
	}
 
	public IEnumerator buttonAction () {

		if(btn_type == "restart")
		{Application.LoadLevel ("game");
			onpause_guiwindow.SetActiveRecursively(false);
			gameover_guiwindow.SetActiveRecursively(false);
			Time.timeScale=1;
			GameOver.forHeyzAds=false;
		}
   
		else if(btn_type == "practice")
		{   GameObject.Find("Admob").SendMessage("unityds");
			// Gives the ad request two seconds before the scene changes; is_Oneplayer is set only
			// after the wait.
			yield return new WaitForSeconds(2);
			is_Oneplayer=true;
		              
			splash.active = true;
			Application.LoadLevel ("game");
		} 
        
		else if(btn_type == "2player")
		{
			GameObject.Find("Admob").SendMessage("hyzapps");
			yield return new WaitForSeconds(2);
			is_Oneplayer=false;   
			splash.active = true;          
			Application.LoadLevel ("game");  
	           
		} 
        
		else if(btn_type== "more")
			Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");   
    
		else if(btn_type== "credits")
		{
			GameObject.Find("Share").SendMessage("CallShareFunc");
	 
		}
    
		else if(btn_type== "rating")
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.snooker.billiard.pool8.ball");
	 
		}
		else if(btn_type== "arcade"){}
   	
		else if(btn_type == "retry")
		{
			Time.timeScale=1;
			forHeyzAds=false;
			onpause_guiwindow.SetActiveRecursively(false);
			gameover_guiwindow.SetActiveRecursively(false);
			GameOver.forHeyzAds=false;	  
			Application.LoadLevel ("game");
		}
		else if(btn_type == "pause")
		{Debug.Log("I am pause button");

			ShowAdd();
			// Toggles pause: the first press freezes time and opens the pause window, a second
			// press resumes.
			if (!ispause)
			{ispause = true;
				Time.timeScale=0;
				onpause_guiwindow.SetActiveRecursively(true);	
				GameObject.Find("pause dialog/mainmenu").SendMessage ("PlayAnimation");

			}
			else
			{Time.timeScale=1;
				onpause_guiwindow.SetActiveRecursively(false);
				ispause = false;
			}
		}
   	
   	
		else if(btn_type == "resume")
		{Time.timeScale=1;
			forHeyzAds=false;
			ispause = false;
			Debug.Log("I am resume button");
			onpause_guiwindow.SetActiveRecursively(false);
		}
		else if(btn_type== "mainmenu")
		{splash.active = true;
			Time.timeScale=1;
			forHeyzAds=false;
			GameOver.forHeyzAds=false;

			Application.LoadLevel("MainMenu");	
			onpause_guiwindow.SetActiveRecursively(false);
		}
		else if(btn_type == "camtop")
		{
			// Both branches play the same animation and coroutine; only the flipped isZoom value
			// differs.
			if(isZoom)
			{
				isZoom=false;
				animation.Play("camviewslide");
				StartCoroutine(whiteballforce.CamZOom());
			}
			else
			{
				isZoom=true;
				animation.Play("camviewslide");
				StartCoroutine(whiteballforce.CamZOom());
			}
		}

	}

	public void PlayAnimation()
	{
		animation.Play();
	}

	public void ShowAdd()
	{
		// Integer Random.Range excludes its upper bound, so curAdd is 0 or 1.
		int curAdd = Random.Range(0,2);
		Debug.Log("forHeyzAds value "+forHeyzAds);
		if(curAdd == 0 )
		{
			Debug.Log("Curent add: "+curAdd);
			GameObject.Find("Admob").SendMessage("hyzapps");
		}
		if(curAdd == 1 )
		{
			GameObject.Find("Admob").SendMessage("ShowInterstitial");
			Debug.Log("Curent add: "+curAdd);
		}
		if(curAdd == 2 )
		{
			Debug.Log("Curent add: "+curAdd);
			GameObject.Find("Admob").SendMessage("hyzapp");
		}
	
	}

	public bool IsMobile () {
		return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
	} 

	public void Main () {
	}
}
