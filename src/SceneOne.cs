/*
 * Runs a two-part slicing screen. Start slides the first slice in and animates a hint, then each
 * press of Die or Die2 advances a counter in GameManager.Instance through three stages. The first
 * counter's third stage brings in the second slice, and the second counter's third stage reveals
 * the Next button, which loads the next scene after an ad.
 */
using UnityEngine;
using System.Collections;

public class SceneOne : MonoBehaviour
{

	/// <summary>
	/// Waits 0.1 s before touching the scene, then resets both press counters and disables both Die
	/// buttons before the first slice slides in.
	/// </summary>
	IEnumerator Start ()
	{
		yield return new WaitForSeconds (0.1f);
		GameManager.Instance.slice = 0;
		GameManager.Instance.slice2 = 0;
		GameObject.Find ("Die").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Die2").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("Slice"), iTween.Hash ("x", 2.934411f, "y", -1.200492f, "time", 0.3f, "delay", 0.1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.3f);
		// The hint is placed at x 0.88 and then ping-pongs to x -0.33 until the scene changes.
		GameObject.Find ("Indication").transform.position = new Vector2 (0.88f, -0.92f);
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find ("Indication"), iTween.Hash ("x", -0.33f, "y", -0.92f, "time", 0.2f, "delay", 0.1f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
	}
	/// <summary>
	/// slice counts presses of Die: 1 pushes the die into the slice, 2 swaps to the die holding the
	/// piece and sends Slice off to x 7.2, 3 disables Die, moves it aside and brings Slice2 in.
	/// Later presses match no stage and only play particles and the cut sound.
	/// </summary>
	private void DieBtn_Fun()
	{
		GameManager.Instance.slice += 1;

		GameObject.Find ("TopingParticls2").GetComponent<ParticleSystem> ().Play ();
		if(GameManager.Instance.slice == 1)
		{
			GameObject.Find ("Indication2").transform.position = new Vector2 (1.24f, -1.07f);
			GameObject.Find ("Die").GetComponent<tk2dSprite> ().SetSprite ("die-in-slice");
			GameObject.Find ("Slice").GetComponent<tk2dSprite> ().SetSprite ("slice-after-cut");
			iTween.MoveTo (GameObject.Find ("Die"), iTween.Hash ("x", 0.3258657f, "y", -1.203017f, "time", 0.1f, "easetype", iTween.EaseType.linear));
		}
		if(GameManager.Instance.slice == 2)
		{
			GameObject.Find ("Die").GetComponent<tk2dSprite> ().SetSprite ("die-with-slice");
			iTween.MoveTo (GameObject.Find ("Slice"), iTween.Hash ("x", 7.217389f, "y", -1.150749f, "time", 0.3f, "easetype", iTween.EaseType.linear));
		}
		if(GameManager.Instance.slice == 3)
		{
			GameObject.Find ("Die").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("Die").GetComponent<tk2dSprite> ().SetSprite ("slice-cut");
			iTween.MoveTo (GameObject.Find ("Die"), iTween.Hash ("x", -3.956225f, "y", -1.365923f, "time", 0.2f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("Slice2"), iTween.Hash ("x", 2.934411f, "y", -1.200492f, "time", 0.3f, "delay", 0.1f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("Indication2").transform.position = new Vector2 (7.1f, -1.07f);


		}
		GameObject.Find ("CutSound").GetComponent<AudioSource>().Play();

	}
	/// <summary>
	/// Same three stages for Die2 and Slice2; stage 3 also moves NextBtn into view and plays the
	/// heart and star particles.
	/// </summary>
	private void DieBtn_Fun2()
	{
		GameManager.Instance.slice2 += 1;

		GameObject.Find ("TopingParticls2").GetComponent<ParticleSystem> ().Play ();
		if(GameManager.Instance.slice2 == 1)
		{
			GameObject.Find ("Indication2").transform.position = new Vector2 (1.24f, -1.07f);
			GameObject.Find ("Die2").GetComponent<tk2dSprite> ().SetSprite ("die-in-slice");
			GameObject.Find ("Slice2").GetComponent<tk2dSprite> ().SetSprite ("slice-after-cut");
			iTween.MoveTo (GameObject.Find ("Die2"), iTween.Hash ("x", 0.3258657f, "y", -1.203017f, "time", 0.1f, "easetype", iTween.EaseType.linear));
		}
		if(GameManager.Instance.slice2 == 2)
		{
			GameObject.Find ("Die2").GetComponent<tk2dSprite> ().SetSprite ("die-with-slice");
			iTween.MoveTo (GameObject.Find ("Slice2"), iTween.Hash ("x", 7.217389f, "y", -1.150749f, "time", 0.3f, "easetype", iTween.EaseType.linear));
		}
		if(GameManager.Instance.slice2 == 3)
		{
			GameObject.Find ("Die2").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("Die2").GetComponent<tk2dSprite> ().SetSprite ("slice-cut");
			iTween.MoveTo (GameObject.Find ("Die2"), iTween.Hash ("x", -2.282407f, "y", -0.5770896f, "time", 0.2f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("NextBtn"), iTween.Hash ("x", 3.828162f, "y", -1.531265f, "time", 0.1f, "delay", 0.3f, "easetype", iTween.EaseType.linear));

			GameObject.Find ("HeartParticls").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("StarParticls").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("Indication2").transform.position = new Vector2 (7.1f, -1.07f);


		}
		GameObject.Find ("CutSound").GetComponent<AudioSource>().Play();

	}

	/// <summary>
	/// The coroutine is started by name, so WaitForNext must keep that exact name; the next build
	/// index loads 0.3 s after the interstitial request.
	/// </summary>
	private void NextButton()
	{
		StartCoroutine ("WaitForNext");
		GameObject.Find ("NextSound").GetComponent<AudioSource> ().Play ();
		AdsHandler.Instance.ShowIntestitial ();
		print ("NextButton");
	}

	IEnumerator WaitForNext()
	{
		yield return new WaitForSeconds (0.3f);
		Application.LoadLevel(Application.loadedLevel + 1);
		print ("NextButton");

	}

    /// <summary>
    /// Escape goes back one build index at any point in the sequence.
    /// </summary>
    void Update() {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(Application.loadedLevel - 1);
        }
    }
}
