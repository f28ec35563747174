/*
 * The host's commands, one a line: wait SECONDS | tap OBJECT | send OBJECT MESSAGE [N] |
 * drag OBJECT X Y | key escape | load SCENE | show OBJECT.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Commands
{
	public static void Run (string line) {
		// Runs of spaces count as one, so rest and the names below are rejoined with single
		// spaces.
		string[] words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		// A line with fewer than two words, such as a bare key, or one starting with # is skipped
		// without output.
		if (words.Length < 2 || words [0].StartsWith ("#")) return;
		string rest = string.Join (" ", words.Skip (1));
		int number;
		switch (words [0]) {
		case "wait":
			// Seconds become whole 0.02 s frames, so wait 1 runs 50 frames.
			Engine.Run (Number (words [1]));
			break;
		case "tap":
			// A tap is a drag with no point: press, one frame, release.
			Drag (rest, null);
			break;
		case "send":
			// The last word is an int argument only when there are at least four words. send
			// piece_3 change_color 3 sends change_color with 3 to piece_3, while send next 5 sends
			// a message named 5 to next.
			bool counted = words.Length > 3 && int.TryParse (words [words.Length - 1], out number);
			int end = words.Length - (counted ? 1 : 0);
			GameObject target = Find (string.Join (" ", words.Skip (1).Take (end - 2)));
			if (target != null) target.SendMessage (words [end - 1], counted ? (object)int.Parse (words [end]) : null);
			break;
		case "drag":
			// X and Y are the last two words and the name is everything between them, so names
			// with spaces still work.
			Drag (string.Join (" ", words.Skip (1).Take (words.Length - 3)), new Vector3 (Number (words [words.Length - 2]), Number (words [words.Length - 1])));
			break;
		case "key":
			// The name is parsed ignoring case, so escape works. The key counts as pressed for one
			// frame, where GetKeyDown sees it, and is released the next.
			KeyCode key = (KeyCode)Enum.Parse (typeof (KeyCode), rest, true);
			Engine.KeyDown (key);
			Engine.Step ();
			Engine.KeyUp (key);
			Engine.Step ();
			break;
		case "load":
			// A number is a build index and anything else a scene name; the Step makes the load
			// happen, because scenes load only at the end of a frame.
			if (int.TryParse (rest, out number)) Application.LoadLevel (number);
			else Application.LoadLevel (rest);
			Engine.Step ();
			break;
		case "show":
			GameObject shown = Find (rest);
			if (shown != null) Engine.Print (Show (shown));
			break;
		default:
			Engine.Print ("unknown command: " + line);
			break;
		}
	}

	/// <summary>
	/// Invariant culture, so 0.5 parses the same under any machine locale.
	/// </summary>
	static float Number (string word) { return float.Parse (word, CultureInfo.InvariantCulture); }

	static GameObject Find (string name) {
		// Lookup prefers an active object and never creates one, unlike GameObject.Find, so a
		// misspelled name prints a line instead of acting on a blank object.
		GameObject found = Engine.Lookup (name);
		if (found == null) Engine.Print ("no object " + name);
		return found;
	}

	/// <summary>
	/// Presses the pointer on the object; with a point, moves it there over ten frames and holds it
	/// half a second; then lets go.
	/// </summary>
	static void Drag (string name, Vector3? to) {
		GameObject target = Find (name);
		if (target == null) return;
		Vector3 from = target.transform.position;
		Engine.PointerDown (target, from);
		Engine.Step ();
		if (to != null) {
			for (int i = 1; i <= 10; i++) {
				// Ten even steps: from (-8, -1.5) to (0.3, 0.5) the first move goes to (-7.17,
				// -1.3) and the last lands exactly on the point.
				Engine.PointerMove (new Vector3 (from.x + (to.Value.x - from.x) * i / 10f, from.y + (to.Value.y - from.y) * i / 10f));
				Engine.Step ();
			}
			// Holding for 25 frames lets the target's triggers fire before the release.
			Engine.Run (0.5f);
		}
		// The release reaches the object as OnMouseUp on the next Step.
		Engine.PointerUp ();
		Engine.Step ();
	}

	/// <summary>One line: place, look, and which parts are on or playing.</summary>
	public static string Show (GameObject o) {
		Transform t = o.transform;
		string line = o.name + ": " + (o.activeInHierarchy ? "active" : "inactive") + " pos " + t.position + " scale " + t.localScale
			+ " rot " + t.eulerAngles.z.ToString ("0.##", CultureInfo.InvariantCulture);
		if (t.parent != null) line += " parent " + t.parent.gameObject.name;
		SpriteRenderer renderer = One<SpriteRenderer> (o);
		Image image = One<Image> (o);
		Animator animator = One<Animator> (o);
		AudioSource audio = One<AudioSource> (o);
		ParticleSystem particles = One<ParticleSystem> (o);
		if (renderer != null) line += " color " + renderer.color + " sprite " + (renderer.sprite == null ? "none" : renderer.sprite.name);
		if (image != null) line += " color " + image.color;
		line += " on:" + On (renderer, "renderer") + On (One<tk2dButton> (o), "button") + On (animator, "animator") + On (One<Collider> (o), "collider");
		if (animator != null && animator.state != null) line += " state " + animator.state;
		// Audio time appears only while the source is playing.
		return line + " playing:" + (audio != null && audio.isPlaying ? " audio " + audio.time.ToString ("0.00", CultureInfo.InvariantCulture) + " s" : "") + (particles != null && particles.isPlaying ? " particles" : "");
	}

	/// <summary>
	/// Unlike this host's GameObject.GetComponent, which adds a missing component, this only reads,
	/// so show never changes the object.
	/// </summary>
	static T One<T> (GameObject o) where T : Component { return o.GetComponents<T> ().FirstOrDefault (); }

	static string On (Behaviour b, string name) { return b != null && b.enabled ? " " + name : ""; }
}
