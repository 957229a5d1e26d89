/*
 * Orbits the game camera around target at a fixed distance: angles x and y accumulate input, y is
 * clamped to yMinLimit..yMaxLimit, and the position is the target plus the rotated vector (0, 0,
 * -distance). Off mobile the camera follows the mouse axes every physics step; on mobile it moves
 * only while a touch drags over level_guitexture. Escape on Android creates an ad object and
 * toggles the same shared pause flag and window as the pause button.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Orbit")]
public class MouseOrbit : MonoBehaviour 
{

	public Transform target;
	public float distance = 100.0f;
    
	public float xSpeed = 250.0f;
	public float ySpeed = 120.0f;
    
	public int yMinLimit = -20;
	public int yMaxLimit = 80;
    
	private float x = 0.0f;
	private float y = 0.0f;
    
    
	public GUITexture level_guitexture; 
	public whiteball cueadust; 
	public int ScreenHeight = Screen.height;
	public int PanelWidth = Screen.width/6;
	public GUITexture splash;
	public GameObject onpause_guiwindow;

     
	public void Start () {
		// Reads the angles again after Awake's placement, so x and y start from the rotation Awake
		// set.
		var angles = transform.eulerAngles;
		x = angles.y;
		y = angles.x;
		GameObject.Find("GameMusic").SendMessage("GameMusicOn");
            
		// Keeps physics from rotating the camera's own body.
		if ( rigidbody ){rigidbody.freezeRotation = true; }
	}

	/// <summary>
	/// Awake runs before Start, so the first placement reads the scene's angles itself.
	/// </summary>
	public void Awake () {
		x = transform.eulerAngles.y;
		y = transform.eulerAngles.x;
		BallPositoin(); 
	}


	public void Update () {
		// Mirrors the pause button's toggle: paused resumes at time scale 1, otherwise time
		// freezes and the pause dialog opens.
		if (Application.platform== RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape)){
			GameObject g1 = new GameObject("Admob");
			g1.AddComponent ("AdmobInterstitial");
 
			if (Button_Click_Listener.ispause)
			{Time.timeScale=1;
				onpause_guiwindow.SetActiveRecursively(false);
				Button_Click_Listener.ispause = false;
			}
			else
			{Button_Click_Listener.ispause = true;
				Time.timeScale=0;
				onpause_guiwindow.SetActiveRecursively(true);	
				GameObject.Find("pause dialog/mainmenu").SendMessage ("PlayAnimation");
			}
 
		} 
	}

	public void FixedUpdate () {
		if (target)
		{
			if (Input.touchCount > 0) {
				foreach (Touch touch in Input.touches) {
					if (touch.phase == TouchPhase.Moved &&  level_guitexture.HitTest(touch.position))
					{    x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
						y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
          
						print("x :" +x+", y :"+y);
						y = ClampAngle(y, yMinLimit, yMaxLimit);
						Quaternion rotation = Quaternion.Euler(y, x, 0);
						Vector3 position = rotation * new Vector3(0.0f, 0.0f, -(distance)) + target.position;
						transform.rotation = rotation;
						transform.position = position;
					}
				}
			}
            
			if(!IsMobile())
				BallPositoin();
         
		}
	}
    
	/// <summary>
	/// Wraps by one turn only when beyond ±360, then clamps; 370 with limits -20..80 becomes 10,
	/// and -30 becomes -20.
	/// </summary>
	public static float ClampAngle (float angle, float min, float max) {
		if (angle < -360)
			angle += 360;
		if (angle > 360)
			angle -= 360;
		return Mathf.Clamp (angle, min, max);
	}
    
    
	public bool IsMobile () {
		return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
	}
 
	/// <summary>
	/// Called from Awake and each FixedUpdate off mobile; target must be assigned before Awake
	/// runs.
	/// </summary>
	public void BallPositoin ()
	{
		x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
		y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
          
		y = ClampAngle(y, yMinLimit, yMaxLimit);
		Quaternion rotation = Quaternion.Euler(y, x, 0);
		// With y 30, x 0 and distance 100, the offset is (0, 50, -86.6): behind and above the
		// target.
		Vector3 position = rotation * new Vector3(0.0f, 0.0f, -(distance)) + target.position;
		transform.rotation = rotation;
		transform.position = position;
	}


	public void Main () {
	}       
}
