using System;
using System.Diagnostics;
using System.IO;

/// <summary>Plays commands through the example as a player does and returns what it printed.</summary>
static class Player {

	/// <summary>The menu, to level 1.</summary>
	public const string Menu = "wait 1\nclick PlayBtn\nwait 1\n";

	/// <summary>Level 1 played through to level 2.</summary>
	public const string CutCake = "drag Slice 0.2 -1.2\nwait 0.6\ndrag Die 0.3 -0.8\nwait 0.3\nclick Die\nwait 0.3\nclick Die\nwait 0.3\nclick Die\nwait 0.6\n"
		+ "drag Slice2 0.2 -1.2\nwait 0.6\ndrag Die2 0.3 -0.8\nwait 0.3\nclick Die2\nwait 0.3\nclick Die2\nwait 0.3\nclick Die2\nwait 0.6\nclick NextBtn\nwait 0.5\n";

	/// <summary>Level 2 played through to level 3.</summary>
	public const string CutStrawberry = "wait 1\nclick Cabnent\nwait 1\ndrag Strwbry -0.3 -1.3\nwait 0.5\nclick KnifeHand\nwait 1\nclick KnifeHand\nwait 1\n"
		+ "click KnifeHand\nwait 1\nclick KnifeHand\nwait 1\nclick NextBtn\nwait 0.5\n";

	/// <summary>Level 3 played through to level 4.</summary>
	public static readonly string BuildCake = "wait 1\ndrag Cake1 0.5 -0.9\nwait 0.6\n" + Strawberries ("strbry_", "0.5 -0.9")
		+ "drag Cake2 0.5 -0.9\nwait 0.6\ndrag Cream 0.2 -0.5 2.5\nwait 0.6\n" + Strawberries ("strbry2_", "0.2 -0.5") + "click NextBtn\nwait 0.5\n";

	/// <summary>Level 4 played through to level 5: one item of each kind, then Next.</summary>
	public const string Decorate = "wait 0.5\nsend Scene_4 Choose_Menu 1\nsend Scene_4 PlateChange 3\nsend Scene_4 Choose_Menu 2\nsend Scene_4 ClothChange 1\n"
		+ "send Scene_4 Choose_Menu 3\nsend Scene_4 CandyChange 2\nsend Scene_4 Choose_Menu 4\nsend Scene_4 Tofee_Change 1\nwait 1\nclick NextBtn\nwait 0.5\n";

	/// <summary>The four strawberries NAME1 to NAME4 dragged to the point, each shown once it sits.</summary>
	public static string Strawberries (string name, string point) {
		string commands = "";
		for (int i = 1; i <= 4; i++) {
			commands += "drag " + name + i + " " + point + "\nwait 1.5\nshow " + name + i + "\n";
		}
		return commands;
	}

	/// <summary>The example's start, in a new folder unless one is given, so PlayerPrefs.txt starts afresh.</summary>
	public static string Play (string commands, string folder = null) {
		string workingFolder = folder ?? Directory.CreateTempSubdirectory ().FullName;
		ProcessStartInfo start = new ProcessStartInfo ("dotnet", Path.Combine (AppContext.BaseDirectory, "example.dll")) {
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			WorkingDirectory = workingFolder,
		};
		using (Process example = Process.Start (start)) {
			example.StandardInput.Write (commands);
			example.StandardInput.Close ();
			string output = example.StandardOutput.ReadToEnd ();
			example.WaitForExit ();
			if (folder == null) {
				Directory.Delete (workingFolder, true);
			}
			return output;
		}
	}
}
