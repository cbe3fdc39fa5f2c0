/*
 * Starts the menu: resumes BgSound if it is stopped, plays the heart and star particles, animates
 * PlayBtn in timed steps and calls AdsHandler.Instance.ShowChartbost. PlayBtn plays PlaySound and
 * loads the next scene after 0.3 seconds.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {



	// Use this for initialization
	IEnumerator  Start () {

		// A zero wait still yields once, so the rest of Start runs on a later frame.
		yield return new WaitForSeconds (0);
		// Play is called only when the track is stopped, so a track that is already running does
		// not restart.
		if (GameObject.Find ("BgSound").GetComponent<AudioSource> ().isPlaying == false) {
			GameObject.Find ("BgSound").GetComponent<AudioSource> ().Play();
		}

		GameObject.Find ("HeartParticls").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("StarParticls").GetComponent<ParticleSystem> ().Play ();

		yield return new WaitForSeconds (0.15f);
		iTween.ScaleTo (GameObject.Find ("PlayBtn"), iTween.Hash ("x", 0.75f, "y", 0.75f, "time", 0.2f, "easeType",iTween.EaseType.linear));

		yield return new WaitForSeconds (0.12f);
		iTween.RotateBy (GameObject.Find ("PlayBtn"), iTween.Hash ("z", -360,"speed",80f, "easetype", iTween.EaseType.spring));
		iTween.ScaleTo (GameObject.Find ("PlayBtn"), iTween.Hash ("x", 0.76f, "y", 0.76f, "time", 1f, "easeType",iTween.EaseType.spring,"loopType",iTween.LoopType.pingPong));
	
		AdsHandler.Instance.ShowChartbost();

	}
	
	void PlayBtn ()
	{

		StartCoroutine ("WaitPlay");
		GameObject.Find ("PlaySound").GetComponent<AudioSource>().Play();
	}
	
	IEnumerator WaitPlay ()
	{
		yield return new WaitForSeconds (0.3f);
	
		// Loads the scene after the current one in build order; for example, index 0 leads to
		// index 1.
		Application.LoadLevel (Application.loadedLevel + 1);
	}

	void Update () {


	}
}
