/*
 * Scenes 10 and 11 are played by dragging items into the box and boxes into the van, and the drops
 * are checked by scale, parent, enabled state and position. A drag moves an object to the given x
 * and y; a drop outside its target sends it back to where it started. Two tests add a second
 * target carrying the same component at another place, and the drop there is refused. The last
 * test steps the pointer by hand to show how the grab offset is kept.
 */
using UnityEngine;
using Xunit;

/// <summary>Packing the box (scene 10), loading the van (scene 11) and dragging.</summary>
public class PackingTests : Play
{
	/// <summary>
	/// These are the eight items in the order Things_screen brings them; the box must end up
	/// holding all of them.
	/// </summary>
	static readonly string[] items = { "mould-1", "mould-2", "mould-3", "mould-4", "mould-5", "mould-6", "mascara", "face-powder" };

	[Fact]
	public void EightItemsDroppedInTheBoxLeaveWithIt () {
		Do ("load 10; wait 6.1");
		foreach (string item in items) {
			Do ("tap Things_screen; wait 7.1");
			// Each Things_screen tap, plus 7.1 of waiting, brings the next item to x = -2.54.
			Assert.Equal (-2.54f, Pos (item).x, 2);
			Do ("drag " + item + " 0.3 0.5; wait 3.1");
			// A drop in the box removes the item's Drag and scales moulds to 0.4 and the other
			// items to 0.55.
			Assert.Null (Get<Drag> (item));
			Assert.Equal (item.StartsWith ("mould") ? 0.4f : 0.55f, O (item).transform.localScale.x, 3);
		}
		Assert.Equal (-0.26f, Pos ("mould-1").x, 2);
		Assert.Equal (0.27f, Pos ("face-powder").y, 2);
		Do ("tap upper-lock; wait 5.1");
		foreach (string item in items) Assert.Equal ("box", Parent (item));
		// upper-lock parents all eight items to the box, which then carries them to (6.7, -1.5).
		Assert.Equal (6.7f, Pos ("box").x, 2);
		Assert.Equal (-1.5f, Pos ("box").y, 2);
		Assert.Equal (-2.66f, Pos ("next").y, 2);
		Do ("tap next; wait 0.1");
		Assert.Equal (11, Engine.scene);
	}

	[Fact]
	public void OnlyTheBoxTakesOnlyTheEightItems () {
		Do ("load 10; wait 0.1");
		// The crate carries packing_things but sits at (-5, 3), away from the box; mould-1 dropped
		// there keeps its Drag and goes back to x = -8.
		GameObject crate = new GameObject ("crate");
		crate.transform.position = new Vector3 (-5f, 3f);
		crate.AddComponent<BoxCollider> ();
		crate.AddComponent<packing_things> ();
		Do ("drag mould-1 -5 3");
		Assert.NotNull (Get<Drag> ("mould-1"));
		Assert.Equal (-8f, Pos ("mould-1").x, 3);
		// The stranger starts at the origin, and when dropped at the box's drop point it keeps its
		// Drag and returns to x = 0, because it is not one of the eight items.
		new GameObject ("stranger").AddComponent<Drag> ();
		Do ("drag stranger 0.3 0.5; wait 3.1");
		Assert.NotNull (Get<Drag> ("stranger"));
		Assert.Equal (0f, Pos ("stranger").x, 3);
	}

	[Fact]
	public void FourBoxesLoadedIntoTheVanThenItDrivesOff () {
		Do ("load 11; wait 9.1");
		Assert.Equal (-3.18f, Pos ("makeup_box").x, 2);
		Assert.True (O ("van_indicator").activeSelf);
		Do ("tap button; wait 4.1");
		// The first button tap, after 4.1, opens the door to 0 degrees.
		Assert.Equal (0f, O ("open-door").transform.eulerAngles.z, 2);
		string[] boxes = { "makeup_box", "makeup_box_2", "makeup_box_3", "makeup_box_4" };
		for (int i = 0; i < 4; i++) {
			Assert.True (On<BoxCollider> (boxes [i]));
			// Dropping a box at (2, -1) hides its sprite at once, and 3 later the next box stands
			// at x = -3.1.
			Do ("drag " + boxes [i] + " 2 -1");
			Assert.False (On<SpriteRenderer> (boxes [i]));
			Do ("wait 3");
			if (i < 3) Assert.Equal (-3.1f, Pos (boxes [i + 1]).x, 2);
		}
		Assert.True (O ("indicator_2").activeSelf);
		Do ("tap button; wait 3.1");
		// The second button tap closes the door to 86.2 degrees.
		Assert.Equal (86.2f, O ("open-door").transform.eulerAngles.z, 2);
		Do ("tap staring; wait 3.1");
		Assert.Equal (12, Engine.scene);
	}

	[Fact]
	public void OnlyTheVanBodyTakesTheBoxes () {
		Do ("load 11; wait 9.1; tap button; wait 4.1");
		// The truck carries van_loading at (5, 3), but the box dropped there keeps its collider
		// and makeup_box_2 stays at x = -9.
		GameObject truck = new GameObject ("truck");
		truck.transform.position = new Vector3 (5f, 3f);
		truck.AddComponent<BoxCollider> ();
		truck.AddComponent<van_loading> ();
		Do ("drag makeup_box 5 3; wait 3");
		Assert.True (On<BoxCollider> ("makeup_box"));
		Assert.Equal (-9f, Pos ("makeup_box_2").x, 2);
	}

	[Fact]
	public void DraggedObjectFollowsThePointerThenSnapsBack () {
		Do ("load 10; wait 0.1");
		GameObject mould = O ("mould-1");
		// The grab at (-7.8, -1.4) on a mould that rests at (-8, -1.5) keeps an offset of (-0.2,
		// -0.1), so the pointer at (-5, 0) places it at (-5.2, -0.1).
		Engine.PointerDown (mould, new Vector3 (-7.8f, -1.4f));
		Engine.Step ();
		Engine.PointerMove (new Vector3 (-5f, 0f));
		Engine.Step ();
		Assert.Equal ("(-5.2, -0.1, 0)", Pos ("mould-1").ToString ());
		Engine.PointerUp ();
		Engine.Step ();
		Assert.Equal ("(-8, -1.5, 0)", Pos ("mould-1").ToString ());
	}
}
