// Starts the menu named by the first argument (Menu or Menu22) and plays a frame for each line typed,
// until the input ends or the menu quits.
using System;
using UnityEngine;

static class Program
{
	static void Main (string[] args)
	{
		Scene scene = new Scene (args.Length > 0 ? args [0] : "Menu");
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine ()) != null)
			scene.Play (line);
	}
}
