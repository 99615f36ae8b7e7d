using System;
using KidECookHost;
using UnityEngine;

// dotnet run --project host -- SCENE: loads the scene, then runs the commands typed on standard input, one a line.
Game game = new Game();
game.Echo = Console.WriteLine;
game.Load(args.Length > 0 ? args[0] : "Title");
string line;
while (!Engine.QuitAsked && (line = Console.ReadLine()) != null)
{
	if (line.Trim().Length == 0) continue;
	Console.WriteLine("> " + line);
	game.Do(line);
}
