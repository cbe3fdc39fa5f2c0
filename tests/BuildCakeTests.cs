/*
 * Plays level 3. The first test finishes the cake and follows it to level 4. The second checks
 * where the layers, the cream and the eight strawberries come to rest, and that a layer dropped
 * away from the board is shown at (-1.43, -0.07) rather than where it was let go.
 */
using System.Text.RegularExpressions;
using Xunit;

public class BuildCakeTests {

	const string ToLevel3 = Player.Menu + Player.CutCake + Player.CutStrawberry;

	[Fact]
	public void CakeStrawberriesAndCreamLeadToLevelFour () {
		// The show commands go in just before the Next click, so the finished layers and the
		// button are printed while level 3 is still loaded.
		string output = Player.Play (ToLevel3 + Player.BuildCake.Replace ("click NextBtn", "show Cake2\nshow Cake3\nshow NextBtn\nclick NextBtn"));
		Assert.Equal (8, Regex.Matches (output, "sound S_Sound").Count);
		Assert.Contains ("Cake2 active position (0.35, -0.31)", output);
		Assert.Contains ("log ice rect true\nparticles TopingParticls2\n", output);
		Assert.Contains ("Cake3 active position (0.37, -0.60) scale (1.00, 1.00) sprite - alpha 1.00", output);
		Assert.Contains ("sound EndSound\nparticles HeartParticls\nparticles StarParticls\n", output);
		Assert.Contains ("NextBtn active position (4.00, -1.41)", output);
		Assert.EndsWith ("sound NextSound\nad interstitial\nlevel 4 Decorate\n", output);
	}

	[Fact]
	public void EachStrawberryTakesItsOwnSpotAndEarlyDropsGoBack () {
		// Cake1 is first dropped at (3, 3) and shown before being dragged to the board. Cream is
		// dragged twice, with 1 and then 2 as its last argument, and Cake3 shown between them must
		// be only partly visible.
		string output = Player.Play (ToLevel3 + "wait 1\ndrag Cake1 3 3\nwait 0.3\nshow Cake1\ndrag Cake1 0.5 -0.9\nwait 0.6\n" + Player.Strawberries ("strbry_", "0.5 -0.9")
			+ "drag Cake2 0.5 -0.9\nwait 0.6\ndrag Cream 0.2 -0.5 1\nwait 0.3\nshow Cream\nshow Cake3\ndrag Cream 0.2 -0.5 2\nwait 0.6\n" + Player.Strawberries ("strbry2_", "0.2 -0.5"));
		Assert.Contains ("Cake1 active position (-1.43, -0.07)", output);
		Assert.Contains ("Cream active position (-1.61, -1.23)", output);
		Assert.Matches ("Cake3 active .* alpha 0\\.[1-9]", output);
		// The four strawberries of each set are all dragged to one point, yet each must print its
		// own resting spot.
		string[] spots = { "strbry_1 active position (-0.01, -0.62)", "strbry_2 active position (0.37, -0.66)", "strbry_3 active position (0.72, -0.56)",
			"strbry_4 active position (0.30, -0.39)", "strbry2_1 active position (0.01, 0.05)", "strbry2_2 active position (0.36, 0.02)",
			"strbry2_3 active position (0.72, 0.08)", "strbry2_4 active position (0.31, 0.25)" };
		foreach (string spot in spots) {
			Assert.Contains (spot, output);
		}
	}
}
