using UnityEngine;

/// <summary>
/// The main scene's script. MovementScript reads hit2d on presses and releases during the intro,
/// and clears disabled when the intro ends.
/// </summary>
public class TestScript : MonoBehaviour {
	
	public static RaycastHit2D hit2d;
	public static bool disabled;
	
	public void Update () {
		// A zero-direction 2D raycast returns the collider under the cursor point, if any.
		hit2d = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
	}
}
