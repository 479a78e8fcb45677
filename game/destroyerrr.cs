using UnityEngine;

public class destroyerrr : MonoBehaviour {

	// Use this for initialization
	public void Start () {
		// GetInt returns 0 for a missing key, so this object stays only for supporters.
		if(PlayerPrefs.GetInt("supported") != 1) {
			Destroy(gameObject);
		}
	}
}
