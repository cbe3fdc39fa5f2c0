/*
 * Plays level 2: the cabinet is tapped open, the strawberry is dragged onto the board and cut by
 * knife taps through four slice sprites, then Next loads level 3.
 */
using System.Text.RegularExpressions;
using Xunit;

public class CutStrawberryTests {

	const string ToLevel2 = Player.Menu + Player.CutCake;

	[Fact]
	public void FourKnifeTapsCutTheStrawberryAndNextLoadsLevelThree () {
		// Shows are inserted after the strawberry settles and before Next, so the strawberry,
		// knife and button positions are printed.
		string output = Player.Play (ToLevel2 + Player.CutStrawberry.Replace ("wait 0.5\nclick KnifeHand", "wait 0.5\nshow Strwbry\nshow KnifeHand\nclick KnifeHand")
			.Replace ("click NextBtn", "show NextBtn\nclick NextBtn"));
		Assert.Contains ("sprite Cabnent cabinet-open\nsound WindwSound\n", output);
		Assert.Contains ("Strwbry active position (-0.26, -1.29)", output);
		Assert.Contains ("KnifeHand active position (-0.21, -2.91)", output);
		Assert.Contains ("sound KnifeSound\nsprite Strwbry slice-2\nparticles TopingParticls2\n", output);
		Assert.Contains ("sprite Strwbry slice-3\n", output);
		Assert.Contains ("sprite Strwbry slice4-1\n", output);
		Assert.Contains ("sprite Strwbry slice5\nparticles HeartParticls\nparticles StarParticls\nsound EndSound\n", output);
		Assert.Contains ("NextBtn active position (3.99, -1.17)", output);
		Assert.EndsWith ("sound NextSound\nlevel 3 BuildCake\n", output);
	}

	[Fact]
	public void StrawberryWaitsForTheCabinetAndADoubleTapCutsOnce () {
		// The strawberry is dragged right after the cabinet tap, with no wait, and later dragged
		// to (3, 2); after both drags it is shown at (0.12, 0.67), twice in all.
		string output = Player.Play (ToLevel2 + "wait 1\nclick Cabnent\ndrag Strwbry -0.3 -1.3\nshow Strwbry\nwait 1\ndrag Strwbry 3 2\nshow Strwbry\n"
			+ "drag Strwbry -0.3 -1.3\nwait 0.5\nclick KnifeHand\nclick KnifeHand\nwait 1\nclick KnifeHand\nclick KnifeHand\nwait 1\n");
		Assert.Equal (2, Regex.Matches (output, "Strwbry active position \\(0.12, 0.67\\)").Count);
		// Each pair of taps with no wait between counts once, so two pairs give two knife sounds
		// and the cut stops at slice-3.
		Assert.Equal (2, Regex.Matches (output, "sound KnifeSound").Count);
		Assert.Contains ("sprite Strwbry slice-3\n", output);
		Assert.DoesNotContain ("slice4-1", output);
	}
}
