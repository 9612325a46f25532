/*
 * Drives the built scene with the same commands the showroom reads from standard input, and checks
 * what a viewer would see or hear: objects on or off, the sprite or texture each shows, whether
 * animations and sounds play, model and camera angles, and values in Variables. Timings follow the
 * stub engine: 30 frames a second, 1-second animation clips and 2-second sounds, except music at
 * 10 seconds. Asset names follow Build's naming, so an expected sprite name is the field it came
 * from. Movies are checked in the text the stub movie player writes.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of the showroom, as the person at the screen sees or hears it.
/// </summary>
public class JobTests : SceneTest {

	[Fact]
	public void IntroPlaysLogoThenModelThenShowsTheUi () {
		Run ("frames 1");
		Assert.True (Animating ("pulsarLogo"));
		// 35 frames outlast the 30-frame logo clip.
		Run ("frames 35");
		Assert.False (On ("pulsarLogo"));
		Assert.False (On ("revealPlane"));
		Assert.True (On ("fullGarage") && On ("pulsarModel"));
		Assert.True (Sounding ("revealCam"));
		// At speed 0.5 the 1-second clip lasts 2 seconds, that is 60 frames.
		Assert.Equal (0.5f, O ("pulsarModel").GetComponent<Animation> ()["Byke Anim"].speed);
		Run ("frames 45");
		Assert.True (Animating ("pulsarModel"));
		Run ("frames 30");
		Assert.False (On ("revealCam"));
		Assert.True (On ("uiCam") && On ("RPM") && On ("garageItems") && On ("pnlHUD") && On ("showStrip"));
		Assert.True (Animating ("SideUI") && Animating ("showStrip"));
		Assert.Equal (1, Variables.x);
		// One more frame confirms nothing turns garageItems back on.
		Run ("off garageItems", "frames 1");
		Assert.False (On ("garageItems"));
	}

	[Fact]
	public void DragTurnsModelAndTiltsCameraThenCoasts () {
		// The 10-pixel horizontal move turns the model by -15 to 345, and the -20-pixel vertical
		// move tilts the camera to 20.
		Run ("frames 1", "touch began 100 100 0 0", "touch moved 110 80 10 -20");
		Assert.Equal (345f, Euler ("pTargetObject").y, 2);
		Assert.Equal (20f, Euler ("pCameraObject").x, 2);
		Run ("touch ended 110 80 0 0");
		// Release keeps turning: 345 to 331 (-14), then 318 (-13), then 240 after 30 more frames,
		// each step a little smaller.
		Assert.Equal (331f, Euler ("pTargetObject").y, 2);
		Run ("frames 1");
		Assert.Equal (318f, Euler ("pTargetObject").y, 2);
		Run ("frames 30");
		Assert.Equal (240f, Euler ("pTargetObject").y, 2);
	}

	[Fact]
	public void PresetViewEasesAndBlocksTouchUntilItArrives () {
		Run ("set SetCamera objectRot 0,90,0", "set SetCamera camRot 10,0,0", "set SetCamera camFOV 30", "SetCamera OnPress", "frames 1");
		Assert.Equal (4.5f, Euler ("pTargetObject").y, 2);
		// 44.25 is 5 percent of the way from 45 to 30: 45 + (30 - 45) * 0.05.
		Assert.Equal (44.25f, O ("pCamera").GetComponent<Camera> ().fieldOfView, 2);
		Run ("touch began 100 100 0 0", "touch moved 140 100 40 0");
		// The drag is ignored while the view eases; two more 5-percent steps give 4.5 + 85.5 *
		// 0.05 = 8.775, then 8.775 + 81.225 * 0.05 ≈ 12.84.
		Assert.Equal (12.84f, Euler ("pTargetObject").y, 2);
		Run ("touch ended 140 100 0 0", "frames 300");
		// 300 frames are enough for the ease to arrive, which clears Animate.
		Assert.False (Variables.Animate);
		Assert.Equal (90f, Euler ("pTargetObject").y, 0);
		Assert.Equal (10f, Euler ("pCameraObject").x, 0);
		Assert.Equal (30f, O ("pCamera").GetComponent<Camera> ().fieldOfView, 0);
		Run ("touch began 100 100 0 0", "touch moved 110 100 10 0");
		// With the ease finished, a 10-pixel drag turns 90 to 75, the same -15 as in the free
		// drag.
		Assert.Equal (75f, Euler ("pTargetObject").y, 0);
	}

	[Fact]
	public void ColourChangeRetexturesSevenPartsAndMarksButtons () {
		Run ("ColorChange OnPress");
		foreach (string part in new[] { "part1", "part2", "part3", "part4", "part5", "part6", "part7" }) {
			// "change" and the btnText sprites are asset names taken from the fields that were
			// assigned.
			Assert.Equal ("change", O (part).GetComponent<MeshRenderer> ().material.mainTexture.name);
		}
		Assert.Equal ("btnText1", Sprite ("btn1"));
		Assert.Equal ("btnText3", Sprite ("btn3"));
	}

	[Fact]
	public void HeadlampsOnStopTheEngineAndOffRestoreTheLight () {
		// headlightSets starts off so that showing it can be seen, and the engine is started so
		// that stopping it can be checked.
		Run ("off headlightSets", "EngineSound OnPress", "HeadlightShow OnPress");
		Assert.True (On ("headlightSets") && Animating ("headlightLH") && Animating ("headlightRH"));
		Assert.Equal ("bulbOn", O ("headlightBulbs").GetComponent<MeshRenderer> ().material.mainTexture.name);
		Assert.Equal (0f, O ("mainLight").GetComponent<Light> ().intensity);
		Assert.False (Sounding ("engineBtn") || Animating ("RPM"));
		Assert.Equal (2, Variables.InterVid);
		Run ("HeadlightShow OnPress");
		Assert.False (On ("headlightSets"));
		Assert.Equal ("bulbOff", O ("headlightBulbs").GetComponent<MeshRenderer> ().material.mainTexture.name);
		// Switching the headlamps off brings mainLight back from 0 to 1.07.
		Assert.Equal (1.07f, O ("mainLight").GetComponent<Light> ().intensity);
		Run ("HeadlampOn OnPress");
		Assert.True (On ("headlightSets"));
		Assert.Equal (0f, O ("mainLight").GetComponent<Light> ().intensity);
		Run ("HeadlampsOff OnPress");
		Assert.False (On ("headlightSets"));
		Assert.Equal (1.07f, O ("mainLight").GetComponent<Light> ().intensity);
		Assert.Equal ("btnText", Sprite ("btn"));
	}

	[Fact]
	public void EngineStartRunsTheMeterThenBringsTheMusicBack () {
		Run ("on RPM", "off meter1", "EngineSound OnPress");
		Assert.True (Sounding ("engineBtn") && On ("meter1") && Animating ("RPM"));
		Assert.False (Sounding ("musicCam"));
		Assert.Equal ("enginePress", Sprite ("engineBtn"));
		// 40 frames outlast the 30-frame RPM clip.
		Run ("frames 40");
		Assert.False (On ("meter1"));
		Assert.Equal ("engineUnpress", Sprite ("engineBtn"));
		Assert.True (Sounding ("musicCam"));
		Assert.Equal ("play", Sprite ("musicBtn"));
	}

	[Fact]
	public void RevRunsTheMeterThenBringsAllBack () {
		Run ("on RPM", "off meter1", "PlaySound OnPress");
		Assert.True (Sounding ("rpmBtn") && On ("meter1") && Animating ("RPM"));
		Assert.False (Sounding ("musicCam"));
		Assert.Equal ("rpmPress", Sprite ("rpmBtn"));
		Run ("frames 40");
		Assert.False (On ("meter1"));
		Assert.Equal ("rpmUnpress", Sprite ("rpmBtn"));
		Assert.True (Sounding ("musicCam"));
	}

	[Fact]
	public void EngineSoundPausesMusicUntilItEndsOrIsStopped () {
		// The engine start button is not on screen: its Update would take Variables.engine too.
		Run ("off EngineSound", "EngineSoundPlay OnPress", "frames 30");
		Assert.True (Sounding ("engineBtn"));
		Assert.False (Sounding ("musicCam"));
		Assert.Equal ("pause", Sprite ("musicBtn"));
		// With the 30 frames before, that makes 70, past the 60-frame engine clip.
		Run ("frames 40");
		Assert.True (Sounding ("musicCam"));
		Assert.Equal (0, Variables.music);
		Run ("EngineSoundPlay OnPress", "EngineSoundStop OnPress", "frames 1");
		Assert.False (Sounding ("engineBtn"));
		Assert.True (Sounding ("musicCam"));
		Assert.Equal (0, Variables.engine);
	}

	[Fact]
	public void MusicButtonPausesAndResumesAndAudioSwitchesMusicOn () {
		Run ("MusicBtn OnPress");
		Assert.False (Sounding ("musicCam"));
		Assert.Equal ("pause", Sprite ("musicBtn"));
		Run ("MusicBtn OnPress");
		Assert.True (Sounding ("musicCam"));
		Assert.Equal ("play", Sprite ("musicBtn"));
		Assert.False (Sounding ("cam"));
		Run ("Audio OnPress");
		Assert.True (Sounding ("cam"));
	}

	[Fact]
	public void GalleryOpensAtFirstPictureAndSwipesPage () {
		Run ("off galleyShow", "GalleryShow OnPress", "frames 1");
		Assert.True (On ("galleyShow") && Animating ("galleyShow"));
		Assert.Equal ("GallerySwipe.stocks[0]", Sprite ("GallerySwipe.toChange"));
		Assert.False (On ("GallerySwipe.preArrow"));
		// A touch from x 500 to x 300, 200 pixels to the left, pages on from stocks[0] to
		// stocks[1].
		Run ("touch began 500 300 0 0", "touch ended 300 300 0 0");
		Assert.Equal ("GallerySwipe.stocks[1]", Sprite ("GallerySwipe.toChange"));
		Assert.True (On ("GallerySwipe.preArrow"));
		Run ("GallerySwipe OnPrevious");
		Assert.Equal ("GallerySwipe.stocks[0]", Sprite ("GallerySwipe.toChange"));
		Run ("LeafletSwipe OnNext");
		Assert.Equal ("LeafletSwipe.stocks[1]", Sprite ("LeafletSwipe.toChange"));
		// LeafletSwipe holds 2 pictures, so stocks[1] is the last and the next arrow goes.
		Assert.False (On ("LeafletSwipe.nextArrow"));
	}

	[Fact]
	public void PictureStripPagesWithItsArrows () {
		Run ("NextBtn OnNext");
		// NextBtn's array holds 10 textures named galleryImages[0] to galleryImages[9].
		Assert.Equal ("galleryImages[1]", O ("galleryView").GetComponent<UITexture> ().mainTexture.name);
		Assert.True (On ("prevBtn"));
		Run ("NextBtn OnPrevious");
		Assert.Equal ("galleryImages[0]", O ("galleryView").GetComponent<UITexture> ().mainTexture.name);
		Assert.False (On ("prevBtn"));
	}

	[Fact]
	public void FeatureTabsRecordTheirVideoThatTheVideoButtonPlays () {
		// x is set first because OnPress reads it; featureVid then records 13 and 10 for the later
		// tabs.
		Run ("set PerformanceSub x 3", "PerformanceSub OnPress");
		Assert.Equal ("btn1Sel", Sprite ("btn1"));
		Assert.Equal ("brn4sel", Sprite ("btn4"));
		Run ("FeatureVideo OnPress");
		// gearVid.mp4 is the string Build gave a field named gearVid.
		Assert.Contains ("gearVid.mp4 full screen (CancelOnInput)", printed.ToString ());
		Run ("set ComfortSub x 13", "ComfortSub OnPress");
		Assert.Equal ("btn7Unsel", Sprite ("btn7"));
		Assert.Equal (13, Variables.featureVid);
		Run ("set SafetySub x 10", "SafetySub OnPress");
		Assert.Equal (10, Variables.featureVid);
		Run ("SelectionReset OnPress");
		Assert.Equal ("perTex1", Sprite ("perSel1"));
		Assert.Equal ("comTex4", Sprite ("comSel4"));
		Assert.Equal ("styTex7", Sprite ("stySel7"));
		Assert.Equal ("safTex3", Sprite ("safSel3"));
	}

	[Fact]
	public void HotspotsOpenTheirPanelsAndCloseRestoresThem () {
		Run ("HotspotShow OnPress");
		Assert.True (On ("stripAnim1") && Animating ("stripAnim1"));
		Assert.False (On ("stripAnim2"));
		Assert.Equal ("clickTexture", Sprite ("clickBtn"));
		// With x at 0 the see-in-action button stays off; with x at 1 it shows.
		Run ("set HotspotImageShow x 0", "HotspotImageShow OnMouseDown");
		Assert.False (On ("seeInActionBtn"));
		Run ("set HotspotImageShow x 1", "HotspotImageShow OnMouseDown");
		Assert.True (On ("hotspotPanel") && On ("seeInActionBtn"));
		Assert.Equal ("hotspotImage", Sprite ("hotspotPanel"));
		Run ("AllSpecsShow OnMouseDown");
		Assert.False (On ("hotspotPanel"));
		Assert.True (On ("allSpecsPanel"));
		Assert.Equal ("btn8text", Sprite ("btn8"));
		Run ("HotspotImageShow OnMouseDown", "CloseBtn OnPress");
		Assert.False (On ("hotspotPanel") || On ("seeinactionBtn"));
		Assert.Equal ("btnText", Sprite ("btn"));
		Run ("HideHotspots OnPress");
		Assert.False (On ("target1") || On ("target4"));
	}

	[Fact]
	public void ConceptPanelPagesAndStreamsThePageVideo () {
		Run ("frames 1", "off conceptShow", "ConceptImgShow OnPress");
		Assert.True (On ("conceptShow"));
		Assert.Equal ("selTexture", Sprite ("btnSelect"));
		Run ("BackBtn OnPress");
		Assert.Equal ("evolText", Sprite ("conceptViewer"));
		Run ("ConceptVideos OnPress");
		// The YouTube player builds its path from "watch?v=" and the id, here the string field
		// videoID3.
		Assert.Contains ("watch?v=videoID3.mp4 full screen (CancelOnInput)", printed.ToString ());
	}

	[Fact]
	public void StartOverResetsStateAndPlaysTheIntroAgain () {
		// 120 frames let the intro finish before the state is changed.
		Run ("frames 120");
		GameObject logo = O ("pulsarLogo");
		Variables.music = 1;
		Variables.imageIndex = 3;
		Variables.backBtn = 1;
		Variables.camFov = 30;
		Run ("ConceptReload OnPress");
		Assert.Equal (0, Variables.music);
		Assert.Equal (0, Variables.imageIndex);
		Assert.Equal (2, Variables.backBtn);
		Assert.Equal (45f, Variables.camFov);
		// ConceptReload loads the level again, so Build makes new objects and the old logo is
		// gone.
		Assert.NotSame (logo, O ("pulsarLogo"));
		Assert.True (On ("pulsarLogo") && On ("revealCam"));
		Assert.False (On ("uiCam"));
		// 40 frames pass the 35 after which the first test saw the model.
		Run ("frames 40");
		Assert.True (On ("pulsarModel") && Animating ("pulsarModel"));
	}

	[Fact]
	public void SeeInActionPlaysTheEngineOrHeadlampVideo () {
		Run ("frames 1", "EngineSound OnPress", "InterVideo OnPress");
		// After the engine starts the video is streamed from YouTube; after the headlamps it plays
		// as a movie path with no "watch?v=".
		Assert.Contains ("watch?v=engineVid.mp4 full screen (CancelOnInput)", printed.ToString ());
		Run ("HeadlightShow OnPress", "InterVideo OnPress");
		Assert.Contains ("movie headlampVid.mp4 full screen (CancelOnInput)", printed.ToString ());
	}

	[Fact]
	public void VideoPanelsOpenAndPlayTheirMovie () {
		Run ("off AVviewer", "AVshow OnPress");
		Assert.True (On ("AVviewer"));
		Assert.False (On ("webreview"));
		Assert.Equal ("btnText", Sprite ("btn"));
		Assert.Equal ("btnwebtext", Sprite ("btnweb"));
		Run ("PlayVideo OnPress");
		Assert.False (On ("objaudio") || On ("objvideo"));
		// This movie uses the Full control mode, unlike the others' CancelOnInput.
		Assert.Contains ("movie videoFile.mp4 full screen (Full)", printed.ToString ());
	}

	[Fact]
	public void LockAndAutorotateFlipTheirIcons () {
		Run ("LockBtn OnPress");
		Assert.Equal ("lockText", Sprite ("lockBtn"));
		Run ("LockBtn OnPress");
		Assert.Equal ("unlockText", Sprite ("lockBtn"));
		Run ("AutorotateBtn OnPress");
		Assert.Equal ("pause", O ("autorotateBtn").GetComponent<UITexture> ().mainTexture.name);
		Run ("AutorotateBtn OnPress");
		Assert.Equal ("play", O ("autorotateBtn").GetComponent<UITexture> ().mainTexture.name);
	}

	[Fact]
	public void OkHidesTheInfoAndEnquiryShowsTheForm () {
		Run ("Okbtn OnPress");
		Assert.False (On ("infoViewer"));
		Assert.Equal ("btnText", Sprite ("btn"));
		Run ("off crmForm", "ShowCRM OnPress");
		Assert.True (On ("crmForm"));
	}

	[Fact]
	public void ViewportFollowsTheMarkers () {
		// The numbers match a 60-degree camera at the origin: focal 540 / tan 30° ≈ 935.3 pixels,
		// so a marker 1 unit left at depth 5 lands 187 pixels left of 960, at 773, and 773 / 1920
		// ≈ 0.4026; likewise 374 / 1920 ≈ 0.1949 and 374 / 1080 ≈ 0.3464.
		Run ("on uiCam", "frames 1");
		Camera ui = O ("uiCam").GetComponent<Camera> ();
		Assert.Equal (0.4026f, ui.rect.x, 3);
		Assert.Equal (0.3268f, ui.rect.y, 3);
		Assert.Equal (0.1949f, ui.rect.width, 3);
		Assert.Equal (0.3464f, ui.rect.height, 3);
		Assert.Equal (0.3464f, ui.orthographicSize, 3);
		Run ("place topLeft -2,1,5", "frames 1");
		// At x -2 the marker lands 374 pixels left of centre, at 586; 586 / 1920 ≈ 0.3051, and the
		// width is (1147 - 586) / 1920 ≈ 0.2923.
		Assert.Equal (0.3051f, ui.rect.x, 3);
		Assert.Equal (0.2923f, ui.rect.width, 3);
	}
}
