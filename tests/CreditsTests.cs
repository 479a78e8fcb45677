/*
 * Checks the Credits scene's song buttons, where each click plays a one-shot sound named g plus
 * the song number and certain click sequences write PlayerPrefs flags. It also covers the Support
 * and Back buttons. Sounds are read from the PlayOneShot lines collected by the Play base.
 * lines.Clear() runs before a sequence so the expected list is exact.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CreditsTests : Play {
	[Fact]
	public void BackLoadsTitleAfterTheTransition() {
		Run("scene Credits", "press Back", "release Back");
		Assert.Contains("Instantiate: transfer(Clone)", lines);
		// Nothing loads at release; the Title load shows up only after the 1.5 second transition.
		Assert.DoesNotContain("LoadLevel: Title", lines);
		Run("wait 1.5");
		Assert.Contains("LoadLevel: Title", lines);
		Assert.NotNull(GameObject.Find("Title Menu"));
	}

	[Fact]
	public void Songs7447UnlockTheFullGame() {
		Run("scene Credits");
		lines.Clear();
		Run("click 7", "click 4", "click 4", "click 7");
		// The fourth click adds secretUnlocked after the four song sounds, and it also sets
		// Shared.
		Assert.Equal(new[] { "g7", "g4", "g4", "g7", "secretUnlocked" }, Sounds());
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockFullGame"));
		Assert.Equal(1, PlayerPrefs.GetInt("Shared"));
	}

	[Fact]
	public void AnotherSongInside7447BreaksIt() {
		// With 3 between the 4s, no unlock sound plays and UnlockFullGame stays 0.
		Run("scene Credits", "click 7", "click 4", "click 3", "click 4", "click 7");
		Assert.DoesNotContain("secretUnlocked", Sounds());
		Assert.Equal(0, PlayerPrefs.GetInt("UnlockFullGame"));
	}

	[Fact]
	public void Songs121MakeASupporterOnce() {
		// Unlike the 7,4,4,7 case, a 3 between 2 and the final 1 still sets supported.
		Run("scene Credits", "click 1", "click 2", "click 3", "click 1");
		Assert.Equal(1, PlayerPrefs.GetInt("supported"));
		Assert.Equal("Secret options unlocked!", Get<TextMesh>("Texter").text);
		lines.Clear();
		// Once supported, a further click plays only its own sound.
		Run("click 5");
		Assert.Equal(new[] { "g5" }, Sounds());
		NoErrors();
	}

	[Fact]
	public void SupportAndBadgeFollowTheSupportedFlag() {
		Run("scene Credits", "click Support");
		Assert.Contains("Destroy: Supporter Badge", lines);
		Assert.Contains("Instantiate: support(Clone)", lines);
		// Reloading Credits after the unlock shows that Support now loads Secret Options and keeps
		// the badge.
		Run("click 1", "click 2", "click 1", "scene Credits");
		lines.Clear();
		Run("click Support");
		Assert.Equal("LoadLevel: Secret Options", lines.Last());
		Assert.DoesNotContain("Destroy: Supporter Badge", lines);
	}
}
