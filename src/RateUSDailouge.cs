using UnityEngine;

/// <summary>
/// The rate-us callout of the last level, at scale 0 until SceneFive shows it.
/// </summary>
public class RateUSDailouge : MonoBehaviour {

	public void ShowCallOut () {
		if (GameManager.Instance.rateusbol) {
			iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 0.5f, "easeType", iTween.EaseType.easeOutBack, "delay", 0.5f));
		}
	}
}
