/*
 * Plays level 1: a slice is dragged onto the board, the die onto the slice, and three taps cut it,
 * once for each of the two slices. The tests read the sprite, sound, particle and cursor lines the
 * example prints.
 */
using System.Text.RegularExpressions;
using Xunit;

public class CutCakeTests {

	[Fact]
	public void ThreeTapsOnEachDieCutBothSlicesAndNextLoadsLevelTwo () {
		string output = Player.Play (Player.Menu + Player.CutCake.Replace ("click NextBtn", "show NextBtn\nclick NextBtn"));
		Assert.Contains ("sprite Die die-in-slice\nsprite Slice slice-after-cut\n", output);
		Assert.Contains ("sprite Die die-with-slice\n", output);
		Assert.Contains ("sprite Die slice-cut\n", output);
		Assert.Contains ("sprite Die2 die-in-slice\nsprite Slice2 slice-after-cut\n", output);
		Assert.Contains ("sprite Die2 slice-cut\nparticles HeartParticls\nparticles StarParticls\nsound CutSound\n", output);
		// Three taps on each of the two dies give six particle bursts, each followed by a sprite
		// change.
		Assert.Equal (6, Regex.Matches (output, "particles TopingParticls2\nsprite").Count);
		Assert.Contains ("NextBtn active position (3.83, -1.53)", output);
		Assert.Contains ("sound NextSound\nad interstitial\nlog NextButton\n", output);
		Assert.EndsWith ("level 2 CutStrawberry\n", output);
	}

	[Fact]
	public void DieCutsOnlyOnceItSitsOnTheBoard () {
		// The first tap comes before any slice is placed and the second before the die is dropped,
		// so only the last tap is made with the die on the board.
		string output = Player.Play (Player.Menu + "click Die\ndrag Slice 0.2 -1.2\nwait 0.6\nclick Die\ndrag Die 0.3 -0.8\nwait 0.3\nshow Die\nclick Die\n");
		Assert.Contains ("Die active position (0.30, -0.74)", output);
		Assert.Single (Regex.Matches (output, "sound CutSound"));
		// die-in-slice must be printed after the die's resting position, so the tap took effect
		// only once the die sat there.
		Assert.Matches ("position \\(0.30, -0.74\\).*\n(.*\n)*sprite Die die-in-slice", output);
		// Each drag shows the cursor again, a drop too.
		Assert.Equal (4, Regex.Matches (output, "cursor hidden\n").Count);
		Assert.Equal (4, Regex.Matches (output, "cursor shown\n").Count);
	}
}
