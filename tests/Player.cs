using System;
using System.Diagnostics;
using System.IO;

/// <summary>Plays commands through the example as a player does and returns what it printed.</summary>
static class Player {

	/// <summary>The example's start, in a new folder unless one is given, so PlayerPrefs.txt starts afresh.</summary>
	public static string Play (string commands, string folder = null) {
		ProcessStartInfo start = new ProcessStartInfo ("dotnet", Path.Combine (AppContext.BaseDirectory, "example.dll")) {
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			WorkingDirectory = folder ?? Directory.CreateTempSubdirectory ().FullName,
		};
		using (Process example = Process.Start (start)) {
			example.StandardInput.Write (commands);
			example.StandardInput.Close ();
			string output = example.StandardOutput.ReadToEnd ();
			example.WaitForExit ();
			return output;
		}
	}
}
