/*
 * Scenes 2 to 9 are played as command scripts that mix taps and waits with "belt X" steps, which
 * assert that table_top_line stands at x = X to two decimals. Each full run ends by tapping next
 * and checking that the scene number has gone up by one. The Play base class resets the world and
 * sets sample_color to 2 before every test. Most belt values here are a chain, so moving one
 * step's timing shifts every later check in that test.
 */
using UnityEngine;
using Xunit;

/// <summary>The factory lines of scenes 2 to 9: each button runs one step and enables the next.</summary>
public class LineTests : Play
{
	[Fact]
	public void LipstickBaseCarriesTheBowlFromOilToPigment () {
		// Loading scene 2 and waiting 9.1 must bring the belt to 5.07, and only then is tab_1
		// expected to be enabled.
		Do ("load 2; wait 9.1; belt 5.07");
		Assert.True (On<tk2dButton> ("tab_1"));
		Assert.Equal ("table_top_line", Parent ("bowl"));
		Assert.Equal (5.07f, Pos ("bowl").x, 2);
		// The wheel's angle is read before the one-unit wait and compared right after the tap, so
		// the wheel must stand still while the line waits for tab_1.
		float wheel = O ("wheel(1)").transform.eulerAngles.z;
		Do ("wait 1; tap tab_1");
		Assert.Equal (wheel, O ("wheel(1)").transform.eulerAngles.z);
		Do ("wait 5.3; belt 6.84; tap On_button; wait 6.1; tap Off_button; wait 6.1; belt 10; tap machine_wheel; wait 8.1; belt 13.65");
		// The next button has to reach y = -2.66 before it is tapped, or the scene check after it
		// fails.
		Assert.Equal (-2.66f, Pos ("next").y, 2);
		Do ("tap next; wait 0.1");
		Assert.Equal (3, Engine.scene);
	}

	[Fact]
	public void ButtonTappedBeforeItsStepDoesNothing () {
		// tab_1 is tapped at time 1, well before the 9.1 it needs in the run above, so the chain
		// never starts: On_button stays disabled and the belt is still at 5.07.
		Do ("load 2; wait 1; tap tab_1; wait 8.1");
		Assert.False (On<tk2dButton> ("On_button"));
		Do ("belt 5.07");
	}

	[Fact]
	public void LipstickColourPickedFromThePiecesTintsTheMixAndIsKept () {
		Do ("load 3; wait 12.1; belt 3.45; tap On; wait 3.1; tap Off; wait 7.1; belt 8.53; tap round; tap piece_3");
		// piece_3 picks index 2 of lipstic_color, while sample_color keeps the piece number 3.
		Color32 picked = Get<Adding_color> ("Adding_color").lipstic_color [2];
		Assert.Equal (3, GameManager.Instance.sample_color);
		// The picked colour must reach all three mix sprites, compared as strings through Same.
		Same (picked, Tint ("Animated-layer"));
		Same (picked, Tint ("red_color"));
		Same (picked, Tint ("red_layer"));
		Do ("tap On_btn; wait 5.6; tap Off_btn; wait 5.1; belt 13.45; tap next; wait 0.1");
		Assert.Equal (4, Engine.scene);
	}

	[Fact]
	public void LipstickFillingUsesTheKeptColourAndCapsAllFourInOneTap () {
		// sample_color is set before the load, so scene 4 chooses the sprites that end in _5.
		GameManager.Instance.sample_color = 5;
		Do ("load 4; wait 8.1; belt 3.15");
		Assert.Equal ("mould_5", Get<SpriteRenderer> ("Mould_4").sprite.name);
		Assert.Equal ("lipstic_5", Get<SpriteRenderer> ("lipstic").sprite.name);
		Do ("tap On_btn; wait 5.3; belt 5.12");
		// A single On_btn run must stretch all four lipsticks to a y scale of 0.8, to three
		// decimals.
		foreach (string lipstic in new[] { "lipstic", "lipstic_2", "lipstic_3", "lipstic_4" }) Assert.Equal (0.8f, O (lipstic).transform.localScale.y, 3);
		Do ("tap Off_btn; wait 4.1; belt 7.81");
		Assert.Equal ("cap_5", Get<SpriteRenderer> ("cap_3").sprite.name);
		Do ("tap On1; wait 8.1; belt 9.8");
		// One tap of On1 must parent every cap to Mould.
		foreach (string cap in new[] { "cap", "cap_2", "cap_3", "cap_4" }) Assert.Equal ("Mould", Parent (cap));
		Do ("tap off1; wait 5.1; belt 14.28; tap next; wait 0.1");
		Assert.Equal (5, Engine.scene);
	}

	[Fact]
	public void MascaraBaseRunsCharcoalBeeswaxAndAloe () {
		Do ("load 5; wait 9.1; belt 4.45; tap ON-button; wait 3.1; tap Off-button; wait 3.1; belt 7.2; tap on-button1; wait 5.1; tap Off-button1; wait 6.1; belt 9.81;"
			+ "tap on; wait 6.6; tap off; wait 7.1; belt 14.22");
		// In scene 5 the next button stops at y = -2.72, not the -2.66 used in the other scenes.
		Assert.Equal (-2.72f, Pos ("next").y, 2);
		Do ("tap next; wait 0.1");
		Assert.Equal (6, Engine.scene);
	}

	[Fact]
	public void MascaraMixingRunsVitaminWaterAndBlender () {
		Do ("load 6; wait 9.1; belt 3.92; tap On; wait 6.1; tap off; wait 5.1; belt 7.38; tap wheel; wait 9.1; belt 10.52; tap on1; wait 6.1; tap Off1; wait 7.1; belt 13.8");
		Assert.Equal (-2.66f, Pos ("next").y, 2);
		Do ("tap next; wait 0.1");
		Assert.Equal (7, Engine.scene);
	}

	[Fact]
	public void MascaraPackingFillsThenCapsTheBottle () {
		Do ("load 7; wait 9.1; belt 2.62; tap on; wait 5.1; tap off; wait 8.1; belt 8.26");
		// Lid-Machine must stand at y = 3.78 before on1 is tapped.
		Assert.Equal (3.78f, Pos ("Lid-Machine").y, 2);
		Do ("tap on1; wait 3.1; tap Off1; wait 8.1; belt 11.93");
		Assert.Equal ("mascara-bottle", Parent ("cap"));
		Do ("tap next; wait 0.1");
		Assert.Equal (8, Engine.scene);
	}

	[Fact]
	public void PowderBaseRunsTalcCornstarchRoseAndBlender () {
		Do ("load 8; wait 9.1; belt 3.29; tap Powder_On; wait 3.1; tap Powder_Off; wait 3.1; belt 4.87; tap Constrach_On; wait 3.1; tap Constrach_Off; wait 3.1; belt 7.16;"
			+ "tap power-on; wait 3.1; tap Power-off; wait 3.1; belt 9.25; tap Blender_On; wait 5.1; tap Blender_Off; wait 6.1; belt 12.8");
		// The bowl's x equals the last belt value, 12.8, so it has ridden the line to its end.
		Assert.Equal (12.8f, Pos ("Bowl").x, 2);
		Do ("tap next; wait 0.1");
		Assert.Equal (9, Engine.scene);
	}

	[Fact]
	public void PowderPackingFillsThenCapsTheCover () {
		Do ("load 9; wait 9.1; belt 2.54; tap powder_on; wait 6.1; tap powder_off; wait 4.1; belt 7.83; tap cap_on; wait 2.1; tap cap_off; wait 8.1; belt 12.83");
		Assert.Equal ("powder_bottom_cover", Parent ("cap"));
		Assert.Equal (-2.66f, Pos ("next").y, 2);
		Do ("tap next; wait 0.1");
		Assert.Equal (10, Engine.scene);
	}
}
