/*
 * Drives an intro sequence in which this object falls along a frame-by-frame speed curve. When it
 * drops below a set height, or the player clicks the intro background, it swaps a sprite, flashes
 * the screen, changes the text and destroys its parent. A saved flag marks the intro as done, so
 * the click skip works only after the intro has been seen once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MovementScript : MonoBehaviour
{
	public float speed;
	public GameObject spot1;
	public GameObject screenFlash;
	public SpriteRenderer spot1tex;
	public Sprite lilyCrying;
	public bool done;
	public GameObject text;
	public bool ready;
	public string onClick;

	public virtual IEnumerator  Start()
	{
		speed = -0.5f;
		spot1 = GameObject.Find ("Spot 1");
		spot1tex = spot1.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
		text = GameObject.Find ("Text");
		done = false;
		yield return new WaitForSeconds (0.2f);
		// SendMessage calls any moveCenter method on Spot 1's components, such as MoveSprite's,
		// with 100 as the speed.
		spot1.SendMessage("moveCenter",100);
		yield return new WaitForSeconds (0.3f);
		ready = true;
	}
	
	public virtual void  Update()
	{
		if (this.transform.position.y <= -5.76f) {
			if(!done){
				// done stops moveOn from starting twice, and clearing ready blocks the click skip
				// during its delay.
				StartCoroutine(moveOn());
				ready = false;
				done = true;
			}
		}
		else{
			// Below 3.5 the speed drops by 0.006 each frame. Below -1.5 it also gains 0.008, for a
			// net +0.002 per frame, until the speed reaches -0.5.
			if (this.transform.position.y <= 3.5f)
				speed = speed - 0.006f;
			
			this.transform.Translate(Vector3.up * speed * Time.deltaTime);
			
			if (this.transform.position.y < -1.5f && speed <= 2 && speed < -0.5f)
				speed = speed + 0.008f;
		}
		if (Input.GetMouseButtonDown(0))
			onClick = TestScript.hit2d.transform != null ? TestScript.hit2d.transform.name : "";
		// The release must land on the same object that was pressed.
		if (Input.GetMouseButtonUp(0) && TestScript.hit2d.transform != null && TestScript.hit2d.transform.name=="lily intro bg")
		if(PlayerPrefs.GetInt("introDone")==1 && ready && onClick == TestScript.hit2d.transform.name)
		moveOn2();
	}
	
	public virtual IEnumerator  moveOn()
	{
		yield return new WaitForSeconds (1.25f);
		TestScript.disabled = false;
		Instantiate(screenFlash,new Vector3(0,0,-5),Quaternion.identity);
		spot1tex.sprite = lilyCrying;
		text.BroadcastMessage("changeText");
		PlayerPrefs.SetInt("introDone",1);
		Destroy(this.gameObject.transform.parent.gameObject);
	}
	
	public virtual void  moveOn2()
	{
		TestScript.disabled = false;
		Instantiate(screenFlash,new Vector3(0,0,-5),Quaternion.identity);
		spot1tex.sprite = lilyCrying;
		text.BroadcastMessage("changeText");
		PlayerPrefs.SetInt("introDone",1);
		Destroy(this.gameObject.transform.parent.gameObject);
	}
}
