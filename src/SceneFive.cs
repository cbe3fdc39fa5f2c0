/*
 * Runs the ending scene. It clears GameManager.Instance.eatCount, slides Text into place, adds
 * EatScript2 to Scene_5 after 1.3 seconds, sets rateusbol, and two seconds later shows the
 * RateUSDailouge callout. Update moves the end buttons once eatCount reaches 6. Home and Replay
 * wait 0.3 seconds, destroy Cake, and then load scene 0 or scene 1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SceneFive : MonoBehaviour {


	IEnumerator Start ()
	{
		// Resetting the count here makes Update count the six bites from zero each time this scene
		// starts.
		GameManager.Instance.eatCount = 0;

		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Text"),iTween.Hash("x" ,0.1158267f ,"y" ,1.945891f ,"time" ,0.2f ,"islocal" ,true , "easetype" , iTween.EaseType.linear));
		
		
		yield return new WaitForSeconds(1f);
		
		// Eating starts only after the text has finished moving.
		GameObject.Find("Scene_5").AddComponent<EatScript2>();

		GameManager.Instance.rateusbol = true;

		yield return new WaitForSeconds(2f);
		FindObjectOfType<RateUSDailouge>().ShowCallOut();


	}

	void HomeBtn ()
	{

		GameObject.Find ("BtnSound").GetComponent<AudioSource> ().Play ();
		StartCoroutine ("WaitHome");
	}
	
	IEnumerator WaitHome ()
	{
		yield return new WaitForSeconds (0.3f);

		Destroy (GameObject.Find ("Cake"));
		Application.LoadLevel (0);
	}
	
	void ReplayBtn ()
	{

		GameObject.Find ("BtnSound").GetComponent<AudioSource> ().Play ();
		AdsHandler.Instance.ShowChartbost();
		StartCoroutine ("WaitReplay");
	}

	IEnumerator WaitReplay()
	{
		yield return new WaitForSeconds (0.3f);
		
		Destroy (GameObject.Find ("Cake"));
		Application.LoadLevel (1);
	}

	
	void RateBtn ()
	{

		GameObject.Find ("BtnSound").GetComponent<AudioSource> ().Play ();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.cake.maker.game");
	}

	void Update ()
	{
		// After six bites the end buttons move to their fixed positions. Runs one time only: setting
		// the count to 7 stops this block from repeating on every frame.
		if (GameManager.Instance.eatCount == 6) {
			GameObject.Find ("ReplayBtn").transform.position = new Vector2 (-3.953527f, 1.76207f);
			GameObject.Find ("HomeBtn").transform.position = new Vector2 (-3.923725f, 0.2978145f);
			GameObject.Find ("RateBtn").transform.position = new Vector2 (-3.92f, -1.19f);
			GameObject.Find ("WellSound").GetComponent<AudioSource> ().Play ();
			GameManager.Instance.eatCount = 7;
				
		}
	}

}
