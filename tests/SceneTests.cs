/*
 * Loads each scene by name and checks the intro of test Scene, the movement messages on Spot 1,
 * and the Secret Options bursts set from saved levels. Timed steps rely on the wait command
 * advancing play time. Positions and texts are therefore read only after the waits the scene
 * scripts need.
 */
using UnityEngine;
using Xunit;

public class SceneTests : Play {
	[Theory]
	[InlineData("Title")]
	[InlineData("Credits")]
	[InlineData("Closet")]
	[InlineData("test Scene")]
	[InlineData("Secret Options")]
	public void EachSceneLoadsWithoutAnError(string scene) {
		// One second of play after loading lets timed startup code run before errors are checked.
		Run("scene " + scene, "wait 1");
		NoErrors();
	}

	[Fact]
	public void TheIntroEndsOnItsNextLine() {
		Run("scene test Scene");
		// Spot 1 starts at x 0. After twelve seconds the intro must show its next line and the
		// crying sprite, remove its flash and save introDone.
		Assert.Equal(0, Get<Transform>("Spot 1").position.x);
		Run("wait 12");
		Assert.Equal("The intro's next line", Get<TextMesh>("Text").text);
		Assert.Equal("lilyCrying", Get<SpriteRenderer>("Spot 1").sprite.name);
		Assert.Contains("Destroy: screenFlash(Clone)", lines);
		Assert.Equal(1, PlayerPrefs.GetInt("introDone"));
		NoErrors();
	}

	[Fact]
	public void AMoveEndsAtItsTargetsHeightAndAHopComesBack() {
		Run("scene test Scene", "wait 12");
		var spot = GameObject.Find("Spot 1");
		// moveBottom with 5 must leave Spot 1 at y -8 after three seconds. A jump rises above that
		// and is back at -8 to three decimals a second later.
		spot.SendMessage("moveBottom", 5);
		Run("wait 3");
		Assert.Equal(-8, spot.transform.position.y);
		spot.SendMessage("jump");
		Run("wait 0.2");
		Assert.True(spot.transform.position.y > -8);
		Run("wait 1");
		Assert.Equal(-8, spot.transform.position.y, 3);
	}

	[Fact]
	public void OnlyASeenIntroCanBeSkipped() {
		Run("scene test Scene", "click lily intro bg");
		Assert.NotNull(GameObject.Find("Intro"));
		// The first click is ignored while introDone is unset; once it is set, reloading and
		// clicking removes the Intro object.
		PlayerPrefs.SetInt("introDone", 1);
		Run("scene test Scene", "click lily intro bg");
		Assert.Null(GameObject.Find("Intro"));
	}

	[Fact]
	public void AClickOverEmptySpaceDuringTheIntroDoesNothing() {
		Run("scene test Scene");
		lines.Clear();
		// Screen point 640,100 hits nothing during the intro, so not a single engine line is
		// reported.
		Run("clickat 640 100");
		Assert.Empty(lines);
	}

	[Fact]
	public void BurstsFollowTheChosenLevels() {
		// With chooser1 at 3, Burst 1 expects rate 250, speed 2 and red. With chooser2 at 4,
		// Bursts 3 and 4 sit at x 1.35 and 4.93.
		PlayerPrefs.SetInt("chooser1", 3);
		PlayerPrefs.SetInt("chooser2", 4);
		Run("scene Secret Options");
		var first = Get<ParticleSystem>("Burst 1");
		Assert.Equal((250f, 2f, Color.red), (first.emissionRate, first.startSpeed, first.startColor));
		Assert.Equal(Color.red, Get<ParticleSystem>("Burst 2").startColor);
		Assert.Equal(1.35f, Get<Transform>("Burst 3").position.x);
		Assert.Equal(4.93f, Get<Transform>("Burst 4").position.x);
	}
}
