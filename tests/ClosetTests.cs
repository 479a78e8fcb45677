/*
 * Drives the Closet scene through the text commands of the Play base and checks the reported
 * engine lines, sprite names, sounds and PlayerPrefs values. Each test begins from a fresh run, so
 * flags such as Shared, UnlockFullGame and Ending13 are set mid-test, by a click or directly with
 * PlayerPrefs.SetInt. The same click is then repeated to show the changed outcome. An outfit's
 * state is read from the sprite name on Lily Outfit, which stays on starter while that outfit is
 * locked.
 */
using UnityEngine;
using Xunit;

public class ClosetTests : Play {
	[Fact]
	public void BackPlaysTheTransitionAndLoadsTitle() {
		// The transition appears as a spawned transfer prefab; Assert.Contains checks only that
		// both lines occur, not their order.
		Run("scene Closet", "click Back");
		Assert.Contains("Instantiate: transfer(Clone)", lines);
		Assert.Contains("LoadLevel: Title", lines);
	}

	[Fact]
	public void EscapeLeavesForTitle() {
		Run("scene Closet", "key Escape");
		Assert.Contains("LoadLevel: Title", lines);
	}

	[Fact]
	public void TappingLilyShowsHerReactionBeforeTheSecretMenu() {
		// Press and release are sent separately so the reaction sprite and the lilytap sound can
		// be checked before the two-second wait lets the menu load.
		Run("scene Closet", "press Lily", "release Lily");
		Assert.Equal("reaction", Get<SpriteRenderer>("Lily").sprite.name);
		Assert.Contains("lilytap", Sounds());
		Run("wait 2");
		Assert.Contains("LoadLevel: Secret Options", lines);
		NoErrors();
	}

	[Fact]
	public void TheSecretMenuHasStartedWhenTheClickReturns() {
		// A single click with no wait must already leave Burst 1 emitting at 60, so the load and
		// setup finish within the click.
		Run("scene Closet", "click Lily");
		Assert.Equal(60f, Get<ParticleSystem>("Burst 1").emissionRate);
	}

	[Fact]
	public void TheMusicFadesOutWhenAsked() {
		Run("scene Closet");
		var music = Get<AudioSource>("Music");
		Assert.Equal(1, music.volume);
		// SendMessage calls musicFader by name on the Music object, and two seconds must take its
		// volume from 1 to exactly 0.
		music.SendMessage("musicFader");
		Run("wait 2");
		Assert.Equal(0, music.volume);
	}

	[Fact]
	public void SharingUnlocksTheCasualOutfit() {
		Run("scene Closet", "click clothes Casual");
		// Before any share, Casual leaves the starter sprite in place.
		Assert.Equal("starter", Get<SpriteRenderer>("Lily Outfit").sprite.name);
		Run("click Twitter");
		Assert.Contains(lines, l => l.StartsWith("OpenURL: https://twitter.com/intent/tweet?url=https%3A%2F%2Fexample.com%2Fshare"));
		// One share sets Shared to 1; the later Facebook click checks only its URL prefix, and
		// Casual then applies.
		Assert.Equal(1, PlayerPrefs.GetInt("Shared"));
		Run("click Facebook", "click clothes Casual");
		Assert.Contains(lines, l => l.StartsWith("OpenURL: https://www.facebook.com/sharer/sharer.php?u="));
		Assert.Equal("casual", Get<SpriteRenderer>("Lily Outfit").sprite.name);
		NoErrors();
	}

	[Fact]
	public void TheCharmUnlocksTheIdolOutfit() {
		Run("scene Closet", "click clothes Idol");
		Assert.Equal("starter", Get<SpriteRenderer>("Lily Outfit").sprite.name);
		// The charm click opens the store page and removes the idol lock object, after which Idol
		// applies.
		Run("click lily charm", "click clothes Idol");
		Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.example.DiggyDig", lines);
		Assert.Null(GameObject.Find("idol lock"));
		Assert.Equal("idol", Get<SpriteRenderer>("Lily Outfit").sprite.name);
		NoErrors();
	}

	[Fact]
	public void FullGameOutfitsAskForTheUnlockFirst() {
		Run("scene Closet", "click clothes Maid");
		Assert.Contains("Instantiate: unlockDialogue(Clone)", lines);
		// The flag is written directly, and the next Maid click dresses Lily.
		PlayerPrefs.SetInt("UnlockFullGame", 1);
		Run("click clothes Maid");
		Assert.Equal("maid", Get<SpriteRenderer>("Lily Outfit").sprite.name);
	}

	[Fact]
	public void AReachedEndingReplaysItsScene() {
		// Without Ending13 set, clicking the ending starts no transition.
		Run("scene Closet", "click ending13");
		Assert.DoesNotContain("Instantiate: transfer(Clone)", lines);
		PlayerPrefs.SetInt("Ending13", 1);
		// Back is pressed but never released, so only the ending's release can start a load; its
		// scene is loaded two seconds later.
		Run("press ending13", "release ending13", "press Back", "wait 2");
		Assert.Contains("LoadLevel: Scene4 - Lovers Ending", lines);
	}

	[Fact]
	public void TheMusicFadesIn() {
		Run("scene Closet");
		// The volume is already 1 right after loading, so the fade-in completes within the scene
		// command.
		Assert.Contains("Play: Music", lines);
		Assert.Equal(1, Get<AudioSource>("Music").volume);
	}
}
