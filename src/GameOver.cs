/*
 * Shows the game-over window and, once until it is hidden, creates one randomly chosen ad object;
 * the static forHeyzAds flag blocks repeats and is cleared by GameOverHide and by several
 * Button_Click_Listener actions.
 */
using UnityEngine;

public class GameOver : MonoBehaviour 
{
	public static bool forHeyzAds;
	public GameObject gameover_guiwindow;
	
	public void Start () {
		Debug.Log("I am Game Over");
	}

	public void Update () {
	
	}
	
	public void GameOverShow()
	{
		gameover_guiwindow.SetActiveRecursively(true);
		// curAdd is 0 or 1, so exactly one branch runs while forHeyzAds is false.
		int curAdd = Random.Range(0,2);
		
		Debug.Log("Curent add: "+curAdd);
		if(curAdd == 0 && !forHeyzAds)
		{GameObject g1 = new GameObject("Admob");
			g1.AddComponent ("AdmobInterstitial");
			forHeyzAds=true;
		}
		if(curAdd == 1 && !forHeyzAds)
		{GameObject g2 = new GameObject("HeyzapAds");
			g2.AddComponent ("HeyzapAdding");
			forHeyzAds=true;
		}
	}

	public void GameOverHide()
	{
		gameover_guiwindow.SetActiveRecursively(false);
		forHeyzAds=false;
	}

	public void Main () {
	}       
}
