using UnityEngine;

public class ParicleRendering : MonoBehaviour {

    public int sortingorder;
	// Use this for initialization
	void Start () {

        // Applies the Inspector value once at start. Needs a Renderer on the same object.
        gameObject.GetComponent<Renderer>().sortingOrder = sortingorder;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
