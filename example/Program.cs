// The host: loads a scene (race, pistol or rifle) and runs it 60 frames a second of game time on a
// 1024 by 600 screen, fed by typed commands, one a line, until the end of its input.
using System;
using System.Globalization;
using UnityEngine;

Host.UsePrefs("playerprefs.txt");
if (args.Length != 1 || !Scenes.Build(args[0]))
{
	Console.Error.WriteLine("usage: dotnet run --project example -- race|pistol|rifle");
	return 1;
}
string line;
while ((line = Console.ReadLine()) != null)
{
	string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	float Number(int i) => float.Parse(word[i], CultureInfo.InvariantCulture);
	if (word.Length == 0) continue;
	else if (word[0] == "wait" && word.Length == 2) Host.Run(Number(1));
	else if (word[0] == "press" && word.Length == 2) Host.Press(word[1]);
	else if (word[0] == "release" && word.Length == 2) Host.Release(word[1]);
	else if (word[0] == "move" && word.Length == 3) Host.Point(Number(1), Number(2));
	else if (word[0] == "click" && word.Length == 3) Host.Click(Number(1), Number(2));
	else if (word[0] == "show") Console.Write(Host.Show());
	else Console.Error.WriteLine("unknown command: " + line + " (wait S, press B, release B, move X Y, click X Y, show)");
}
return 0;
