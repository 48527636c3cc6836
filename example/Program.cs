// Plays the game from its first scene (or the scene named on the command line), one typed command a line.
using System;
using UnityEngine;

static class Program
{
	static void Main(string[] args)
	{
		Scenes.Start(args.Length > 0 ? args[0] : "MainMenu");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Console.Write(Commands.Run(line));
			if (line.Trim() == "quit")
				return;
		}
		Host.Quit();
	}
}
