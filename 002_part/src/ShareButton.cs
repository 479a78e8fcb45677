using UnityEngine;

/// <summary>
/// Receives "twitterCall" and "facebookCall" from Closet: opens the network's share page for the
/// game's store page and sets "Shared", which unlocks the casual outfit.
/// </summary>
public class ShareButton : MonoBehaviour {
	
	public void twitterCall () {
		share("https://twitter.com/intent/tweet?url=");
	}
	
	public void facebookCall () {
		share("https://www.facebook.com/sharer/sharer.php?u=");
	}
	
	void share (string page) {
		Application.OpenURL(page + System.Uri.EscapeDataString("https://play.google.com/store/apps/details?id=com.example.LilysDayOff"));
		PlayerPrefs.SetInt("Shared", 1);
	}
}
