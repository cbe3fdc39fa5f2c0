/*
 * Plays to level 3, presses Escape once and lists every level line printed from level 3's start
 * on, which must show exactly one step back.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class BackKeyTests {

	[Fact]
	public void OnePressOfEscapeInLevelThreeLoadsLevelTwoOnly () {
		string output = Player.Play (Player.Menu + Player.CutCake + Player.CutStrawberry + "wait 0.5\nkey Escape\nwait 1\n");
		output = output.Substring (output.IndexOf ("level 3 BuildCake"));
		Assert.Equal (new [] { "level 3 BuildCake", "level 2 CutStrawberry" }, Regex.Matches (output, "level .*").Select (m => m.Value));
	}
}
