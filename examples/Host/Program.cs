/*
 * Plays Unity's part for the game's scripts: loads scene 0, or the scene given as argument, then
 * reads commands from standard input until it ends or the game quits.
 */
using System;
using UnityEngine;

public static class Program
{
	public static void Main (string[] args) {
		BuildSettings.Register ();
		Commands.Run ("load " + (args.Length > 0 ? args [0] : "0"));
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			Console.WriteLine ("> " + line);
			Commands.Run (line);
		}
	}
}
