/*
 * Drives a strawberry-cutting step as a chain of taps, tweens and timed coroutines. Start hides
 * the halves and pieces, slides the cabinet in and zeroes GameManager.cutCount. CabnentOpen shows
 * the strawberry and, once the cabinet tween ends, adds Drag to it. Hand_Knife_Func runs
 * WaitForCut, which splits the strawberry and repoints the knife button at Hand_Knife_Func2. Each
 * later tap raises cutCount, and WaitForCut2 plays the stage for that count, ending at three with
 * the next button and effects.
 */
using UnityEngine;
using System.Collections;

public class SceneTwo : MonoBehaviour {

	public GameObject strwbry;
	public GameObject strwbry2;
	public GameObject pice1;
	public GameObject pice2;

	IEnumerator Start () {
		yield return new WaitForSeconds(0.01f);
		strwbry.SetActive (false);
		strwbry2.SetActive (false);
		pice1.SetActive (false);
		pice2.SetActive (false);

		iTween.MoveTo (GameObject.Find ("Cabnent"), iTween.Hash ("x", 0.5872275f, "y", -0.4622145f, "time", 0.3f, "islocal", true, "delay", 0.5f, "easetype", iTween.EaseType.spring));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("Indication").transform.position=new Vector2(1.283048f,0.666739f);
		// Zeroed here so the first Hand_Knife_Func2 call raises it to 1.
		GameManager.Instance.cutCount = 0;
	}
	private void CabnentOpen(){

		iTween.MoveTo(GameObject.Find("Indication"),iTween.Hash("x",0.6920854f,"y",-1.162431f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		GameObject.Find ("Cabnent").GetComponent<tk2dSprite> ().SetSprite ("cabinet-open");

		strwbry.SetActive (true);
		iTween.MoveTo (GameObject.Find ("HandPick"), iTween.Hash ("x", -1.949137f, "y", 1.284659f, "time", 0.1f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.linear));
		// The OnComplete callback goes to this object by name after the 0.5 s delay plus the 0.2 s
		// move, so Strwbry gets Drag only at about 0.7 s, once the cabinet has moved off.
		iTween.MoveTo (GameObject.Find ("Cabnent"), iTween.Hash ("x", 8.052479f, "y", -0.2289256f, "time", 0.2f, "islocal", true, "delay", 0.5f, "easetype", iTween.EaseType.spring,"OnComplete","CabnentOnComplete","OnCompleteTarget",gameObject));
	
		GameObject.Find ("WindwSound").GetComponent<AudioSource> ().Play ();

	}
	private void CabnentOnComplete(){
		GameObject.Find("Strwbry").AddComponent<Drag>();
	}

	/// <summary>
	/// Timeline: at 0.3 s the sprite splits and the second half appears, at 0.45 s both halves
	/// spread apart, at 0.7 s the knife comes back, and at 0.9 s the button is on again with its
	/// action renamed, so later taps run Hand_Knife_Func2.
	/// </summary>
	IEnumerator WaitForCut(){
		yield return new WaitForSeconds(0.3f);
		GameObject.Find ("Strwbry").GetComponent<tk2dSprite> ().SetSprite ("slice-2");
		GameObject.Find("TopingParticls2").GetComponent<ParticleSystem>().Play ();
      		strwbry2.SetActive (true);

		yield return new WaitForSeconds(0.15f);
		iTween.MoveTo (GameObject.Find ("Strwbry"), iTween.Hash ("x", -0.389097f, "y", -0.7153712f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("Strwbry2"), iTween.Hash ("x", 2.48f, "y", -1.397552f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));


		yield return new WaitForSeconds(0.25f);
		iTween.MoveTo (GameObject.Find ("KnifeHand"), iTween.Hash ("x", -0.2786623f, "y", -2.061207f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("KnifeHand").GetComponent<tk2dButton> ().enabled=true;
		GameObject.Find ("KnifeHand").GetComponent<tk2dButton> ().ActionUp ="Hand_Knife_Func2";
	}
	/// <summary>
	/// The button is disabled first so taps during the cut animation are ignored until WaitForCut
	/// turns it back on.
	/// </summary>
	private void Hand_Knife_Func(){
		GameObject.Find ("KnifeSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("KnifeHand").GetComponent<tk2dButton> ().enabled=false;
		iTween.MoveTo (GameObject.Find ("KnifeHand"), iTween.Hash ("x", 0.9224755f, "y", -3.960187f, "time", 0.2f, "islocal", true,  "easetype", iTween.EaseType.linear));

		StartCoroutine ("WaitForCut");
	}
	private void Hand_Knife_Func2(){
		// The count is raised before the knife's target is chosen: on the second tap it goes from
		// 1 to 2, the knife moves to (-0.379669, -3.437298), and WaitForCut2 shows slice4-1 and
		// Pice1.
		GameManager.Instance.cutCount++;
		GameObject.Find ("KnifeSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("KnifeHand").GetComponent<tk2dButton> ().enabled=false;
		GameObject.Find("TopingParticls2").GetComponent<ParticleSystem>().Play ();

		if(GameManager.Instance.cutCount==1){
			iTween.MoveTo (GameObject.Find ("KnifeHand"), iTween.Hash ("x", 0.4328058f, "y", -3.464381f, "time", 0.2f, "islocal", true, "easetype",iTween.EaseType.linear));
		}
		if(GameManager.Instance.cutCount==2){
			iTween.MoveTo (GameObject.Find ("KnifeHand"), iTween.Hash ("x", -0.379669f, "y", -3.437298f, "time", 0.2f, "islocal", true, "easetype",iTween.EaseType.linear));
		}
		if(GameManager.Instance.cutCount==3){
			iTween.MoveTo (GameObject.Find ("KnifeHand"), iTween.Hash ("x", 0.1078156f, "y", -3.626875f, "time", 0.2f, "islocal", true, "easetype",iTween.EaseType.linear));
		}

		StartCoroutine ("WaitForCut2");
	}
	/// <summary>
	/// Each stage waits 0.3 s for the knife stroke before changing the sprite. Counts 1 and 2 turn
	/// the button back on after 0.55 s, while count 3 leaves it off and moves the knife far down,
	/// so no further cut follows.
	/// </summary>
	IEnumerator WaitForCut2(){
		if(GameManager.Instance.cutCount==1){
		yield return new WaitForSeconds(0.3f);
		GameObject.Find ("Strwbry").GetComponent<tk2dSprite> ().SetSprite ("slice-3");

		yield return new WaitForSeconds(0.15f);
		iTween.MoveTo (GameObject.Find ("KnifeHand"), iTween.Hash ("x", -0.379669f, "y", -2.110257f, "time", 0.2f, "islocal", true, "easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(0.1f);
		GameObject.Find ("KnifeHand").GetComponent<tk2dButton> ().enabled=true;
		}

		if(GameManager.Instance.cutCount==2){
			yield return new WaitForSeconds(0.3f);
			GameObject.Find ("Strwbry").GetComponent<tk2dSprite> ().SetSprite ("slice4-1");
				// The piece is switched on before GameObject.Find looks it up by name, since Find
				// skips inactive objects; the field holds on to it while it is hidden.
				pice1.SetActive(true);
			iTween.MoveTo (GameObject.Find ("Pice1"), iTween.Hash ("x", -1.62f, "y", 0f, "time", 0.2f,"delay",0.2, "islocal", true, "easetype",iTween.EaseType.linear));

			yield return new WaitForSeconds(0.15f);
			iTween.MoveTo (GameObject.Find ("KnifeHand"), iTween.Hash ("x", 0.1348982f, "y", -2.137339f, "time", 0.2f, "islocal", true, "easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(0.1f);
			GameObject.Find ("KnifeHand").GetComponent<tk2dButton> ().enabled=true;
		}
		if(GameManager.Instance.cutCount==3){
			yield return new WaitForSeconds(0.3f);
			GameObject.Find ("Strwbry").GetComponent<tk2dSprite> ().SetSprite ("slice5");
				pice2.SetActive(true);
			iTween.MoveTo (GameObject.Find ("Pice2"), iTween.Hash ("x", -0.84f, "y", 0.02708238f, "time", 0.2f,"delay",0.2, "islocal", true, "easetype",iTween.EaseType.linear));

			yield return new WaitForSeconds(0.15f);
			iTween.MoveTo (GameObject.Find ("KnifeHand"), iTween.Hash ("x", -0.0005142838f, "y", -6.118463f, "time", 0.2f, "islocal", true, "easetype",iTween.EaseType.linear));

			// The next button is moved to a fixed spot only after the third cut.
			GameObject.Find("NextBtn").transform.position=new Vector2(3.99f,-1.165715f);
			GameObject.Find("HeartParticls").GetComponent<ParticleSystem>().Play();
			GameObject.Find("StarParticls").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("EndSound").GetComponent<AudioSource> ().Play ();
		
		}
	}
	private void NextButton(){
		GameObject.Find ("NextSound").GetComponent<AudioSource> ().Play ();
		StartCoroutine ("WaitNext");
	}
	IEnumerator WaitNext(){
		yield return new WaitForSeconds(0.2f);
		Application.LoadLevel(Application.loadedLevel + 1);
	}

	// Update is called once per frame
	void Update () {

		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}
}
