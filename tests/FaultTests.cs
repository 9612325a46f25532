/*
 * Replays short command sequences through Run and checks the scene and Variables afterwards. The
 * cases are: music that was paused stays paused after the engine sound ends, preset views reached
 * from negative angles or below zero, SetCameraPosition easing the model's turn, and the gallery
 * button resetting the leaflet's picture and arrows.
 */
using Xunit;

/// <summary>
/// Faults mended in the scripts, each as the person at the screen met it.
/// </summary>
public class FaultTests : SceneTest {

	[Fact]
	public void MusicStaysPausedAfterTheEngineSoundHasEnded () {
		// 70 frames outlast the engine's 60-frame, 2-second clip, so it has ended before the music
		// button is pressed.
		Run ("off EngineSound", "off EngineSoundStop", "EngineSoundPlay OnPress", "frames 70", "MusicBtn OnPress", "frames 1");
		Assert.False (Sounding ("musicCam"));
		Assert.Equal (1, Variables.music);
		Assert.Equal (0, Variables.engine);
	}

	[Fact]
	public void PresetViewArrivesFromBelowZeroAndAtANegativeAngle () {
		Run ("frames 1", "touch began 100 100 0 0", "touch moved 110 100 10 0", "touch ended 110 100 0 0", "frames 30");
		Run ("set SetCamera camFOV 45", "SetCamera OnPress", "frames 400");
		Assert.False (Variables.Animate);
		Run ("set SetCamera objectRot 0,-30,0", "SetCamera OnPress", "frames 400");
		Assert.False (Variables.Animate);
		// -30 reads back as 330 because eulerAngles reports each angle in 0..360.
		Assert.Equal (330f, Euler ("pTargetObject").y, 0);
	}

	[Fact]
	public void SetCameraPositionEasesTheView () {
		Run ("frames 1", "ExteriorRotation SetCameraPosition 0,90,0 10,0,0 30", "frames 1");
		// 4.5 is 5 percent of the way from 0 to 90.
		Assert.Equal (4.5f, Euler ("pTargetObject").y, 2);
		Run ("frames 300");
		Assert.False (Variables.Animate);
		Assert.Equal (90f, Euler ("pTargetObject").y, 0);
	}

	[Fact]
	public void GalleryShowResetsTheLeafletToo () {
		Run ("frames 1", "LeafletSwipe OnNext", "GalleryShow OnPress", "frames 1");
		Assert.Equal ("GallerySwipe.stocks[0]", Sprite ("GallerySwipe.toChange"));
		Assert.Equal ("LeafletSwipe.stocks[0]", Sprite ("LeafletSwipe.toChange"));
		Assert.False (On ("LeafletSwipe.preArrow"));
		Assert.True (On ("LeafletSwipe.nextArrow"));
	}
}
