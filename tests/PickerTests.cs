/*
 * Scene 1 is checked by calling selection_scene's palette and shade methods by message and reading
 * the tints back against its pink, green and seaGreen arrays. Each step's button is expected to
 * turn on only after the step before it. The locked pink_lipstic depends on Advertisement.network:
 * null means no video is ready, and a lambda returning a ShowResult decides whether the item
 * unlocks. An unlock is stored in PlayerPrefs under the item's name.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>The look picker of scene 1 and its item locked behind a rewarded video.</summary>
public class PickerTests : Play
{
	/// <summary>
	/// The getter looks the scene up on each use, so it always reads the current world.
	/// </summary>
	static selection_scene Scene { get { return Get<selection_scene> ("selection_scene"); } }

	[Fact]
	public void PickingMascaraLipstickAndPowderUnlocksNext () {
		Do ("load 1; wait 3.1");
		Assert.Equal (5f, Pos ("callout").y, 3);
		Do ("tap btn_1; send selection_scene change_mascara 3; wait 1.1");
		// Palette 3 tints all six innerm_ sprites with pink in order; shade 2 then picks pink[1]
		// for the lashes.
		for (int i = 1; i <= 6; i++) Same (Scene.pink [i - 1], Tint ("innerm_" + i));
		Do ("send selection_scene change_mascara_shade 2");
		Same (Scene.pink [1], Tint ("eye-lashes"));
		Assert.True (On<tk2dButton> ("btn_2"));
		Do ("tap arrow; wait 1");
		float angle = O ("outter_grid_mascara").transform.eulerAngles.z;
		// After tapping arrow and waiting 1, the mascara glow stands at 100 degrees, and
		// stop_outterGlow must hold it there.
		Assert.Equal (100f, angle, 1);
		Do ("send selection_scene stop_outterGlow; wait 1");
		Assert.Equal (angle, O ("outter_grid_mascara").transform.eulerAngles.z);
		Do ("tap btn_2; send selection_scene change_lipsticColor 4");
		for (int i = 1; i <= 6; i++) Same (Scene.green [i - 1], Tint ("upper-part" + i));
		Do ("send selection_scene change_shade 3");
		Same (Scene.green [2], Tint ("lips"));
		Assert.True (On<tk2dButton> ("btn_3"));
		Do ("tap btn_3; send selection_scene change_facepowder 5; send selection_scene change_facepowder_shade 2; wait 2");
		Color powder = Scene.seaGreen [1];
		powder.a = 0.4f;
		// The powder layer takes the shade with its alpha forced to 0.4.
		Same (powder, Tint ("powder_layer"));
		Assert.Equal (-2.66f, Pos ("next").y, 3);
		Do ("tap next; wait 0.1");
		Assert.Equal (2, Engine.scene);
	}

	[Fact]
	public void ButtonsBeforeTheirStepAndUnknownPalettesChangeNothing () {
		// At time 3, tapping btn_2 and next does nothing: the lipstick object stays inactive and
		// the scene stays at 1.
		Do ("load 1; wait 3; tap btn_2; tap next");
		Assert.False (Scene.lipStic.activeSelf);
		Assert.Equal (1, Engine.scene);
		Do ("tap btn_1; send selection_scene change_lipsticColor 4; send selection_scene change_lipsticColor 11");
		// Palette 11 is unknown, so cover1 keeps green[0] from palette 4.
		Same (Scene.green [0], Tint ("cover1"));
	}

	[Fact]
	public void LockedItemWithoutAVideoShowsThePopupAndStaysLocked () {
		Do ("load 1; wait 0.1; tap pink_lipstic");
		// Without a video, the item is greyed to this exact colour, its icon shows a lock, the
		// popup plays, and its button stays off.
		Same (new Color (0.23529412f, 0.19607843f, 0.19607843f, 1f), Tint ("pink_lipstic"));
		Assert.Equal ("lock_icon", Get<SpriteRenderer> ("videoIcon").sprite.name);
		Assert.Equal ("RewardedPop", Get<Animator> ("RewardedPopUp").state);
		Assert.False (On<tk2dButton> ("pink_lipstic"));
	}

	[Fact]
	public void FinishedVideoUnlocksTheItemForGood () {
		Advertisement.network = placement => ShowResult.Finished;
		Do ("load 1; wait 0.1");
		// With the network set, a video is ready before any tap, so the icon shows video_icon.
		Assert.Equal ("video_icon", Get<SpriteRenderer> ("videoIcon").sprite.name);
		Do ("tap pink_lipstic");
		// A finished video stores 1 under the item's name, removes the icon and turns the button
		// and collider on.
		Assert.Equal (1, PlayerPrefs.GetInt ("pink_lipstic"));
		Assert.Null (O ("videoIcon"));
		Assert.True (On<tk2dButton> ("pink_lipstic") && On<BoxCollider> ("pink_lipstic"));
		Do ("tap pink_lipstic");
		Same (Scene.pink [0], Tint ("cover1"));
		Advertisement.network = null;
		// After a reload with no network, the stored unlock keeps the item white and its button
		// on.
		Do ("load 1; wait 0.1");
		Same (Color.white, Tint ("pink_lipstic"));
		Assert.True (On<tk2dButton> ("pink_lipstic"));
	}

	[Theory]
	[InlineData (ShowResult.Skipped)]
	[InlineData (ShowResult.Failed)]
	public void SkippedOrFailedVideoLeavesTheItemLocked (ShowResult result) {
		Advertisement.network = placement => result;
		Do ("load 1; wait 0.1; tap pink_lipstic");
		// Skipped and Failed both store 0, leave the button off and keep the rewarded-video
		// component on the item.
		Assert.Equal (0, PlayerPrefs.GetInt ("pink_lipstic"));
		Assert.False (On<tk2dButton> ("pink_lipstic"));
		Assert.NotNull (Get<ElneRex_Rewaded_vieo_tk2d_final> ("pink_lipstic"));
	}
}
