using UnityEngine;

/// <summary>
/// Added to Scene_5 by SceneFive once the text is in: each press of the pointer is one bite, up to
/// six.
/// </summary>
public class EatScript2 : MonoBehaviour {

	void Update () {
		if (Input.GetMouseButtonDown (0) && GameManager.Instance.eatCount < 6) {
			GameManager.Instance.eatCount += 1;
		}
	}
}
