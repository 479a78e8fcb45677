using UnityEngine;

/// <summary>
/// Receives "twitterCall" and "facebookCall" from Closet: opens the network's share page for the
/// link set in the scene and sets "Shared", which unlocks the casual outfit.
/// </summary>
public class ShareButton : MonoBehaviour {
	
	public string link;
	
	public void twitterCall () {
		share("https://twitter.com/intent/tweet?url=");
	}
	
	public void facebookCall () {
		share("https://www.facebook.com/sharer/sharer.php?u=");
	}
	
	void share (string page) {
		Application.OpenURL(page + System.Uri.EscapeDataString(link));
		PlayerPrefs.SetInt("Shared", 1);
	}
}
