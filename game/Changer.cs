using UnityEngine;

/// <summary>
/// Shows what is set on it when a script sends "changer" or "changeText": Lily's tap reaction on her
/// sprite, Texter's unlock notice, the intro text's next line.
/// </summary>
public class Changer : MonoBehaviour {
	
	public Sprite reaction;
	public string text;
	
	public void changer () {
		SpriteRenderer spriteRenderer = GetComponent<SpriteRenderer>();
		if(spriteRenderer != null) {
			spriteRenderer.sprite = reaction;
		}
		TextMesh textMesh = GetComponent<TextMesh>();
		if(textMesh != null) {
			textMesh.text = text;
		}
	}
	
	public void changeText () {
		changer();
	}
}
