using UnityEngine;

/// <summary>
/// The lock over the idol outfit, under the main camera. Closet broadcasts "Freedom" to the camera
/// once "DiggyDig" is set, and the lock removes itself.
/// </summary>
public class LockMarker : MonoBehaviour {
	
	public void Freedom () {
		Destroy(gameObject);
	}
}
