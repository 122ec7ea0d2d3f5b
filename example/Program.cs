/*
 * Checks that the single argument names a scene within Host.timers, starts it, then prints
 * Host.Run's result for each typed line until input ends or a line reads quit.
 */
using System;
using UnityEngine;

// The start: dotnet run --project example -- N loads scene N, then plays typed commands.
if (args.Length != 1 || !int.TryParse (args [0], out int level) || level < 0 || level >= Host.timers.Length) {
	Console.WriteLine ("usage: dotnet run --project example -- N   (N a scene, 0 to " + (Host.timers.Length - 1) + ")");
	return 1;
}
Host.Start (level);
Console.WriteLine ("scene " + level + " loaded; commands: wait S, click X Y, key NAME, shoot, screen, quit");
string line;
while ((line = Console.ReadLine ()) != null && line.Trim () != "quit") {
	try {
		Console.Write (Host.Run (line));
	} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
		// Only format and index errors are caught here, so a malformed command is reported and
		// reading continues; any other exception ends the program.
		Console.WriteLine ("not a command: " + line);
	}
}
PlayerPrefs.Save ();
return 0;
