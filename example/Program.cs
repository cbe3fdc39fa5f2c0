// The start: it does the engine's host part and no more. It builds each level's objects (the engine's
// scenes are not written), loads level 0, then plays the player's commands from standard input, one a
// line, until input ends.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Program {

	static void Main () {
		// The order of these calls sets the level numbers 0 to 5 that LoadLevel uses and that
		// appear as "level n Name" in the output. MainMenu must stay first, since LoadLevel(0)
		// starts it.
		Engine.AddLevel ("MainMenu", MainMenuLevel);
		Engine.AddLevel ("CutCake", CutCakeLevel);
		Engine.AddLevel ("CutStrawberry", CutStrawberryLevel);
		Engine.AddLevel ("BuildCake", BuildCakeLevel);
		Engine.AddLevel ("Decorate", DecorateLevel);
		Engine.AddLevel ("EatCake", EatCakeLevel);
		Engine.LoadLevel (0);
		string line;
		// ReadLine returns null only at end of input, which ends the run.
		while ((line = Console.ReadLine ()) != null) {
			// RemoveEmptyEntries treats runs of spaces as one gap, so a blank or all-space line
			// gives no words and is skipped silently.
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length > 0 && !Play (words)) {
				Console.WriteLine ("unknown command: " + line);
			}
		}
	}

	/// <summary>Plays one command; false when it is not one.</summary>
	static bool Play (string[] words) {
		// These are the words from the third on, parsed with the invariant culture so "0.5" reads
		// the same in any locale. A word that is not a number becomes NaN. For "drag Cake1 3 3 1"
		// this is {3, 3, 1}.
		float[] numbers = words.Skip (2).Select (w => float.TryParse (w, NumberStyles.Float, CultureInfo.InvariantCulture, out float n) ? n : float.NaN).ToArray ();
		switch (words [0]) {
		case "wait":
			float seconds;
			// wait takes exactly one number, in seconds.
			if (words.Length != 2 || !float.TryParse (words [1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
				return false;
			}
			Wait (seconds);
			return true;
		case "key":
			if (words.Length != 2 || words [1] != "Escape") {
				return false;
			}
			// The press gets a frame of its own, then 0.1 s (6 frames) lets the level react before
			// the next command.
			Engine.Frame (() => Engine.PressKey (KeyCode.Escape));
			Wait (0.1f);
			return true;
		case "click":
		case "show":
			if (words.Length != 2) {
				return false;
			}
			break;
		case "drag":
			// The form is "drag NAME X Y" or "drag NAME X Y HOLD". Any word there that is not a
			// number is NaN and rejects the line.
			if ((words.Length != 4 && words.Length != 5) || numbers.Any (float.IsNaN)) {
				return false;
			}
			break;
		case "send":
			// The form is "send NAME METHOD" or "send NAME METHOD N", with N whole. numbers[0] is
			// the method name, so N is numbers[1]. A non-number N is NaN, which never equals its
			// cast, so it is rejected too.
			if ((words.Length != 3 && words.Length != 4) || (words.Length == 4 && (int)numbers [1] != numbers [1])) {
				return false;
			}
			break;
		default:
			return false;
		}
		// click, drag and send use GameObject.Find, which in Unity returns only active objects.
		// show looks the name up with Engine.FindAny instead.
		GameObject go = words [0] == "show" ? Engine.FindAny (words [1]) : GameObject.Find (words [1]);
		if (go == null) {
			Console.WriteLine ("no object " + words [1]);
		} else if (words [0] == "show") {
			Show (go);
		} else if (words [0] == "send") {
			// What a canvas button does.
			Engine.Frame (() => go.SendMessage (words [2], words.Length == 4 ? (object)(int)numbers [1] : null));
		} else if (words [0] == "click") {
			// Press and release fall in two separate frames.
			Engine.Frame (() => Engine.Press (go));
			Engine.Frame (Engine.Release);
		} else {
			// Press, move to the world point over 10 frames, hold, release.
			Vector3 start = go.transform.position;
			// The path is measured from where the object stood before the press.
			Engine.Frame (() => Engine.Press (go));
			// This takes ten frames with t = i/10. t is declared inside the loop, so each frame's
			// lambda keeps its own value. Going from x 10 to 0.2, the first frame points at 10 +
			// (0.2 - 10) × 0.1 = 9.02. z is always 0.
			for (int i = 1; i <= 10; i++) {
				float t = i / 10f;
				Engine.Frame (() => Engine.Point (new Vector3 (start.x + (numbers [0] - start.x) * t, start.y + (numbers [1] - start.y) * t)));
			}
			// A five-word drag gives a third number, the hold in seconds. Without it, the release
			// follows the last move at once.
			Wait (numbers.Length == 3 ? numbers [2] : 0);
			Engine.Frame (Engine.Release);
		}
		return true;
	}

	static void Wait (float seconds) {
		// This runs at 60 frames a second, rounded: 0.5 s is 30 frames and 0.3 s is 18. Zero, a
		// negative time or one under about 0.0083 s waits no frame.
		for (int i = (int)Math.Round (seconds * 60); i > 0; i--) {
			Engine.Frame ();
		}
	}

	/// <summary>
	/// This prints one line per object: name, active state, world position, local scale, sprite
	/// name and alpha. Numbers have two decimals in the invariant culture, because the tests match
	/// the text. With no sprite, or a sprite with no name, the sprite prints as "-". With no
	/// sprite, alpha prints as 1.00.
	/// </summary>
	static void Show (GameObject go) {
		Transform t = go.transform;
		tk2dSprite sprite = go.GetComponent<tk2dSprite> ();
		Console.WriteLine (string.Format (CultureInfo.InvariantCulture, "{0} {1} position ({2:0.00}, {3:0.00}) scale ({4:0.00}, {5:0.00}) sprite {6} alpha {7:0.00}",
			go.name, go.activeInHierarchy ? "active" : "inactive", t.position.x, t.position.y, t.localScale.x, t.localScale.y,
			sprite == null || sprite.spriteName == null ? "-" : sprite.spriteName, sprite == null ? 1 : sprite.color.a));
	}

	static GameObject Make (string name, float x = 0, float y = 0, GameObject parent = null) {
		GameObject go = new GameObject (name);
		// The parent is set before localPosition, so x and y are relative to the parent. Unity
		// keeps the world position when reparenting, so the other order would shift the object. A
		// null parent makes a root object.
		go.transform.parent = parent == null ? null : parent.transform;
		go.transform.localPosition = new Vector3 (x, y);
		return go;
	}

	static GameObject Sprite (string name, float x = 0, float y = 0, GameObject parent = null) {
		GameObject go = Make (name, x, y, parent);
		go.AddComponent<tk2dSprite> ();
		return go;
	}

	static GameObject Draggable (string name, float x = 0, float y = 0, GameObject parent = null) {
		GameObject go = Sprite (name, x, y, parent);
		go.AddComponent<Drag> ();
		return go;
	}

	/// <summary>
	/// target and ActionUp name the object and method the button messages. enabled false makes the
	/// button start off, as P_Resume_X does.
	/// </summary>
	static GameObject Button (GameObject go, GameObject target, string method, bool enabled = true) {
		tk2dButton button = go.AddComponent<tk2dButton> ();
		button.targetObject = target;
		button.ActionUp = method;
		button.enabled = enabled;
		return go;
	}

	static GameObject Particles (string name, GameObject parent = null) {
		GameObject go = Make (name, 0, 0, parent);
		go.AddComponent<ParticleSystem> ();
		go.AddComponent<Renderer> ();
		go.AddComponent<ParicleRendering> ();
		return go;
	}

	/// <summary>
	/// At scale 0 an object stays active but unseen. It prints as active with scale (0.00, 0.00)
	/// until the level scales it up.
	/// </summary>
	static void Scaled (GameObject go, float scale) {
		go.transform.localScale = new Vector3 (scale, scale, scale);
	}

	/// <summary>What every level has: the camera, the sounds and the particle systems its scripts name.</summary>
	static void Common (string[] sounds, params string[] particles) {
		// The "MainCamera" tag is what Unity's Camera.main looks for.
		Make ("Main Camera").AddComponent<Camera> ().gameObject.tag = "MainCamera";
		// Each sound is its own root object, named after the sound and carrying an AudioSource.
		foreach (string sound in sounds) {
			Make (sound).AddComponent<AudioSource> ();
		}
		foreach (string name in particles) {
			Particles (name);
		}
	}

	static void NextBtn (GameObject scene) {
		// Every level but the first and last gets this NextBtn. It starts at (10, -1.5) and
		// messages the scene's NextButton.
		Button (Sprite ("NextBtn", 10, -1.5f), scene, "NextButton").AddComponent<ScaleTo> ();
	}

	static void MainMenuLevel () {
		Common (new [] { "PlaySound" }, "HeartParticls", "StarParticls");
		GameObject menu = Make ("MainMenu");
		menu.AddComponent<MainMenu> ();
		GameObject music = Make ("BgSound");
		music.AddComponent<AudioSource> ();
		music.AddComponent<BgSoundScript> ();
		GameObject clicks = Make ("ClickParticles");
		clicks.AddComponent<Click_Particle_Script> ();
		Particles ("EatParticls", clicks);
		Scaled (Button (Sprite ("PlayBtn", 0, -1.5f), menu, "PlayBtn"), 0);
	}

	static void CutCakeLevel () {
		Common (new [] { "CutSound", "NextSound" }, "TopingParticls2", "HeartParticls", "StarParticls");
		GameObject scene = Make ("Scene_1");
		scene.AddComponent<SceneOne> ();
		Draggable ("Slice", 10, -1.2f);
		Draggable ("Slice2", 10, -1.2f);
		Button (Draggable ("Die", -10, -0.47f), scene, "DieBtn_Fun");
		Button (Draggable ("Die2", -10, -0.47f), scene, "DieBtn_Fun2");
		foreach (string name in new [] { "SliceFinger", "SliceFinger2", "Hand_Pick", "Hand_Pick2", "Indication", "Indication2" }) {
			Sprite (name);
		}
		NextBtn (scene);
	}

	static void CutStrawberryLevel () {
		Common (new [] { "WindwSound", "KnifeSound", "EndSound", "NextSound" }, "TopingParticls2", "HeartParticls", "StarParticls");
		GameObject scene = Make ("Scene_2");
		SceneTwo two = scene.AddComponent<SceneTwo> ();
		Button (Sprite ("Cabnent", 10, -0.46f), scene, "CabnentOpen");
		two.strwbry = Sprite ("Strwbry", 0.12f, 0.67f);
		two.strwbry2 = Sprite ("Strwbry2", -0.26f, -1.29f);
		two.pice1 = Sprite ("Pice1", -0.26f, -1.29f);
		two.pice2 = Sprite ("Pice2", -0.26f, -1.29f);
		Sprite ("HandPick", -8.69f, 1.39f);
		Button (Sprite ("KnifeHand", 0, -6.12f), scene, "Hand_Knife_Func");
		Sprite ("Indication");
		NextBtn (scene);
	}

	static void BuildCakeLevel () {
		Common (new [] { "S_Sound", "EndSound", "NextSound" }, "TopingParticls2", "HeartParticls", "StarParticls");
		GameObject scene = Make ("Scene_3");
		SceneThree three = scene.AddComponent<SceneThree> ();
		three.strbryArray = Strawberries ("Hand_T", "strbry");
		three.strbryArray2 = Strawberries ("Hand_T2", "strbry2");
		GameObject hand = Sprite ("HandPick", -8.69f, 1.39f);
		Draggable ("Cake1", 2.02f, -1.06f, hand);
		// Cake2 shares Cake1's spot in the hand but starts at scale 0.
		Scaled (Draggable ("Cake2", 2.02f, -1.06f, hand), 0);
		Draggable ("Cream", 1.87f, -1.56f, Sprite ("HandPick2", -8.69f, 1.39f));
		// Cake3 starts fully transparent, and the BuildCake tests see its alpha rise.
		Sprite ("Cake3", 0.37f, -0.6f).GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		Sprite ("Indication");
		Sprite ("Indication2");
		NextBtn (scene);
	}

	/// <summary>Four strawberries in a hand, named TAG_1 to TAG_4; only the first is shown.</summary>
	static GameObject[] Strawberries (string hand, string tag) {
		GameObject holder = Sprite (hand, 8.43f, 0.54f);
		return Enumerable.Range (1, 4).Select (i => {
			GameObject strawberry = Draggable (tag + "_" + i, 0, 0, holder);
			strawberry.tag = tag;
			strawberry.SetActive (i == 1);
			return strawberry;
		}).ToArray ();
	}

	static void DecorateLevel () {
		Common (new [] { "BtnsSound", "SelectionSound", "C_Selection", "EndSound", "NextSound" }, "TopingParticls", "HeartParticls", "StarParticls");
		GameObject scene = Make ("Scene_4");
		SceneFour four = scene.AddComponent<SceneFour> ();
		// These counts fix each kind's items, for example Plate1 to Plate10.
		four.plateArray = Prefabs ("Plate", 10, false);
		four.clothArray = Prefabs ("Cloth", 11, false);
		four.candyArray = Prefabs ("Candy", 17, true);
		four.t_Array = Prefabs ("Tofee", 14, true);
		four.canvasObj = Make ("Canvas");
		four.mainPanel = Make ("MainPanel", 0, 0, four.canvasObj);
		four.panelsArray = new [] { "PlatePanel", "ClothPanel", "CandyPanel", "TofeePanel" }.Select (name => Make (name, 0, 0, four.mainPanel)).ToArray ();
		// The numbers name the locked items: Tofee 3 and 7 get AdTofee3 and AdTofee7.
		four.AdsIcon_Plate = Badges ("Plate", four.canvasObj, 1, 2, 6, 8, 10);
		four.AdsIcon_Cloth = Badges ("Cloth", four.canvasObj, 2, 4, 8, 10, 11);
		four.AdsIcon_Candy = Badges ("Candy", four.canvasObj, 1, 5, 6, 7, 8, 11, 12, 17);
		four.AdsIcon_Tofe = Badges ("Tofee", four.canvasObj, 3, 7, 9, 10, 11, 14);
		GameObject cake = Make ("Cake", 0.1f, -0.3f);
		Sprite ("CollectPlate", 0, 0, cake);
		Sprite ("CollectCloth", 0, 0, cake);
		// CollectCandy and CollectTofee are root objects, while plate and cloth sit under Cake.
		Make ("CollectCandy");
		Make ("CollectTofee");
		// The pause items live under P_Bg, which starts at scale 0.
		GameObject pause = Sprite ("P_Bg");
		Scaled (pause, 0);
		Button (Sprite ("Paused_Menu", 8, 4.5f), scene, "Paused_Fun");
		Button (Sprite ("P_Resume_X", 2, 2, pause), scene, "Resume_Fun", false);
		Button (Sprite ("P_Home", -1, 0, pause), scene, "Home_Fun");
		Button (Sprite ("P_Back", 0, 0, pause), scene, "Back_Fun");
		Button (Sprite ("P_Restart", 1, 0, pause), scene, "Restart_Fun");
		NextBtn (scene);
	}

	/// <summary>Item prefabs KIND1 to KINDcount, kept out of the level.</summary>
	static GameObject[] Prefabs (string kind, int count, bool draggable) {
		// The placed copies of these items show up as "KINDn(Clone)".
		return Enumerable.Range (1, count).Select (i => Engine.Prefab (draggable ? Draggable (kind + i) : Sprite (kind + i))).ToArray ();
	}

	/// <summary>The ad badges of the locked items, named AdKINDn.</summary>
	static GameObject[] Badges (string kind, GameObject canvas, params int[] items) {
		return items.Select (i => Sprite ("Ad" + kind + i, 0, 0, canvas)).ToArray ();
	}

	static void EatCakeLevel () {
		// The last level names no particle systems.
		Common (new [] { "BtnSound", "WellSound" });
		GameObject scene = Make ("Scene_5");
		scene.AddComponent<SceneFive> ();
		Sprite ("Text", 0.12f, 6);
		foreach (string name in new [] { "ReplayBtn", "HomeBtn", "RateBtn" }) {
			// Each button messages the scene method of its own name, and all start at x = -10.
			Button (Sprite (name, -10, 0), scene, name);
		}
		GameObject callout = Sprite ("RateUs");
		Scaled (callout, 0);
		callout.AddComponent<RateUSDailouge> ();
	}
}
