using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty world with the host's build settings, plays the game through
/// the host's commands, and fails if a script threw.
/// </summary>
public abstract class Play : IDisposable
{
	protected Play () {
		BuildSettings.Register ();
		Engine.Reset ();
		Engine.Out = TextWriter.Null;
		Advertisement.network = null;
		GameManager.Instance.sample_color = 2;
	}

	public void Dispose () {
		Assert.DoesNotContain (Engine.Lines, l => l.StartsWith ("exception"));
	}

	/// <summary>Host commands split by ';'; "belt X" checks where table_top_line stands.</summary>
	protected static void Do (string script) {
		foreach (string command in script.Split (';').Select (c => c.Trim ())) {
			if (command.StartsWith ("belt ")) Assert.Equal (float.Parse (command.Substring (5)), Pos ("table_top_line").x, 2);
			else Commands.Run (command);
		}
	}

	protected static GameObject O (string name) { return Engine.Lookup (name); }
	protected static T Get<T> (string name) where T : Component { return O (name).GetComponents<T> ().FirstOrDefault (); }
	protected static Vector3 Pos (string name) { return O (name).transform.position; }
	protected static bool On<T> (string name) where T : Behaviour { return Get<T> (name).enabled; }
	protected static Color Tint (string name) { return Get<SpriteRenderer> (name).color; }
	protected static string Parent (string name) { return O (name).transform.parent.gameObject.name; }

	protected static void Same (Color expected, Color actual) {
		Assert.Equal (expected.ToString (), actual.ToString ());
	}

	protected static int Count (string line) { return Engine.Lines.Count (l => l == line); }
}
