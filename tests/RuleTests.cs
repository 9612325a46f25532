/*
 * Each test drives a freshly loaded Showroom scene with text commands, then reads object state,
 * sprite names, angles and Variables to check one rule. Assertions given a precision argument
 * compare angles to that many decimal places.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and branches that the jobs rest on.
/// </summary>
public class RuleTests : SceneTest {

	[Fact]
	public void DragClampsThePitchAndCapsTheCoast () {
		// The first frame lets the scene start before any touch arrives, and a 100-unit drag
		// already reads 80 degrees of pitch.
		Run ("frames 1", "touch began 100 100 0 0", "touch moved 100 0 0 -100");
		Assert.Equal (80f, Euler ("pCameraObject").x, 2);
		Run ("touch moved 100 200 0 200");
		Assert.Equal (0f, Euler ("pCameraObject").x, 2);
		// After the finger lifts, 40 frames let the target keep turning on its own.
		Run ("touch moved 200 200 100 0", "touch ended 200 200 0 0", "frames 40");
		// 360 - 150 - 190 works out to 20 degrees of yaw.
		Assert.Equal (360f - 150 - 190, Euler ("pTargetObject").y, 1);
	}

	[Fact]
	public void SecondFingerEndsTheDrag () {
		Run ("frames 1", "touch began 100 100 0 0", "touch moved 110 100 10 0");
		// Input.touches is set by hand to two moved fingers and one frame is run, putting a second
		// finger on screen mid-drag.
		Touch finger = new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2 (10, 0) };
		Input.touches = new[] { finger, finger };
		Engine.Frame ();
		Assert.Equal (331f, Euler ("pTargetObject").y, 2);
		Run ("touch moved 120 100 10 0");
		Assert.Equal (318f, Euler ("pTargetObject").y, 2);
	}

	[Fact]
	public void IntroLeavesTheSideUiWhenAnotherPanelIsChosen () {
		// The base constructor resets Variables, so this value is in place before the first frame
		// runs.
		Variables.panel = 2;
		Run ("frames 120");
		Assert.True (On ("uiCam"));
		Assert.False (Animating ("SideUI") || On ("showStrip"));
	}

	[Fact]
	public void BackButtonStepsThroughThreePages () {
		Run ("BackBtn OnPress");
		Assert.Equal ("evolSel", Sprite ("evolBtn"));
		Assert.True (On ("see1"));
		Assert.False (On ("see2"));
		Run ("BackBtn OnPress");
		Assert.Equal ("conText", Sprite ("conceptViewer"));
		Assert.False (On ("see1"));
		Assert.True (On ("see2") && On ("see3"));
		Run ("BackBtn OnPress");
		Assert.Equal ("lymText", Sprite ("conceptViewer"));
		Assert.Equal ("lymSel", Sprite ("lymBtn"));
		Assert.Equal (2, Variables.backBtn);
	}

	[Fact]
	public void GalleryAndStripStopAtTheirEndsAndHideThatArrow () {
		Run ("frames 1", "GallerySwipe OnPrevious");
		Assert.Equal (0, Variables.imageIndex);
		Assert.False (On ("GallerySwipe.preArrow"));
		// Eight presses from index 0 reach one past the last image, so the index must stop at 7.
		for (int n = 0; n < 8; n++) {
			Run ("GallerySwipe OnNext");
		}
		Assert.Equal (7, Variables.imageIndex);
		Assert.Equal ("GallerySwipe.stocks[7]", Sprite ("GallerySwipe.toChange"));
		Assert.False (On ("GallerySwipe.nextArrow"));
		// Ten presses likewise overshoot the strip, whose counter must stop at 9.
		for (int n = 0; n < 10; n++) {
			Run ("NextBtn OnNext");
		}
		Assert.Equal (9, Variables.i);
		Assert.False (On ("nextBtn"));
	}

	[Fact]
	public void FeatureVideoZeroPlaysNothing () {
		Run ("FeatureVideo OnPress");
		Assert.DoesNotContain ("movie", printed.ToString ());
	}

	[Fact]
	public void OptionalButtonLeftEmptyIsSkipped () {
		Run ("set PerformanceSub btn4 none", "set PerformanceSub x 2", "PerformanceSub OnPress");
		Assert.Equal ("btn3Unsel", Sprite ("btn3"));
		Assert.Equal (2, Variables.featureVid);
	}
}
