/*
 * The host's build settings: scenes 0 to 13 and "LoadingScene". Each scene makes the objects that
 * carry the game's scripts, with the Inspector values they need, positions for what is dragged and
 * dropped on, and its tk2dButton wiring. Anything else a script finds by name is a blank placeholder.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class BuildSettings
{
	/// <summary>
	/// The order of these Add calls is the build index used by Application.LoadLevel(int) and
	/// LoadingScene.SceneNumber. main_menue is 0, Main_Packing 10, makeup_scene 13 and LoadingScene
	/// 14, so inserting or moving an entry renumbers every scene after it.
	/// </summary>
	public static void Register () {
		// Engine.Reset leaves Scenes untouched, so this early return stops a second call from
		// appending a second copy of every scene behind the first.
		if (Engine.Scenes.Count > 0) return;
		Engine.Scenes.Add (("main_menue", MainMenu));
		Engine.Scenes.Add (("selection_scene", Selection));
		// Each pair after the flag is a button name followed by the handler it sends. false leaves
		// next disabled like the other buttons, and machine_wheel names both a button and its
		// handler.
		Engine.Scenes.Add (("Add_ingrediants", () => Line<Add_ingrediants> (false, "tab_1", "oil_button", "On_button", "on_button", "Off_button", "off_button", "machine_wheel", "machine_wheel")));
		Engine.Scenes.Add (("Adding_color", AddingColor));
		Engine.Scenes.Add (("Fill_lipstic", FillLipstic));
		Engine.Scenes.Add (("Mascara_ingrediants", () => Line<Mascara_ingrediants> (true, "ON-button", "charcoalOn", "Off-button", "charCoalOff", "on-button1", "Beeswax_On", "Off-button1", "Beeswax_Off", "on", "Alovera_On", "off", "Alovera_Off")));
		Engine.Scenes.Add (("Mascara_Mixing", () => Line<Mascara_Mixing> (true, "On", "Vitamen_On", "off", "Vitamen_Off", "wheel", "enterWater", "on1", "blenderOn", "Off1", "blenderOff")));
		Engine.Scenes.Add (("Mascara_packing", () => Line<Mascara_packing> (true, "on", "Mascara_on", "off", "Mascara_off", "on1", "Lid_on", "Off1", "Lid_off")));
		// Constrach_On and Constrach_Off each name both a button and its handler. Sixteen strings
		// make eight buttons, plus next.
		Engine.Scenes.Add (("facepowder_ingrediants", () => Line<facepowder_ingrediants> (true, "Powder_On", "Talcum_On", "Powder_Off", "Talcum_Off", "Constrach_On", "Constrach_On", "Constrach_Off", "Constrach_Off", "power-on", "Rose_On", "Power-off", "Rose_Off", "Blender_On", "Blender_Machine_On", "Blender_Off", "Blender_Machine_Off")));
		Engine.Scenes.Add (("Facepowder_Packing", () => Line<Facepowder_Packing> (true, "powder_on", "powder_machine_on", "powder_off", "powder_machine_off", "cap_on", "Cap_Machine_On", "cap_off", "Cap_Machine_Off")));
		Engine.Scenes.Add (("Main_Packing", MainPacking));
		Engine.Scenes.Add (("loading", VanLoading));
		// Delivery_Scene and LoadingScene get only their script's object; any other name their
		// scripts look up through GameObject.Find becomes a blank object made on the spot.
		Engine.Scenes.Add (("Delivery_Scene", () => Script<Delivery_Scene> ()));
		Engine.Scenes.Add (("makeup_scene", Makeup));
		Engine.Scenes.Add (("LoadingScene", () => Script<LoadingScene> ()));
	}

	/// <summary>
	/// The position is set before parenting, and the stub's parent setter keeps the world position,
	/// so x and y are world coordinates even under a parent. An inactive parent also hides its
	/// children, since activeInHierarchy walks up the parents.
	/// </summary>
	static GameObject Make (string name, float x = 0f, float y = 0f, GameObject parent = null, bool active = true) {
		GameObject go = new GameObject (name);
		go.transform.position = new Vector3 (x, y);
		if (parent != null) go.transform.parent = parent.transform;
		go.SetActive (active);
		return go;
	}

	/// <summary>The object that carries the scene's own script, named after it.</summary>
	static T Script<T> () where T : MonoBehaviour {
		// Script<main_menue>() makes an object named main_menue at the origin; AddComponent also
		// adds any component the type demands through RequireComponent.
		return Make (typeof (T).Name).AddComponent<T> ();
	}

	/// <summary>A tk2dButton, out of the way of what is dropped on, with its Animator off.</summary>
	static GameObject Button (string name, Component target, string message, bool on, object argument = null, float x = 0f, float y = -10f) {
		// Buttons default to (0, -10), more than a unit below every drop target placed here, so a
		// 1 x 1 button collider never overlaps one in Engine's trigger test.
		GameObject go = Make (name, x, y);
		// Engine sends OnMouseDown and OnMouseUp only to an object with an enabled collider, so
		// without this a tap command would reach no handler.
		go.AddComponent<BoxCollider> ();
		// It is added disabled so that a GetComponent<Animator> call finds this one, instead of
		// the stub's GetComponent adding a fresh, enabled Animator.
		go.AddComponent<Animator> ().enabled = false;
		tk2dButton button = go.AddComponent<tk2dButton> ();
		button.targetObject = target.gameObject;
		button.messageName = message;
		button.messageArgument = argument;
		// A button made with on false waits until a script enables it; show lists it under on:
		// only once it is enabled.
		button.enabled = on;
		return go;
	}

	/// <summary>
	/// A factory line: its buttons in pairs of object and handler, all off until the step before
	/// turns them on, and next, which is on from the start where no script turns it on.
	/// </summary>
	static T Line<T> (bool nextOn, params string[] wiring) where T : MonoBehaviour {
		T script = Script<T> ();
		// wiring must hold an even count: element i is a button name and i + 1 the handler it
		// sends. For example ("On", "granding_on") makes a disabled button On that sends
		// granding_on.
		for (int i = 0; i < wiring.Length; i += 2)
			Button (wiring [i], script, wiring [i + 1], false);
		// next is made last and always sends Next_Scene; nextOn decides only whether it starts
		// enabled.
		Button ("next", script, "Next_Scene", nextOn);
		return script;
	}

	/// <summary>
	/// Moves each channel i eighths of the way to 255 in integer arithmetic, with full alpha. Red
	/// (220, 20, 60) at i = 3 gives 220 + 105 / 8 = 233, 20 + 705 / 8 = 108 and 60 + 585 / 8 = 133;
	/// i = 0 returns the base colour unchanged.
	/// </summary>
	static Color32 Shade (int r, int g, int b, int i) {
		return new Color32 ((byte)(r + (255 - r) * i / 8), (byte)(g + (255 - g) * i / 8), (byte)(b + (255 - b) * i / 8), 255);
	}

	/// <summary>
	/// Ten base RGB triples in the same order as familyNames, so families[f] fills the field named
	/// familyNames[f].
	/// </summary>
	static readonly int[][] families = {
		new[] { 220, 20, 60 }, new[] { 128, 0, 128 }, new[] { 255, 215, 0 }, new[] { 34, 139, 34 }, new[] { 46, 139, 87 },
		new[] { 30, 60, 200 }, new[] { 20, 20, 20 }, new[] { 139, 69, 19 }, new[] { 255, 140, 0 }, new[] { 255, 105, 180 }
	};
	/// <summary>
	/// Picker uses these strings as field names through reflection, so each must match a public
	/// field of the picker scripts exactly.
	/// </summary>
	static readonly string[] familyNames = { "red", "purple", "yellow", "green", "seaGreen", "blue", "black", "brown", "orange", "pink" };

	/// <summary>The first n family colours, then lighter ones.</summary>
	static Color32[] Colors (int n) {
		// Index i takes family i % 10, lightened by i / 10 * 3. Colors(12) gives the ten base
		// colours, then red and purple at shade 3: (233, 108, 133) and (175, 95, 175).
		return Enumerable.Range (0, n).Select (i => Shade (families [i % 10] [0], families [i % 10] [1], families [i % 10] [2], i / 10 * 3)).ToArray ();
	}

	/// <summary>
	/// GetField without binding flags sees only public instance fields. A name the script lacks
	/// returns null, and the SetValue call then throws; a value of the wrong type makes SetValue
	/// throw as well.
	/// </summary>
	static void Field (MonoBehaviour script, string name, object value) {
		script.GetType ().GetField (name).SetValue (script, value);
	}

	/// <summary>
	/// What both pickers hold: six shades of each family in the palette fields red to pink, six
	/// swatch holders with their covers and upper parts, and the mascara and powder shade grids.
	/// </summary>
	static void Picker (MonoBehaviour script) {
		for (int f = 0; f < 10; f++) {
			int[] c = families [f];
			// Each family field gets shades 0 to 5, from the base colour up to five eighths toward
			// white; red ends at (241, 166, 181).
			Field (script, familyNames [f], Enumerable.Range (0, 6).Select (i => Shade (c [0], c [1], c [2], i)).ToArray ());
		}
		for (int i = 1; i <= 6; i++) {
			// The holders start inactive. Their cover and upper-part children are made here so
			// that a lookup by name under inner finds them, rather than a placeholder added by the
			// stub's Transform.Find.
			GameObject inner = Make ("inner" + i, active: false);
			Make ("cover" + i, parent: inner);
			Make ("upper-part" + i, parent: inner);
			Field (script, "inner" + i, inner);
		}
		// These are two separate grids, both hidden at first: innerm_1 to innerm_6 for mascara and
		// layer_1 to layer_6 for face powder.
		Field (script, "innerGrid_Mascara", Grid ("innerGrid_Mascara", "innerm_"));
		Field (script, "innerGrid_Facepowder", Grid ("innerGrid_Facepowder", "layer_"));
	}

	static Sprite[] Sprites (string prefix) {
		// Twelve sprites that carry only a name, such as mould_1 to mould_12, which is what show
		// prints for a SpriteRenderer's sprite.
		return Enumerable.Range (1, 12).Select (i => new Sprite { name = prefix + "_" + i }).ToArray ();
	}

	/// <summary>What things are dropped on: its collider and its script.</summary>
	static T Target<T> (string name, float x, float y) where T : MonoBehaviour {
		// The default scale makes the collider a 1 x 1 box around (x, y); Engine sends
		// OnTriggerEnter and then OnTriggerStay to this script while a dragged object's box
		// overlaps it.
		GameObject go = Make (name, x, y);
		go.AddComponent<BoxCollider> ();
		return go.AddComponent<T> ();
	}

	static GameObject Grid (string name, string swatch) {
		// The grid itself is inactive, so its swatches, though active, are not activeInHierarchy
		// until the grid is shown.
		GameObject grid = Make (name, active: false);
		for (int i = 1; i <= 6; i++) Make (swatch + i, parent: grid);
		return grid;
	}

	static void MainMenu () {
		main_menue menu = Script<main_menue> ();
		// The menu script and the exit pop-up live on separate objects. The pop-up holds the three
		// main buttons, and each button sends its message to the menu object.
		ExitPopUp popUp = Script<ExitPopUp> ();
		popUp.playOfMainPage = Button ("play_button", menu, "play_button", true);
		popUp.rateOfMainPage = Button ("rate_us", menu, "rate_us_fun", true);
		popUp.moreFunOfMainPage = Button ("more", menu, "more_fun", true);
		popUp.ExitPopBg = Make ("ExitPopBg");
		popUp.ExitPopBg.AddComponent<Image> ();
		// Seven colours, converted from Color32 through the implicit operator.
		popUp.arrayOfColors = Colors (7).Select (c => (Color)c).ToArray ();
		popUp.buttonAudioSource = popUp.gameObject.AddComponent<AudioSource> ();
		popUp.buttonClickSound = new AudioClip { name = "click" };
		popUp.RateUs_Android = "market://details?id=rate-us";
		popUp.MoreFun_Android = "market://search?q=more-fun";
		GameObject music = Make ("BgSound");
		music.AddComponent<BgSoundScript> ();
		// The music source is already playing when the scene is built; no script's Start runs
		// until the next Step.
		music.AddComponent<AudioSource> ().Play ();
	}

	static void Selection () {
		selection_scene scene = Script<selection_scene> ();
		Picker (scene);
		scene.mascara = Make ("mascara_tool", active: false);
		scene.facePowder = Make ("facepowder_tool", active: false);
		scene.lipStic = Make ("lipstic_tool", active: false);
		// All three tools start hidden, and each gets its outer grid as a child, so showing a tool
		// shows its grid with it.
		Make ("outter_grid_mascara", parent: scene.mascara);
		Make ("outter_grid_facepowder", parent: scene.facePowder);
		Make ("outter_grid_lipstic", parent: scene.lipStic);
		// Only mascara can be chosen at first; the lipstick, face-powder, arrow and next buttons
		// wait to be enabled.
		Button ("btn_1", scene, "select_mascara", true);
		Button ("btn_2", scene, "select_lipstic", false);
		Button ("btn_3", scene, "select_facepowder", false);
		Button ("arrow", scene, "rotate_outterGlow", false);
		Button ("next", scene, "Next_Scene", false);

		// The pink lipsticks are locked behind a rewarded video.
		GameObject pink = Button ("pink_lipstic", scene, "change_lipsticColor", false, 10, 4f, -4f);
		// The button sends change_lipsticColor with argument 10 and sits at (4, -4), the same
		// point as videoIcon; the rewarded-video component goes on the button's own object.
		ElneRex_Rewaded_vieo_tk2d_final locked = pink.AddComponent<ElneRex_Rewaded_vieo_tk2d_final> ();
		locked.RewardedPopUp = Make ("RewardedPopUp");
		locked.RewardedPopUp.AddComponent<Animator> ().enabled = false;
		locked.videoIcon = Make ("videoIcon", 4f, -4f);
		locked.videoIcon.AddComponent<SpriteRenderer> ().sprite = new Sprite { name = "video_icon" };
		locked.lockIcon = new Sprite { name = "lock_icon" };
	}

	static void AddingColor () {
		// round and round_2 both send Round_circle, and next starts disabled.
		Adding_color scene = Line<Adding_color> (false, "On", "granding_on", "Off", "granding_off", "round", "Round_circle", "round_2", "Round_circle", "On_btn", "on_btn", "Off_btn", "off_btn");
		// Twelve colours, one for each of piece_1 to piece_12 below.
		scene.lipstic_color = Colors (12);
		scene.Glow_Grand_Machine = Make ("Glow_Grand_Machine", active: false);
		// Each piece sends change_color with its own number, 1 to 12, as the argument; all start
		// disabled.
		for (int i = 1; i <= 12; i++)
			Button ("piece_" + i, scene, "change_color", false, i);
	}

	static void FillLipstic () {
		// Here next starts enabled.
		Fill_lipstic scene = Line<Fill_lipstic> (true, "On_btn", "On_button", "Off_btn", "off_button", "On1", "OnCap_machine", "off1", "OffCap_Machine");
		scene.lipstic_color = Colors (12);
		// Three sets of twelve named sprites: moulds, caps and lipsticks.
		scene.lipstics_mould = Sprites ("mould");
		scene.lipstics_cap = Sprites ("cap");
		scene.lipstics = Sprites ("lipstic");
	}

	static void MainPacking () {
		Main_Packing scene = Script<Main_Packing> ();
		scene.indicator = Make ("indicator", active: false);
		scene.box_indicator = Make ("box_indicator", active: false);
		scene.chain = Make ("chain");
		Button ("Things_screen", scene, "On_Screen", true);
		Button ("upper-lock", scene, "Close_Box", false);
		Button ("next", scene, "Next_Scene", true);
		// The eight draggable items start stacked at (-8, -1.5), over eight units from the box at
		// (0.3, 0.5), so none touches it until dragged. Dragging one to 0.3 0.5 makes the two 1 x
		// 1 boxes overlap fully.
		foreach (string item in new[] { "mould-1", "mould-2", "mould-3", "mould-4", "mould-5", "mould-6", "mascara", "face-powder" })
			Make (item, -8f, -1.5f).AddComponent<Drag> ();
		// The box's packing_things and the scene's Main_Packing share one indicator object.
		Target<packing_things> ("box", 0.3f, 0.5f).indicator = scene.indicator;
	}

	static void VanLoading () {
		loading scene = Script<loading> ();
		scene.van_indicator = Make ("van_indicator", active: false);
		scene.indicator_2 = Make ("indicator_2", active: false);
		scene.thing_indicator = Make ("thing_indicator", active: false);
		// Only the rotation is recorded; the stub's Transform ignores it for positions, and show
		// prints it as rot 86.2.
		Make ("open-door").transform.eulerAngles = new Vector3 (0f, 0f, 86.2f);
		Button ("button", scene, "open_door", false);
		Button ("staring", scene, "start_van", false);
		foreach (string box in new[] { "makeup_box", "makeup_box_2", "makeup_box_3", "makeup_box_4" }) {
			GameObject go = Make (box, -9f, -2f);
			go.AddComponent<Drag> ();
			// The stub's GetComponent adds a BoxCollider if Drag did not bring one, so each box
			// has a collider that starts disabled. It gets no pointer messages and no triggers
			// with the van until something enables it.
			go.GetComponent<BoxCollider> ().enabled = false;
			go.AddComponent<Animator> ().enabled = false;
		}
		// The van body and the scene's loading script share indicator_2 and thing_indicator.
		van_loading loader = Target<van_loading> ("van-body", 2f, -1f);
		loader.indicator_2 = scene.indicator_2;
		loader.thing_indicator = scene.thing_indicator;
	}

	static void Makeup () {
		makeup_scene scene = Script<makeup_scene> ();
		Picker (scene);
		// Twelve lipstick, nine mascara and ten face-powder colours; each list starts with the
		// base families in order.
		scene.lipstic = Colors (12);
		scene.mascara_color = Colors (9);
		scene.facepowderColor = Colors (10);
		// Only the mascara tool starts hidden here, unlike the selection scene, where all three
		// do.
		scene.mascara = Make ("mascara_tool", active: false);
		scene.facePowder = Make ("facepowder_tool");
		scene.lipStic = Make ("lipstic_tool");
		Make ("outter_grid_mascara", parent: scene.mascara);
		Make ("outter_grid_facepowder", parent: scene.facePowder);
		// outter_grid_lipstic is a top-level object held by both makeup_scene and lips_color.
		scene.outter_grid_lipstic = Make ("outter_grid_lipstic");
		scene.facepowderGrid = Make ("facepowderGrid", active: false);
		scene.indicator = Make ("indicator", active: false);
		scene.indicator_lips = Make ("indicator_lips", active: false);
		scene.indicator_face = Make ("indicator_face", active: false);
		Button ("lipstic", scene, "lipstic_scene", false);
		Button ("btn_3", scene, "select_facepowder", false);
		// home sends home_btn with no argument and is placed at (5, 7), away from the other
		// buttons at (0, -10).
		Button ("home", scene, "home_btn", true, null, 5f, 7f);

		// The tools wait off to the right, below the face; what they are dropped on keeps apart.
		Make ("outter_lipstic", 8f, -3f).AddComponent<Drag> ();
		Make ("powder_spunch", 8f, -3.5f).AddComponent<Drag> ();
		GameObject wand = Make ("mascara", 8f, -3f);
		wand.AddComponent<Drag> ();
		// Like the buttons, the wand has an Animator that is present but disabled.
		wand.AddComponent<Animator> ().enabled = false;
		lips_color lipsColor = Target<lips_color> ("lips", 0f, -1f);
		lipsColor.outter_grid_lipstic = scene.outter_grid_lipstic;
		lipsColor.indicator_lips = scene.indicator_lips;
		Target<face_makeup> ("powder_layer", 0f, 1f).indicator_face = scene.indicator_face;
		// The three targets stand at (0, -1), (0, 1) and (-2, 1.5), at least two units apart, so
		// their 1 x 1 boxes never overlap each other.
		Target<mascara_fashion> ("eye-lashes", -2f, 1.5f).indicator = scene.indicator;
	}
}
