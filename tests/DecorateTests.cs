/*
 * Plays level 4, where items are picked by messages sent to Scene_4. One test carries a decorated
 * cake to level 5. One unlocks an item by rewarded video and checks that the unlock survives a
 * second run in the same folder, where the example keeps PlayerPrefs.txt. One covers the pause
 * menu.
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

public class DecorateTests {

	static readonly string ToLevel4 = Player.Menu + Player.CutCake + Player.CutStrawberry + Player.BuildCake;

	[Fact]
	public void DecoratedCakeIsCarriedToLevelFive () {
		// Extra plate and cloth choices are sent just before the final ones, and Tofee1 is dragged
		// to (3, 3) before Next. The shows after Next run once level 5 has loaded.
		string output = Player.Play (ToLevel4 + Player.Decorate.Replace ("click NextBtn", "drag Tofee1(Clone) 3 3\nshow NextBtn\nclick NextBtn")
			.Replace ("send Scene_4 PlateChange 3", "send Scene_4 PlateChange 4\nsend Scene_4 PlateChange 5\nsend Scene_4 PlateChange 3")
			.Replace ("send Scene_4 ClothChange 1", "send Scene_4 ClothChange 3\nsend Scene_4 ClothChange 5\nsend Scene_4 ClothChange 1")
			+ "show Plate3(Clone)\nshow Cloth1(Clone)\nshow Candy2(Clone)\ndrag Tofee1(Clone) -3 -3\nshow Tofee1(Clone)\nshow Plate5(Clone)\nshow Cloth5(Clone)\n");
		// Only output from level 4 on is checked, so sounds from earlier levels are not counted.
		output = output.Substring (output.IndexOf ("level 4"));
		Assert.Equal (4, Regex.Matches (output, "sound BtnsSound").Count);
		Assert.Single (Regex.Matches (output, "sound EndSound\nparticles HeartParticls\nparticles StarParticls\n"));
		Assert.Contains ("NextBtn active position (3.96, -0.98)", output);
		Assert.Contains ("sound NextSound\nad unity\nlevel 5 EatCake\n", output);
		Assert.Contains ("Plate3(Clone) active position (0.09, -0.30) scale (1.00, 1.00)", output);
		Assert.Contains ("Cloth1(Clone) active position (0.18, -1.18) scale (0.90, 0.90)", output);
		// Candy2's position is only bounded, x between -0.99 and 0.99 and y between -1.99 and
		// 0.99, while its 0.6 scale must match exactly.
		Assert.Matches ("Candy2\\(Clone\\) active position \\((0|-0)\\.\\d\\d, (0|-0|-1)\\.\\d\\d\\) scale \\(0.60, 0.60\\)", output);
		// Dragged about on the cake in level 4, then fixed there.
		Assert.Contains ("Tofee1(Clone) active position (3.00, 3.00)", output);
		// Quick changes leave only the last plate and cloth chosen.
		Assert.Contains ("no object Plate5(Clone)\nno object Cloth5(Clone)\n", output);
	}

	[Fact]
	public void LockedItemsWaitForTheRewardedVideoAndStayUnlocked () {
		// One temporary folder serves both runs so the second sees what the first saved, and it is
		// deleted at the end.
		string folder = Directory.CreateTempSubdirectory ().FullName;
		// The first request for Tofee 3 must show one rewarded video and make no clone. The
		// request after the plate change must make the clone. P_Restart then reloads level 4.
		string output = Player.Play (ToLevel4 + "wait 0.5\nsend Scene_4 Tofee_Change 3\nwait 1\nshow Tofee3(Clone)\nsend Scene_4 PlateChange 3\n"
			+ "send Scene_4 Tofee_Change 3\nwait 1\nshow Tofee3(Clone)\nclick P_Restart\nwait 1.5\nshow AdTofee3\nshow AdTofee7\n", folder);
		Assert.Single (Regex.Matches (output, "ad rewarded video"));
		Assert.Contains ("no object Tofee3(Clone)\nsound SelectionSound", output);
		Assert.Contains ("Tofee3(Clone) active", output);
		// With the EatParticls lines stripped, the reloaded level line must be followed directly
		// by AdTofee3's state, now inactive, while AdTofee7 stays active.
		Assert.Contains ("level 4 Decorate\nAdTofee3 inactive", output.Replace ("particles EatParticls\n", ""));
		Assert.Contains ("AdTofee7 active", output);
		// The game started again keeps the unlock.
		output = Player.Play (ToLevel4 + "wait 0.5\nshow AdTofee3\nsend Scene_4 Tofee_Change 3\nwait 1\nshow Tofee3(Clone)\n", folder);
		Assert.Contains ("AdTofee3 inactive", output);
		Assert.DoesNotContain ("ad rewarded video", output);
		Assert.Contains ("Tofee3(Clone) active", output);
		Directory.Delete (folder, true);
	}

	[Fact]
	public void PauseMenuHidesTheCanvasUntilResumedAndHomeLoadsTheMenu () {
		// Pause is clicked a second time while already paused and must log only once. Resume then
		// sets P_Bg's scale to zero and makes the Canvas active again.
		string output = Player.Play (ToLevel4 + "wait 0.5\nclick Paused_Menu\nwait 1\nshow P_Bg\nshow Canvas\nclick Paused_Menu\nclick P_Resume_X\nwait 1\nshow P_Bg\nshow Canvas\n"
			+ "click P_Home\nwait 1\n");
		Assert.Contains ("P_Bg active position (0.00, 0.00) scale (1.00, 1.00)", output);
		Assert.Contains ("Canvas inactive", output);
		Assert.Single (Regex.Matches (output, "log Paused Fun Activate"));
		Assert.Contains ("log Resume Fun Activate\nP_Bg active position (0.00, 0.00) scale (0.00, 0.00)", output.Replace ("particles EatParticls\n", ""));
		Assert.Contains ("Canvas active", output);
		// Home loads the menu, whose own particles and chartboost ad are the last lines printed.
		Assert.EndsWith ("level 0 MainMenu\nparticles HeartParticls\nparticles StarParticls\nad chartboost\n", output);
	}
}
