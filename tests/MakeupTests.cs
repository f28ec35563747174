/*
 * Scene 12 is checked by driving the van with Van_start and Van_stop messages and comparing
 * background and tyre before and after a stop. Scene 13 is checked by sending palette messages to
 * makeup_scene and dropping each tool on the face. A tool counts as applied when its sound has
 * played 0.4 to 1 seconds and its layer's tint lies between the chosen shade and just under 1.
 * Both tests lean on Same, which compares colours as strings.
 */
using UnityEngine;
using Xunit;

/// <summary>Delivery (scene 12) and making up the character (scene 13).</summary>
public class MakeupTests : Play
{
	[Fact]
	public void VanDeliversAfterTenSecondsOfDriving () {
		Do ("load 12; wait 21.1");
		Assert.Equal (5.5f, Pos ("cloud").x, 2);
		Assert.Equal (1.5f, Pos ("sun").x, 2);
		// The van drives for 3.5, which is enough for the background to move into the range of
		// -37.79 to -1 and for the tyre to turn.
		Do ("send Delivery_Scene Van_start; wait 3.5; send Delivery_Scene Van_stop");
		Vector3 background = Pos ("Background");
		float tyre = O ("front-tire").transform.eulerAngles.z;
		Assert.InRange (background.x, -37.79f, -1f);
		Assert.NotEqual (0f, tyre);
		Do ("wait 2");
		// After two stopped seconds both values must be exactly equal, so nothing moves while the
		// van is stopped.
		Assert.Equal (background.x, Pos ("Background").x);
		Assert.Equal (tyre, O ("front-tire").transform.eulerAngles.z);
		Do ("send Delivery_Scene Van_start; wait 6.4");
		// Driving totals 3.5 + 6.4 = 9.9, which is still scene 12; another 0.2 brings it to 10.1
		// and scene 13.
		Assert.Equal (12, Engine.scene);
		Do ("wait 0.2");
		Assert.Equal (13, Engine.scene);
	}

	[Fact]
	public void ToolsDroppedOnTheFaceMakeItUpThenHomeLeads () {
		// With sample_color 4, the lipstick cover must take lipstic[3], one below the kept number.
		GameManager.Instance.sample_color = 4;
		Do ("load 13; wait 2.1");
		makeup_scene scene = Get<makeup_scene> ("makeup_scene");
		Same (scene.lipstic [3], O ("lipstic").transform.Find ("btn_cover").GetComponent<SpriteRenderer> ().color);
		Do ("send makeup_scene rotate_outterGlow; wait 0.5; send makeup_scene stop_outterGlow; wait 1");
		// After 0.5 of rotation and 1 more after the stop, the glow must be held at 50 degrees.
		Assert.Equal (50f, O ("outter_grid_lipstic").transform.eulerAngles.z, 1);
		Do ("send makeup_scene select_mascara; wait 1.1; send makeup_scene change_mascara 3; wait 2.1");
		Same (scene.mascara_color [2], O ("mascara").transform.Find ("mascara_front").GetComponent<SpriteRenderer> ().color);
		for (int i = 1; i <= 6; i++) Same (scene.pink [i - 1], Tint ("innerm_" + i));
		Do ("send makeup_scene change_mascara_shade 2");
		Assert.True (On<tk2dButton> ("lipstic"));
		Do ("drag mascara -2 1.5");
		Assert.InRange (Get<AudioSource> ("eye-lashes").time, 0.4f, 1f);
		// The lashes' green channel must be no lower than the shade's green and stay under 0.999.
		Assert.InRange (Tint ("eye-lashes").g, ((Color)scene.pink [1]).g, 0.999f);
		Do ("tap lipstic; wait 1.1; send makeup_scene change_lipsticColor 4; send makeup_scene change_shade 3");
		Assert.True (On<tk2dButton> ("btn_3"));
		Same (scene.green [2], O ("outter_lipstic").transform.Find ("btn_cover").GetComponent<SpriteRenderer> ().color);
		Do ("drag outter_lipstic 0 -1");
		Assert.InRange (Get<AudioSource> ("lips").time, 0.4f, 1f);
		Assert.InRange (Tint ("lips").r, ((Color)scene.green [2]).r, 0.999f);
		Do ("tap btn_3; wait 1.1; send makeup_scene change_facepowder 5");
		Same (scene.facepowderColor [4], Tint ("powder_spunch"));
		Do ("send makeup_scene change_facepowder_shade 2; drag powder_spunch 0 1");
		Same (scene.seaGreen [1], Tint ("powder_spunch"));
		// Alpha is checked on its own because the powder layer is drawn at 0.4.
		Assert.Equal (0.4f, Tint ("powder_layer").a, 3);
		Assert.InRange (Get<AudioSource> ("powder_layer").time, 0.4f, 1f);
		Assert.InRange (Tint ("powder_layer").r, ((Color)scene.seaGreen [1]).r, 0.999f);
		Do ("wait 8");
		Assert.Equal (2.47f, Pos ("home").y, 2);
		Do ("tap home; wait 0.1");
		Assert.Equal (0, Engine.scene);
	}
}
