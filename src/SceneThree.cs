/*
 * Runs a strawberry-picking step. Start clears the two strawberry counts held on GameManager,
 * slides HandPick in and sets Indication moving back and forth. Hand_Call1 and Hand_Call2 each
 * start a coroutine that shows the strawberry for the current count from its own array and then
 * moves its hand away. NextButton plays a sound and calls ShowIntestitial on AdsHandler before
 * loading the next scene, and Escape loads the previous one.
 */
using UnityEngine;
using System.Collections;

public class SceneThree : MonoBehaviour {

	public GameObject[] strbryArray;
	public GameObject[] strbryArray2;


	/// <summary>
	/// The counts are zeroed after a short pause, so they start from none each time this scene
	/// starts.
	/// </summary>
	IEnumerator Start () {
		yield return new WaitForSeconds(0.01f);
		GameManager.Instance.strbryCount=0;
		GameManager.Instance.strbryCount2=0;

		iTween.MoveTo(GameObject.Find("HandPick"),iTween.Hash("x",-3.450484f,"y",0.9832029f,"time",0.3f,"islocal",true, "delay",0.5f,"easetype",iTween.EaseType.spring));
		yield return new WaitForSeconds(0.4f);

		GameObject.Find("Indication").transform.position=new Vector2(-0.31f,-0.1407053f);
		yield return new WaitForSeconds(0.1f);
	
		iTween.MoveTo(GameObject.Find("Indication"),iTween.Hash("x",0.1121152f,"y",-1.097502f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
	}
	public void Hand_Call1(){
		StartCoroutine ("WaitForCall");
	}

	IEnumerator WaitForCall(){
		yield return new WaitForSeconds(0.3f);
		// Only counts 1 to 3 show anything, and the count picks the index: a count of 2 turns on
		// strbryArray[2]. Index 0 is never touched here, so each array needs at least four
		// entries.
		if (GameManager.Instance.strbryCount == 1) {
			strbryArray[1].SetActive(true);
		}
		if (GameManager.Instance.strbryCount == 2) {
			strbryArray[2].SetActive(true);
		}
		if (GameManager.Instance.strbryCount == 3) {
			strbryArray[3].SetActive(true);
		}

		yield return new WaitForSeconds(0.9f);
		iTween.MoveTo(GameObject.Find("Hand_T"),iTween.Hash("x",4.036903f,"y",0.434856f,"time",0.2f,"easetype",iTween.EaseType.linear));
	}

	public void Hand_Call2(){
		StartCoroutine ("WaitForCall2");
	}
	
	IEnumerator WaitForCall2(){
		yield return new WaitForSeconds(0.3f);
		if (GameManager.Instance.strbryCount2 == 1) {
			strbryArray2[1].SetActive(true);
		}
		if (GameManager.Instance.strbryCount2 == 2) {
			strbryArray2[2].SetActive(true);
		}
		if (GameManager.Instance.strbryCount2 == 3) {
			strbryArray2[3].SetActive(true);
		}
		
		yield return new WaitForSeconds(0.9f);
		iTween.MoveTo(GameObject.Find("Hand_T2"),iTween.Hash("x",4.036903f,"y",0.434856f,"time",0.2f,"easetype",iTween.EaseType.linear));
	}
	private void NextButton(){

		GameObject.Find ("NextSound").GetComponent<AudioSource> ().Play ();
		AdsHandler.Instance.ShowIntestitial();
		StartCoroutine ("WaitForNext");
	}

	IEnumerator WaitForNext(){
		yield return new WaitForSeconds(0.3f);
		Application.LoadLevel(Application.loadedLevel + 1);
	}

	// Update is called once per frame
	void Update () {
		// GetKeyDown is true only on the frame the key goes down, so one press of Back loads one
		// level back.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel (Application.loadedLevel - 1);
		}
	}
}
