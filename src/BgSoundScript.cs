using UnityEngine;

/// <summary>
/// Kept across scene loads so background music keeps playing.
/// </summary>
public class BgSoundScript : MonoBehaviour {
	
	static BgSoundScript instance;

	void Start () {
		// Each visit to the menu brings another copy: it goes, and the one kept plays on.
		if (instance != null) {
			Destroy (gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
