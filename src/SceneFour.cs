/*
 * Drives a cake-decorating screen with four item categories (plates, cloths, candies and toffees),
 * each picked from a numbered panel. A selection handler stores the item number in
 * GameManager.Instance and checks a PlayerPrefs flag for the numbers gated behind a rewarded
 * video. It then either spawns the item under its Collect container or calls ShowResult to play
 * the ad. ShowResult sets the flags, and the RemoveIcon methods hide the ad badges of unlocked
 * items. Update reacts to the menu count kept in topping_Count, and NextButton fixes the toppings
 * onto the Cake object and carries it into the next scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class SceneFour : MonoBehaviour
{

	/// <summary>
	/// screenPoint and offset are read by each of the four spawn methods, but nothing in this class
	/// assigns them, so they keep their default zero values.
	/// </summary>
	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// Four category panels indexed 0 to 3; Choose_Menu shows panel menu_num - 1 and hides the
	/// other three, so the array needs at least four entries.
	/// </summary>
	public GameObject[] panelsArray;
	public GameObject mainPanel;
	/// <summary>
	/// Item prefabs per category, indexed by item number minus one: item 1 is element 0, so an item
	/// number past the array length throws IndexOutOfRangeException.
	/// </summary>
	public GameObject[] plateArray, clothArray, candyArray, t_Array;
	/// <summary>
	/// Ad badges for the gated items only, in ascending item order; for plates, element 2 belongs
	/// to item 6 because the gated plates are 1, 2, 6, 8 and 10.
	/// </summary>
	public GameObject[] AdsIcon_Plate,AdsIcon_Candy,AdsIcon_Cloth,AdsIcon_Tofe;
	public GameObject canvasObj;
	float mousex;
	float mousey;
	Vector2 mouseposition;

	/// <summary>
	/// Resets every selection and the menu counter for a fresh visit, then hides the badge of each
	/// gated item already unlocked in PlayerPrefs.
	/// </summary>
	void Start () {
		mainPanel.SetActive (false);
		canvasObj.SetActive (true);
		GameManager.Instance.candy_num = 0;
		GameManager.Instance.tofee_num = 0;
		GameManager.Instance.cloth_num = 0;
		GameManager.Instance.plate_num = 0;
		GameManager.Instance.topping_Count = 0;
		RemoveIcon_Plate();
		RemoveIcon_Cloth();
		RemoveIcon_Candy();
		RemoveIcon_Tofees();
	}

	/// <summary>
	/// Each call adds one to topping_Count whichever menu is opened, including reopening the same
	/// one; Update acts when the count reaches 4. A menu_num outside 1 to 4 still shows mainPanel
	/// and still counts, but changes no panel.
	/// </summary>
	void Choose_Menu(int menu_num)
	{
		mainPanel.SetActive (true);

		GameManager.Instance.topping_Count += 1;

		switch (menu_num) {
		case 1:
			panelsArray [0].SetActive (true);
			panelsArray [1].SetActive (false);
			panelsArray [2].SetActive (false);
			panelsArray [3].SetActive (false);
			break;
		case 2:
			panelsArray [0].SetActive (false);
			panelsArray [1].SetActive (true);
			panelsArray [2].SetActive (false);
			panelsArray [3].SetActive (false);
			break;
		case 3:
			panelsArray [0].SetActive (false);
			panelsArray [1].SetActive (false);
			panelsArray [2].SetActive (true);
			panelsArray [3].SetActive (false);
			break;
		case 4:
			panelsArray [0].SetActive (false);
			panelsArray [1].SetActive (false);
			panelsArray [2].SetActive (false);
			panelsArray [3].SetActive (true);
			break;
		}
		GameObject.Find ("BtnsSound").GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// The choice is stored first because ShowResult reads plate_num to know which flag to set.
	/// Items 1, 2, 6, 8 and 10 spawn only if their Type1_Plate key is 1; PlayerPrefs.GetInt returns
	/// 0 for a missing key, so PlateChange(6) on a fresh install plays the ad instead, while
	/// PlateChange(3) spawns at once.
	/// </summary>
	public void PlateChange(int plate)
	{
		GameManager.Instance.plate_num = plate;
		switch (GameManager.Instance.plate_num)
		{
		case 1:
		case 2:
		case 6:
		case 8:
		case 10:

			Debug.Log ("add call");
			if (PlayerPrefs.GetInt ("Type1_Plate"+GameManager.Instance.plate_num) == 1)
			{

				PlateChange_Call ();
				Debug.Log ("add call 2");

			}
			else
			{
				ShowResult ();
			}
			break;
		default:
			PlateChange_Call ();
			Debug.Log ("default add call");
			break;
		}
		
	}
	/// <summary>
	/// Spawns the chosen plate at the pointer position converted to world space and flattened to z
	/// = 0, parents it to CollectPlate, then tweens it onto the container while scaling it to full
	/// size.
	/// </summary>
	public void PlateChange_Call()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		GameObject.Find ("CollectPlate").GetComponent<tk2dSprite> ().SortingOrder = 0;
		GameObject PickedPlate;
		if(GameObject.Find ("CollectPlate").transform.childCount >= 1)
		{
			// The old plate, the last one added, is destroyed after a 0.2 s delay, so it stays
			// visible while the new one starts tweening in.
			Destroy (GameObject.Find ("CollectPlate").transform.GetChild (GameObject.Find ("CollectPlate").transform.childCount - 1).gameObject, 0.2f);
			PickedPlate = Instantiate (plateArray[GameManager.Instance.plate_num-1]);
			PickedPlate.transform.SetParent (GameObject.Find ("CollectPlate").transform);
			PickedPlate.transform.position = new Vector3 (curPosition.x, curPosition.y, 0f);

		}
		else
		{
			PickedPlate = Instantiate (plateArray[GameManager.Instance.plate_num-1]);
			PickedPlate.transform.SetParent (GameObject.Find ("CollectPlate").transform);
			PickedPlate.transform.position = new Vector3 (curPosition.x, curPosition.y, 0f);

		}

		// islocal makes x and y relative to CollectPlate, so the plate settles almost at the
		// container's origin; the 0.3 s move finishes before the 0.5 s scale.
		iTween.MoveTo (PickedPlate,iTween.Hash("x",-0.01f,"y",0f,"time",0.3f, "islocal", true, "easeType", iTween.EaseType.linear));
		iTween.ScaleTo (PickedPlate,iTween.Hash("x",1f,"y",1f,"time",0.5f, "easeType", iTween.EaseType.linear));
		GameObject.Find ("SelectionSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("TopingParticls").GetComponent<ParticleSystem> ().Play ();
	}

	/// <summary>
	/// Same gating as PlateChange, for cloth items 2, 4, 8, 10 and 11 under the Type1_Cloth keys;
	/// cloth_num is stored first so ShowResult can read it.
	/// </summary>
	public void ClothChange(int clothe)
	{
		GameManager.Instance.cloth_num = clothe;
		switch (GameManager.Instance.cloth_num)
		{
		
		case 2:
		case 4:
		case 8:
		case 10:
		case 11:

			Debug.Log ("add call");
			if (PlayerPrefs.GetInt ("Type1_Cloth"+GameManager.Instance.cloth_num) == 1)
			{
				ClothChange_Call ();
				Debug.Log ("add call 2");

			}
			else
			{
				ShowResult ();
			}
			break;
		default:
			ClothChange_Call ();
			Debug.Log ("default add call");
			break;
		}
	}
	public void ClothChange_Call()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		GameObject.Find ("CollectCloth").GetComponent<tk2dSprite> ().SortingOrder = 0;
		GameObject PickedCloth;
		if(GameObject.Find ("CollectCloth").transform.childCount >= 1)
		{
			// As with plates, the last existing cloth is destroyed after 0.2 s, so one cloth
			// remains once the new one is in place.
			Destroy (GameObject.Find ("CollectCloth").transform.GetChild (GameObject.Find ("CollectCloth").transform.childCount - 1).gameObject, 0.2f);
			PickedCloth = Instantiate (clothArray[GameManager.Instance.cloth_num-1]);
			PickedCloth.transform.SetParent (GameObject.Find ("CollectCloth").transform);
			PickedCloth.transform.position = new Vector3 (curPosition.x, curPosition.y, 0f);

		}
		else
		{
			PickedCloth = Instantiate (clothArray[GameManager.Instance.cloth_num-1]);
			PickedCloth.transform.SetParent (GameObject.Find ("CollectCloth").transform);
			PickedCloth.transform.position = new Vector3 (curPosition.x, curPosition.y, 0f);
		}
		// Without islocal these coordinates are world positions, unlike the plate tween.
		iTween.MoveTo (PickedCloth,iTween.Hash("x",0.1782449f,"y",-1.17758f,"time",0.3f, "easeType", iTween.EaseType.linear));
		iTween.ScaleTo (PickedCloth,iTween.Hash("x",0.9f,"y",0.9f,"time",0.5f, "easeType", iTween.EaseType.linear));
		GameObject.Find ("SelectionSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("TopingParticls").GetComponent<ParticleSystem> ().Play ();
	}

	/// <summary>
	/// Gates candy items 1, 5, 6, 7, 8, 11, 12 and 17 on their Type1_Candy keys; the spawn runs as
	/// a coroutine because it waits before stopping its tweens.
	/// </summary>
	public void CandyChange(int candy)
	{
		GameManager.Instance.candy_num = candy;


		switch (GameManager.Instance.candy_num)
		{
		case 5:
		case 6:
		case 7:
		case 8:
		case 11:
		case 12:
		case 17:
		case 1:

			Debug.Log ("add call");
			if (PlayerPrefs.GetInt ("Type1_Candy"+GameManager.Instance.candy_num) == 1)
			{
				StartCoroutine (CandyChange_Call ());
				Debug.Log ("add call 2");

			}
			else
			{
				ShowResult ();
			}
			break;
		default:
			StartCoroutine (CandyChange_Call ());
			Debug.Log ("default add call");
			break;
		}



	}
	/// <summary>
	/// Unlike plates and cloths, earlier candies are not removed, so each accepted choice adds
	/// another piece under CollectCandy.
	/// </summary>
	IEnumerator CandyChange_Call()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		GameObject myCandy;
		if(GameObject.Find ("CollectCandy").transform.childCount == 1)
		{
			myCandy = Instantiate (candyArray[GameManager.Instance.candy_num-1]);
			myCandy.transform.SetParent (GameObject.Find ("CollectCandy").transform);
			myCandy.transform.position = new Vector3 (curPosition.x, curPosition.y, 0f);

		}
		else
		{
			myCandy = Instantiate (candyArray[GameManager.Instance.candy_num-1]);
			myCandy .transform.SetParent (GameObject.Find ("CollectCandy").transform);
			myCandy .transform.position = new Vector3 (curPosition.x, curPosition.y, 0f);
		}
		// Random.Range with floats includes both ends, so the piece lands somewhere in the
		// rectangle x -0.607 to 0.702, y -1.235 to 0.559.
		float PosX = UnityEngine.Random.Range (-0.607f, 0.702f);
		float PosY = UnityEngine.Random.Range (-1.235f, 0.559f);
		iTween.MoveTo (myCandy,iTween.Hash("x",PosX,"y",PosY,"time",0.5f, "easeType", iTween.EaseType.linear));
		// The spin loops with no end of its own; the Stop after the 0.5 s wait halts it along with
		// every other tween on the piece, just as move and scale finish.
		iTween.RotateBy (myCandy,iTween.Hash("z",-360,"speed",200f,"looptype",iTween.LoopType.loop));
		iTween.ScaleTo (myCandy,iTween.Hash("x",0.6f,"y",0.6f,"time",0.5f, "easeType", iTween.EaseType.linear));
		GameObject.Find ("C_Selection").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("TopingParticls").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (0.5f);
		iTween.Stop (myCandy);
	}

	/// <summary>
	/// Gates toffee items 3, 7, 9, 10, 11 and 14 on their Type1_Tofee keys, in the same pattern as
	/// CandyChange.
	/// </summary>
	public void Tofee_Change(int tofee)
	{
		GameManager.Instance.tofee_num = tofee;
		switch (GameManager.Instance.tofee_num)
		{
		case 3:
		case 7:
		case 9:
		case 10:
		case 11:
		case 14:

			Debug.Log ("add call");
			if (PlayerPrefs.GetInt ("Type1_Tofee"+GameManager.Instance.tofee_num) == 1)
			{
				StartCoroutine (Tofee_Change_Call ());
				Debug.Log ("add call 2");

			}
			else
			{
				ShowResult ();
			}
			break;
		default:
			StartCoroutine (Tofee_Change_Call ());
			Debug.Log ("default add call");
			break;
		}

	}

	/// <summary>
	/// Same flow as CandyChange_Call but with t_Array and CollectTofee, and the piece scales to 1
	/// instead of 0.6.
	/// </summary>
	IEnumerator Tofee_Change_Call()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		GameObject myTofee;
		if(GameObject.Find ("CollectTofee").transform.childCount == 1)
		{
			myTofee = Instantiate (t_Array[GameManager.Instance.tofee_num-1]);
			myTofee.transform.SetParent (GameObject.Find ("CollectTofee").transform);
			myTofee.transform.position = new Vector3 (curPosition.x, curPosition.y, 0f);

		}
		else
		{
			myTofee = Instantiate (t_Array[GameManager.Instance.tofee_num-1]);
			myTofee .transform.SetParent (GameObject.Find ("CollectTofee").transform);
			myTofee .transform.position = new Vector3 (curPosition.x, curPosition.y, 0f);
		}
		float PosX = UnityEngine.Random.Range (-0.607f, 0.702f);
		float PosY = UnityEngine.Random.Range (-1.235f, 0.559f);
		iTween.MoveTo (myTofee,iTween.Hash("x",PosX,"y",PosY,"time",0.5f, "easeType", iTween.EaseType.linear));
		iTween.RotateBy (myTofee,iTween.Hash("z",-360,"speed",200f,"looptype",iTween.LoopType.loop));
		iTween.ScaleTo (myTofee,iTween.Hash("x",1f,"y",1f,"time",0.5f, "easeType", iTween.EaseType.linear));
		GameObject.Find ("C_Selection").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("TopingParticls").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (0.5f);
		iTween.Stop (myTofee);
	}

	/// <summary>
	/// Moves both topping containers under Cake so they travel with it, then removes Drag and
	/// BoxCollider from every topping so none can be moved again. DontDestroyOnLoad keeps Cake
	/// alive when WaitNext loads the next build index 0.3 s later.
	/// </summary>
	private void NextButton()
	{
		GameObject.Find ("NextSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("CollectCandy").transform.parent = GameObject.Find ("Cake").transform;
		GameObject.Find ("CollectTofee").transform.parent = GameObject.Find ("Cake").transform;

		for(int j = 0; j < GameObject.Find ("CollectTofee").transform.childCount; j++)
		{
			Destroy(GameObject.Find ("CollectTofee").transform.GetChild (j).GetComponent <Drag>());
			Destroy(GameObject.Find ("CollectTofee").transform.GetChild (j).GetComponent <BoxCollider >());
		}
		for(int k = 0; k < GameObject.Find ("CollectCandy").transform.childCount; k++)
		{
			Destroy(GameObject.Find ("CollectCandy").transform.GetChild (k).GetComponent <Drag>());
			Destroy(GameObject.Find ("CollectCandy").transform.GetChild (k).GetComponent <BoxCollider >());
		}
		DontDestroyOnLoad (GameObject.Find ("Cake"));
		AdsHandler.Instance.ShowUnityAd ();
		StartCoroutine ("WaitNext");

	}
	IEnumerator WaitNext()
	{
		yield return new WaitForSeconds (0.3f);
		Application.LoadLevel (Application.loadedLevel+1);
	}


	///// Paused and UnPaused System


	void Paused_Fun() {
		// Grows P_Bg to full size after a 0.5 s delay and swaps which tk2dButton responds, so only
		// the resume button works while paused; the UI canvas is hidden meanwhile.
		Debug.Log ("Paused Fun Activate");
		iTween.ScaleTo (GameObject.Find ("P_Bg"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 0.5f, "easeType", iTween.EaseType.easeOutBack, "delay", 0.5f));
		GameObject.Find ("Paused_Menu").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("P_Resume_X").GetComponent<tk2dButton> ().enabled = true;
		canvasObj.SetActive (false);

	}

	/// <summary>
	/// Reverse of Paused_Fun: shrinks P_Bg to zero, re-enables the pause button and shows the
	/// canvas again.
	/// </summary>
	void Resume_Fun() {
		Debug.Log ("Resume Fun Activate");
		iTween.ScaleTo (GameObject.Find ("P_Bg"), iTween.Hash ("scale", new Vector3 (0f, 0f, 0f), "time", 0.5f, "easeType", iTween.EaseType.easeInBack, "delay", 0.5f));
		GameObject.Find ("Paused_Menu").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("P_Resume_X").GetComponent<tk2dButton> ().enabled = false;
		canvasObj.SetActive (true);
	}
	/// <summary>
	/// Home_Fun, Back_Fun and Restart_Fun each wait before loading: Restart waits a full second,
	/// the other two 0.5 s. loadedLevel is the build index of the current scene.
	/// </summary>
	IEnumerator Home_Fun() {
		Debug.Log ("Go to the Home Screen (MainMenu)");
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel ("MainMenu");
	}

	IEnumerator Back_Fun() {
		Debug.Log ("Go to the Previous Page ");
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel (Application.loadedLevel - 1);
	}
	IEnumerator Restart_Fun() {
		Debug.Log ("Reload the Current Scene ");
		yield return new WaitForSeconds (1f);
		Application.LoadLevel (Application.loadedLevel);
	}



	/// <summary>
	/// Plays a rewarded video. When the callback reports true, each category's currently stored
	/// item whose flag is still 0 is unlocked, and that category's badges are refreshed. A category
	/// whose stored number is not gated still has its key written, but only the gated keys are ever
	/// read back.
	/// </summary>
	public void ShowResult()
	{
		AdsHandler.PlayUnityVideoAd (delegate(bool result) {
			if (result)
			{
				
				if (PlayerPrefs.GetInt ("Type1_Plate"+GameManager.Instance.plate_num) == 0)
				{

					PlayerPrefs.SetInt("Type1_Plate"+GameManager.Instance.plate_num, 1);
					RemoveIcon_Plate();
				}
				if (PlayerPrefs.GetInt ("Type1_Cloth"+GameManager.Instance.cloth_num) == 0)
				{

					PlayerPrefs.SetInt("Type1_Cloth"+GameManager.Instance.cloth_num, 1);
					RemoveIcon_Cloth();
				}
				if (PlayerPrefs.GetInt ("Type1_Candy"+GameManager.Instance.candy_num) == 0)
				{

					PlayerPrefs.SetInt("Type1_Candy"+GameManager.Instance.candy_num, 1);
					RemoveIcon_Candy();
				}
				if (PlayerPrefs.GetInt ("Type1_Tofee"+GameManager.Instance.tofee_num) == 0)
				{

					PlayerPrefs.SetInt("Type1_Tofee"+GameManager.Instance.tofee_num, 1);
					RemoveIcon_Tofees();
				}
			}
		});
	}

	/// <summary>
	/// Each gated plate maps to a fixed badge slot, so the order of these checks must match the
	/// order of AdsIcon_Plate.
	/// </summary>
	private void RemoveIcon_Plate()
	{
		if (PlayerPrefs.GetInt ("Type1_Plate1") == 1)
		{
			AdsIcon_Plate [0].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Type1_Plate2") == 1)
		{
			AdsIcon_Plate [1].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Type1_Plate6") == 1)
		{
			AdsIcon_Plate [2].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Type1_Plate8") == 1)
		{
			AdsIcon_Plate [3].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Type1_Plate10") == 1)
		{
			AdsIcon_Plate [4].SetActive (false);
		}
	}
	/// <summary>
	/// Badge slots 0 to 4 follow cloth items 2, 4, 8, 10 and 11.
	/// </summary>
	private void RemoveIcon_Cloth()
	{
		if (PlayerPrefs.GetInt ("Type1_Cloth2") == 1)
		{
			AdsIcon_Cloth [0].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Type1_Cloth4") == 1)
		{
			AdsIcon_Cloth [1].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Type1_Cloth8") == 1)
		{
			AdsIcon_Cloth [2].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Type1_Cloth10") == 1)
		{
			AdsIcon_Cloth [3].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Type1_Cloth11") == 1)
		{
			AdsIcon_Cloth [4].SetActive (false);
		}
	}
	/// <summary>
	/// Badge slots 0 to 7 follow candy items 1, 5, 6, 7, 8, 11, 12 and 17.
	/// </summary>
	private void RemoveIcon_Candy()
	{
		if (PlayerPrefs.GetInt ("Type1_Candy1") == 1)
		{
			AdsIcon_Candy [0].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Type1_Candy5") == 1)
		{
			AdsIcon_Candy [1].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Type1_Candy6") == 1)
		{
			AdsIcon_Candy [2].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Type1_Candy7") == 1)
		{
			AdsIcon_Candy [3].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Type1_Candy8") == 1)
		{
			AdsIcon_Candy [4].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Type1_Candy11") == 1)
		{
			AdsIcon_Candy [5].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Type1_Candy12") == 1)
		{
			AdsIcon_Candy [6].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Type1_Candy17") == 1)
		{
			AdsIcon_Candy [7].SetActive (false);
		}
	}
	/// <summary>
	/// Badge slots 0 to 5 follow toffee items 3, 7, 9, 10, 11 and 14.
	/// </summary>
	private void RemoveIcon_Tofees()
	{
		if (PlayerPrefs.GetInt ("Type1_Tofee3") == 1)
		{
			AdsIcon_Tofe [0].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Type1_Tofee7") == 1)
		{
			AdsIcon_Tofe [1].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Type1_Tofee9") == 1)
		{
			AdsIcon_Tofe [2].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Type1_Tofee10") == 1)
		{
			AdsIcon_Tofe [3].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Type1_Tofee11") == 1)
		{
			AdsIcon_Tofe [4].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Type1_Tofee14") == 1)
		{
			AdsIcon_Tofe [5].SetActive (false);
		}
	}
	/// <summary>
	/// Escape returns to the previous build index. When topping_Count reaches 4, the Next button is
	/// moved on screen with sound and particles, and the count is set to 5 so this runs on one
	/// frame only; later menu openings raise it past 5, so it does not repeat.
	/// </summary>
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel (Application.loadedLevel - 1);
		}
		if(GameManager.Instance.topping_Count == 4)
		{
			GameObject.Find ("NextBtn").transform.position = new Vector2 (3.957217f, -0.98f);
			GameObject.Find ("EndSound").GetComponent<AudioSource>().Play();
			GameObject.Find ("HeartParticls").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("StarParticls").GetComponent<ParticleSystem>().Play();
			GameManager.Instance.topping_Count = 5;
		}
	}

	public delegate void Callback<T>(T value);
}
