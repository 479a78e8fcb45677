using UnityEngine;

/// <summary>
/// The title menu's script. It hands its transfer prefab to the static transfer that Closet and
/// creditsscene instantiate before every scene change.
/// </summary>
public class TitleMenu : MonoBehaviour {
	
	public GameObject transfer2;
	public static GameObject transfer;
	
	public void Start () {
		transfer = transfer2;
	}
}
