using System.Text.RegularExpressions;
using Xunit;

public class MenuTests {

	[Fact]
	public void PlayBtnLoadsLevelOneWithTheMusicStillPlaying () {
		string output = Player.Play ("wait 1\nfly\nclick Nope\nclick PlayBtn\nwait 1\nshow EatParticls\nkey Escape\nwait 1\nclick PlayBtn\nwait 1\n");
		Assert.Contains ("sound BgSound\nparticles HeartParticls\nparticles StarParticls\nad chartboost\n", output);
		Assert.Contains ("unknown command: fly\nno object Nope\nparticles EatParticls\nsound PlaySound\nlevel 1 CutCake\n", output);
		Assert.Contains ("EatParticls active position (0.00, -1.50)", output);
		// Back on the menu, the music that kept playing is not started again, and a click plays the
		// particles once.
		Assert.Contains ("level 0 MainMenu\nparticles HeartParticls\nparticles StarParticls\nad chartboost\nparticles EatParticls\nsound PlaySound\n", output);
		Assert.Single (Regex.Matches (output, "sound BgSound"));
	}
}
