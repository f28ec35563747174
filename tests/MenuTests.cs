/*
 * Menu behaviour is checked mostly through Engine.Lines, the log of scene loads, links, ads,
 * exceptions and messages, by counting or matching its prefixes. Scene and popup state are read
 * from object activity, Image colours and AudioSource playback. Advertisement.network starts as
 * null in the base class, so no video ad shows until a test sets it to return a result.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>Main menu, exit popup, music, loading scene, back key and ads.</summary>
public class MenuTests : Play
{
	[Fact]
	public void MainMenuAnimatesInThenPlayLoadsSceneOneThroughTheLoadingScene () {
		Do ("load 0; wait 4.9");
		// At 4.9 the play button's Animator is still off; 0.2 later the title, character and
		// button are expected at their final places with it on.
		Assert.False (On<Animator> ("play_button"));
		Do ("wait 0.2");
		Assert.Equal (-0.23f, Pos ("title").y, 3);
		Assert.Equal (-0.35f, Pos ("character").x, 3);
		Assert.Equal (-2.1f, Pos ("play_button").y, 3);
		Assert.True (On<Animator> ("play_button"));
		Assert.True (Get<ParticleSystem> ("Gud").isPlaying && Get<ParticleSystem> ("Gud (1)").isPlaying);
		Do ("tap rate_us; tap more");
		// Both rate_us and more must each log a store link, two in all.
		Assert.Equal (2, Engine.Lines.Count (l => l.StartsWith ("url: https://play.google.com/store/apps/")));
		Do ("tap play_button; wait 0.1");
		// Skip(1) drops the line for loading scene 0, leaving the loading scene (14) followed by
		// scene 1.
		Assert.Equal (new[] { "scene: 14 LoadingScene", "scene: 1 selection_scene" }, Engine.Lines.Where (l => l.StartsWith ("scene: ")).Skip (1));
	}

	[Fact]
	public void ExitPopupHidesTheMenuUntilNoAndQuitsOnYes () {
		Do ("load 0; key escape");
		ExitPopUp popUp = Get<ExitPopUp> ("ExitPopUp");
		Assert.True (O ("ExitPopBg").activeSelf);
		// The popup background's colour must be one of arrayOfColors; they are compared as
		// strings.
		Assert.Contains (Get<Image> ("ExitPopBg").color.ToString (), popUp.arrayOfColors.Select (c => c.ToString ()));
		Assert.False (O ("play_button").activeSelf || O ("rate_us").activeSelf || O ("more").activeSelf);
		Do ("send ExitPopUp NoButton");
		Assert.False (O ("ExitPopBg").activeSelf);
		Same (Color.white, Get<Image> ("ExitPopBg").color);
		Assert.True (O ("play_button").activeSelf && O ("rate_us").activeSelf && O ("more").activeSelf);
		Do ("send ExitPopUp rateButton; send ExitPopUp moreFunButton");
		Assert.Equal (1, Count ("url: " + popUp.RateUs_Android));
		Assert.Equal (1, Count ("url: " + popUp.MoreFun_Android));
		// The sound is stopped first, so isPlaying afterwards proves that YesButton started it.
		Get<AudioSource> ("ExitPopUp").Stop ();
		Do ("send ExitPopUp YesButton");
		Assert.True (Engine.quit);
		Assert.True (Get<AudioSource> ("ExitPopUp").isPlaying);
	}

	[Fact]
	public void HeldEscapePicksThePopupColourOnce () {
		Do ("load 0");
		// Escape is held through half a second of frames, yet the press must be logged only once.
		Engine.KeyDown (KeyCode.Escape);
		Engine.Run (0.5f);
		Assert.Equal (1, Count ("log: Exit Button Pressed"));
	}

	[Fact]
	public void MusicOutlivesEverySceneLoad () {
		Do ("load 0; wait 0.1");
		GameObject music = O ("BgSound");
		Do ("load 2; load 13; wait 0.1");
		// Assert.Same checks identity, so the BgSound from scene 0 is the same object after two
		// more loads.
		Assert.Same (music, O ("BgSound"));
		Assert.True (Get<AudioSource> ("BgSound").isPlaying);
	}

	[Fact]
	public void LoadingSceneEndsInSceneNumber () {
		// SceneNumber is static and is set before the loading scene starts, which then ends in
		// scene 7.
		LoadingScene.SceneNumber = 7;
		Do ("load LoadingScene; wait 0.1");
		Assert.Equal (7, Engine.scene);
	}

	[Fact]
	public void EscapeInScenesOneToThirteenLoadsSceneOne () {
		for (int scene = 1; scene <= 13; scene++) {
			Do ("load " + scene + "; key escape");
			Assert.Equal (1, Engine.scene);
		}
	}

	[Fact]
	public void EachSceneAsksForItsBannerAndHomeShowsAVideoOnlyWhenReady () {
		// Entry n is the banner position scene n must log, for scenes 0 to 13.
		string[] positions = { "BOTTOM_CENTER", "TOP_RIGHT", "TOP_CENTER", "BOTTOM_CENTER", "BOTTOM_CENTER", "BOTTOM_LEFT", "BOTTOM_LEFT",
			"TOP_CENTER", "BOTTOM_CENTER", "TOP_LEFT", "TOP_RIGHT", "BOTTOM_CENTER", "BOTTOM_CENTER", "BOTTOM_CENTER" };
		for (int scene = 0; scene <= 13; scene++) {
			Do ("load " + scene + "; wait 0.02");
			Assert.Equal ("ad: banner at " + positions [scene], Engine.Lines.Last (l => l.StartsWith ("ad: banner")));
		}
		Do ("tap home; wait 0.1");
		Assert.Equal (0, Engine.scene);
		// With network still null, tapping home in scene 13 must log no video ad.
		Assert.DoesNotContain (Engine.Lines, l => l.StartsWith ("ad: video"));
		Advertisement.network = placement => ShowResult.Finished;
		Do ("load 13; tap home");
		Assert.Equal (1, Count ("ad: video video Finished"));
	}
}
