using UnityEngine;

/// <summary>
/// Kept across scene loads so background music keeps playing.
/// </summary>
public class BgSoundScript : MonoBehaviour {
	
	void Start () {
		DontDestroyOnLoad(gameObject);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
