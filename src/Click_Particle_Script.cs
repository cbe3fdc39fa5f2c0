using UnityEngine;

/// <summary>
/// Kept across scenes; each click moves the EatParticls object to the click point and plays it.
/// </summary>
public class Click_Particle_Script : MonoBehaviour {

	Vector2 mouseposition;
	static Click_Particle_Script instance;

	// Use this for initialization
	void Start () {
	
		// Each visit to the menu brings another copy: it goes, so a click plays the particles once.
		if (instance != null) {
			Destroy (gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
	}


	// Update is called once per frame
	void Update ()
	{
		if(Input.GetMouseButtonDown(0)) {
			
			// Screen pixels are converted to world units so the particles appear under the
			// pointer.
			mouseposition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			
			
			GameObject.Find("EatParticls").transform.localPosition= mouseposition;
			GameObject.Find("EatParticls").GetComponent<ParticleSystem>().Play();
			
		}
	}
}
