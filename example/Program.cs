/*
 * Drives the game from the console: the level named by the first argument, or else mainMenu, is
 * loaded, then each input line until input ends runs frames, and the scene is described after
 * every command that matches.
 */
using System;
using UnityEngine;

Scenes.Load(args.Length > 0 ? args[0] : "mainMenu");
Console.WriteLine(Scenes.Describe());
string line;
while ((line = Console.ReadLine()) != null) {
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	string command = words.Length > 0 ? words[0] : "";
	if (command == "click" && words.Length == 3) Scenes.Frame(null, new Vector2(float.Parse(words[1]), float.Parse(words[2])));
	else if (command == "press" && words.Length == 2) Scenes.Frame(words[1], null);
	else if (command == "wait" && words.Length == 2) Scenes.Wait(float.Parse(words[1]));
	else if (command == "hit" && words.Length == 2 && Scenes.Find<player>() == null) Console.WriteLine("there is no player: hit works in a level");
	else if (command == "hit" && words.Length == 2) Scenes.Hit(words[1]);
	else {
		Console.WriteLine("commands: click X Y | press up|left|right | wait SECONDS | hit KANA | hit obstacle");
		// Skips the description, so an unknown command prints only the usage.
		continue;
	}
	Console.WriteLine(Scenes.Describe());
}
