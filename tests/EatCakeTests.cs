/*
 * Plays level 5, where each click on the cake is a bite. After the sixth bite the replay, home and
 * rate buttons come in, and each test follows one of them.
 */
using System.Text.RegularExpressions;
using Xunit;

public class EatCakeTests {

	static readonly string ToLevel5 = Player.Menu + Player.CutCake + Player.CutStrawberry + Player.BuildCake + Player.Decorate;

	/// <summary>
	/// Five bites leave the cake unfinished, so each test adds the sixth itself.
	/// </summary>
	const string FiveBites = "wait 1.5\nclick Cake\nclick Cake\nclick Cake\nclick Cake\nclick Cake\n";

	[Fact]
	public void SixBitesThenReplayStartsLevelOneWithoutTheCake () {
		// After replay, level 1 must hold neither the cake nor the Candy2 clone carried from level
		// 4.
		string output = Player.Play (ToLevel5 + FiveBites + "click Cake\nwait 3\nshow Text\nshow RateUs\nclick ReplayBtn\nwait 0.5\nshow Cake\nshow Candy2(Clone)\n");
		Assert.Contains ("Text active position (0.12, 1.95)", output);
		Assert.Contains ("RateUs active position (0.00, 0.00) scale (1.00, 1.00)", output);
		Assert.Contains ("sound BtnSound\nad chartboost\nlevel 1 CutCake\nno object Cake\nno object Candy2(Clone)\n", output);
	}

	[Fact]
	public void TheSixthBiteBringsTheButtonsAndOneWellSound () {
		string output = Player.Play (ToLevel5 + FiveBites + "wait 1\nshow ReplayBtn\nclick Cake\nwait 1\nshow ReplayBtn\nshow HomeBtn\nshow RateBtn\nclick RateBtn\nclick HomeBtn\nwait 0.5\nshow Cake\n");
		// Before the sixth bite ReplayBtn sits at x -10. After it, the three buttons stand near x
		// -3.9, one above another, and WellSound plays once.
		Assert.Contains ("ReplayBtn active position (-10.00, 0.00)", output);
		Assert.Contains ("ReplayBtn active position (-3.95, 1.76)", output);
		Assert.Contains ("HomeBtn active position (-3.92, 0.30)", output);
		Assert.Contains ("RateBtn active position (-3.92, -1.19)", output);
		Assert.Single (Regex.Matches (output, "sound WellSound"));
		// Rate prints the store URL, and Home loads the menu, after which no Cake object is left.
		Assert.Contains ("sound BtnSound\nurl https://play.google.com/store/apps/details?id=com.example.cake.maker.game\n", output);
		Assert.Contains ("sound BtnSound\nlevel 0 MainMenu\n", output.Replace ("particles EatParticls\n", ""));
		Assert.EndsWith ("no object Cake\n", output);
	}
}
