using System;
using UnityEngine;
using System.Collections;
[Serializable]
/// <summary>
/// This represents the feedback options and gets feedback type and sets the email subject
/// </summary>
public class FeedbackClick : MonoBehaviour{
	
	//input for feedback options for clicking and touching
	public FeedbackClick():base(){
	}
	public Ray ray;
	[System.NonSerialized]
	public static RaycastHit2D hit2d;
	public AudioClip clickSound;
	public string onClick;
	public GameObject box1;
	public GameObject box2;
	public GameObject box3;
	public Sprite box11;
	public Sprite box22;//sprites for checkbox and uncheckbox
	public SpriteRenderer spot1tex;
	public SpriteRenderer spot2tex;
	public SpriteRenderer spot3tex;
	public GameObject rateMe;//if rate me after send is available
	public int yesNo;
	public virtual void  Start (){
		this.spot1tex=(this.box1.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer);//renderer of the positive checkbox
		this.spot2tex=(this.box2.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer);//renderer of the suggestion checkbox
		this.spot3tex=(this.box3.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer);//renderer fo the other checkbox
	}
	public virtual void  Update (){
		//Mouse/touch input
		this.ray=Camera.main.ScreenPointToRay(Input.mousePosition);//create ray at mouse position
		// A zero direction makes the raycast a point test, so only the collider under the pointer
		// counts.
		hit2d=Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);//projection using the 2D raycast
		// hit2d.transform is null when nothing is under the pointer; an empty name marks a press over
		// nothing.
		if (Input.GetMouseButtonDown(0)){//Get the name of the object being clicked
			this.onClick=hit2d.transform != null ? hit2d.transform.name : "";
		}
		// An action fires only when press and release land on the same object, so dragging off a
		// button cancels it.
		if (Input.GetMouseButtonUp(0) && hit2d.transform != null){
			// The first number of whichBox is 1 positive, 2 suggestion, 3 other; destroy2 tests it
			// to decide on the rating prompt.
			if (hit2d.transform.name==this.onClick && hit2d.transform.name=="Positive"){//if positive checkbox is pressed
				this.spot1tex.sprite=this.box11;//change positive to check
				this.spot2tex.sprite=this.box22;//change suggestion to uncheck
				this.spot3tex.sprite=this.box22;//change other to uncheck
				if (PlayerPrefs.GetInt("UnlockFullGame")==1) {
					CreateEmailBox.whichBox="Type: 1 - 2";
				}//if full game change type 1 to 2 else type 1 to 1
				else{
					CreateEmailBox.whichBox="Type: 1 - 1";
				}
				this.audio.PlayOneShot(this.clickSound);
			}
			if (hit2d.transform.name==this.onClick && hit2d.transform.name=="Negative"){//suggestion checkbox was pressed
				this.spot1tex.sprite=this.box22;
				this.spot2tex.sprite=this.box11;
				this.spot3tex.sprite=this.box22;
				if (PlayerPrefs.GetInt("UnlockFullGame")==1) {
					CreateEmailBox.whichBox="Type: 2 - 2";
				}//if full game change type 2 to 2 else 2 to 1
				else{
					CreateEmailBox.whichBox="Type: 2 - 1";
				}
				this.audio.PlayOneShot(this.clickSound);
			}
			if (hit2d.transform.name==this.onClick && hit2d.transform.name=="Other"){//If other checkbox is pressed
				this.spot1tex.sprite=this.box22;
				this.spot2tex.sprite=this.box22;
				this.spot3tex.sprite=this.box11;
				if (PlayerPrefs.GetInt("UnlockFullGame")==1) {
					CreateEmailBox.whichBox="Type: 3 - 2";
				}//if full game change 3 to 2 else 3 to 1
				else{
					CreateEmailBox.whichBox="Type: 3 - 1";
				}
				this.audio.PlayOneShot(this.clickSound);
			}
			if (hit2d.transform.name==this.onClick && hit2d.transform.name=="Feedback Send"){//send email
				// SendMessage reaches SendEmail2 on any component of this object.
				this.SendMessage("SendEmail2");//call the send email function
				// feedbackOff is set on send and cancel but not on later, so "Feedback Later"
				// leaves the panel free to return.
				PlayerPrefs.SetInt("feedbackOff", 1);
				this.audio.PlayOneShot(this.clickSound);
				this.StartCoroutine(this.destroy2());
			}
			if (hit2d.transform.name==this.onClick && hit2d.transform.name=="Feedback Cancel"){//Button pressed
				this.audio.PlayOneShot(this.clickSound);
				PlayerPrefs.SetInt("feedbackOff", 1);//did not get feedback
				this.StartCoroutine(this.destroy());
			}
			if (hit2d.transform.name==this.onClick && hit2d.transform.name=="Feedback Later"){//request is later the feedback page
				this.audio.PlayOneShot(this.clickSound);
				this.StartCoroutine(this.destroy());
			}
		}
	}
	public virtual IEnumerator  destroy (){
		//Destroy
		var position = this.transform.parent.position;
		position.y -= 1000;
		this.transform.parent.position=position;
		yield return new WaitForSeconds(1);
		UnityEngine.Object.Destroy(this.transform.parent.gameObject);//distroy the menu
	}
	public virtual IEnumerator  destroy2 (){
		//Destory when email is sent. ask rate me option
		yield return new WaitForSeconds(0.75f);
		var position = this.transform.parent.position;
		position.y -= 1000;
		this.transform.parent.position=position;
		// Only positive feedback, full game or not, opens the rating prompt.
		if (CreateEmailBox.whichBox=="Type: 1 - 1" || CreateEmailBox.whichBox=="Type: 1 - 2"){//return rate me
			UnityEngine.Object.Instantiate(this.rateMe, new Vector3(0, 0, 0), Quaternion.identity);
		}
		yield return new WaitForSeconds(1);
		UnityEngine.Object.Destroy(this.transform.parent.gameObject);
	}
	public virtual void  Main (){
	}
}
