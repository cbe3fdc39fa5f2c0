// Stand-in for the game's ad services, which are not rebuilt: each call prints the ad it would show.
using System;

public class AdsHandler {
	static AdsHandler instance;

	public static AdsHandler Instance {
		get {
			if (instance == null) {
				instance = new AdsHandler ();
			}
			return instance;
		}
	}

	public void ShowIntestitial () {
		Console.WriteLine ("ad interstitial");
	}

	public void ShowChartbost () {
		Console.WriteLine ("ad chartboost");
	}

	public void ShowUnityAd () {
		Console.WriteLine ("ad unity");
	}

	/// <summary>With no video to watch, the rewarded video answers that it was watched.</summary>
	public static void PlayUnityVideoAd (SceneFour.Callback<bool> callback) {
		Console.WriteLine ("ad rewarded video");
		callback (true);
	}
}
