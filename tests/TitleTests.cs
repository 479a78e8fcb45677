/*
 * Tests the Title scene, where every test starts because the Play base begins there. It covers the
 * feedback panel's text box, type boxes and its send, cancel and later buttons, along with input
 * that hits nothing and connection logging. The chosen type is read from the static
 * CreateEmailBox.whichBox. The send result is read from the mailto OpenURL line, whose subject and
 * body are percent-encoded.
 */
using UnityEngine;
using Xunit;

public class TitleTests : Play {
	[Fact]
	public void TypedFeedbackShowsInTheBox() {
		// Typed text reaches Body Text only after close, so the box is checked both before and
		// after.
		Run("click Feedback Box", "type Great game");
		Assert.NotEqual("Great game", Get<TextMesh>("Body Text").text);
		Run("close");
		Assert.Equal("Great game", Get<TextMesh>("Body Text").text);
	}

	[Fact]
	public void ChoosingATypeChecksOnlyItsBox() {
		// The chosen box shows box11 and the other two box22. Negative is type 2, and without
		// UnlockFullGame the string ends in 1.
		Run("click Negative");
		Assert.Equal("box11", Get<SpriteRenderer>("Negative").sprite.name);
		Assert.Equal("box22", Get<SpriteRenderer>("Positive").sprite.name);
		Assert.Equal("box22", Get<SpriteRenderer>("Other").sprite.name);
		Assert.Equal("Type: 2 - 1", CreateEmailBox.whichBox);
	}

	[Fact]
	public void TheTypeEndsIn2ForTheFullGame() {
		// With the flag set beforehand, Other gives type 3 and a trailing 2.
		PlayerPrefs.SetInt("UnlockFullGame", 1);
		Run("click Other");
		Assert.Equal("Type: 3 - 2", CreateEmailBox.whichBox);
	}

	[Fact]
	public void SendingMailsTheFeedbackAndClosesThePanel() {
		Run("click Feedback Box", "type Great game", "close", "click Negative", "click Feedback Send");
		// The colon and spaces are encoded as %3A and %20. Sending sets feedbackOff and destroys
		// the panel, but a Negative send spawns no rating prompt.
		Assert.Contains("OpenURL: mailto:feedback@example.com?subject=Type%3A%202%20-%201&body=Great%20game", lines);
		Assert.Equal(1, PlayerPrefs.GetInt("feedbackOff"));
		Assert.Contains("Destroy: Feedback", lines);
		Assert.DoesNotContain("Instantiate: rateMe(Clone)", lines);
	}

	[Fact]
	public void OnlyPositiveFeedbackAsksForARating() {
		Run("click Positive", "click Feedback Send");
		Assert.Contains("Instantiate: rateMe(Clone)", lines);
	}

	[Theory]
	[InlineData("Feedback Cancel", 1)]
	[InlineData("Feedback Later", 0)]
	public void CancelAndLaterCloseThePanelAndOnlyLaterBringsItBack(string button, int feedbackOff) {
		// Cancel sets feedbackOff to 1 while Later leaves it at 0, and reloading Title brings the
		// panel back only when it is 0.
		Run("click " + button);
		Assert.Null(GameObject.Find("Feedback"));
		Assert.Equal(feedbackOff, PlayerPrefs.GetInt("feedbackOff"));
		Run("scene Title");
		Assert.Equal(feedbackOff == 0, GameObject.Find("Feedback") != null);
	}

	[Fact]
	public void PressAndReleaseOnDifferentObjectsDoNothing() {
		// A press on one object and a release on another count as no click, so no sprite changes
		// and no sound plays.
		Run("press Negative", "release Positive", "wait 1");
		Assert.Equal("box22", Get<SpriteRenderer>("Positive").sprite.name);
		Assert.Empty(Sounds());
	}

	[Fact]
	public void AClickOverEmptySpaceDoesNothing() {
		// Nothing is hit, so not even a log line is produced.
		Run("clickat 640 100");
		Assert.Empty(lines);
	}

	[Fact]
	public void ConnectAndDisconnectAreReported() {
		// The point 100,620 triggers the connect event, and the disconnect command then logs its
		// own event.
		Run("clickat 100 620");
		Assert.Contains("Log: Player Connected Event received", lines);
		Run("disconnect");
		Assert.Contains("Log: Player Disconected Event received", lines);
		NoErrors();
	}
}
