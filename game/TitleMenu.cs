using UnityEngine;

/// <summary>
/// The title menu's script. It hands its transfer prefab to the static transfer that Closet and
/// creditsscene instantiate before every scene change, and takes away the feedback panel once
/// "feedbackOff" is set.
/// </summary>
public class TitleMenu : MonoBehaviour {
	
	public GameObject transfer2;
	public GameObject feedback;
	public static GameObject transfer;
	
	public void Start () {
		transfer = transfer2;
		if (PlayerPrefs.GetInt("feedbackOff") == 1) Destroy(feedback);
	}
}
