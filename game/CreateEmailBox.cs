using UnityEngine;
[System.Serializable]
/// <summary>
/// Class to display the email input box
/// </summary>
public partial class CreateEmailBox : MonoBehaviour{
	/// <summary>
	/// Static so FeedbackClick and other scripts share one message body; every instance reads and
	/// writes the same text.
	/// </summary>
	[System.NonSerialized]
	public static string body;//body of the email
	public string fake;
	[System.NonSerialized]
	public static TouchScreenKeyboard keyboard;//mobile keyboard
	public bool keyboardDone;
	public int activateEnter;
	public CreateEmailBox():base(){
		// Starts at -20 so the enter check in OnGUI (activateEnter + 10 == MemEnter) holds only
		// once MemEnter is -10, not for the default PlayerPrefs value of 0.
		this.activateEnter = -20;
	}
	public TextMesh tm;
	public GameObject bodyText;
	[System.NonSerialized]
	public static string whichBox;//determines which type of feedback from user
	public virtual void  Start (){
		// The suffix after the dash is 2 for a full game and 1 otherwise; FeedbackClick uses the
		// same scheme when a type is picked.
		if (PlayerPrefs.GetInt("UnlockFullGame")==1) {
			whichBox="Type: 1 - 2";
		}//default
		else{
			whichBox="Type: 1 - 1";
		}
		tm=this.bodyText.GetComponent(typeof(TextMesh)) as TextMesh;//get textmesh component
		body="Write your feedback here . . .";//initial text for input box
		tm.text=body;//assign the initial text to text mesh component
	}
	//display either the mobile native keyboard or keyboard emulation
	public virtual void  OnGUI (){
		int newEnter = PlayerPrefs.GetInt("MemEnter");
		int enterNum = PlayerPrefs.GetInt("EnterNumber");
		// All three conditions must hold; afterwards activateEnter takes EnterNumber, so the next
		// match needs MemEnter to equal EnterNumber + 10.
		if (enterNum != newEnter && keyboardDone != true && this.activateEnter + 10 == newEnter) {//enter key of the emulated keyboard was pressed
			activateEnter = PlayerPrefs.GetInt("EnterNumber");
			//redefine the test in the input box
			body=GUI.TextField(new Rect(100000,10000,100,20), body);
		}
		else{
			// The field sits far off screen so it only keeps body in sync with IMGUI input and is
			// never seen.
			body=GUI.TextField(new Rect(100000,10000,100,20), body);//movd off screen
		}
		// Once a native keyboard exists, its text overwrites whatever the hidden field produced
		// this frame.
		if (keyboard != null){//mobile native keyboard is used
			body=keyboard.text;//assign mobile keyboard text to the email body
			keyboardDone=true;//email body was assigned
		}
		// Text is pushed to the display only after the native keyboard closes, then the keyboard
		// is cleared so later frames fall back to the hidden field.
		if (keyboardDone && !TouchScreenKeyboard.visible){//if not pressed enter key
			AnimateText(body);//display the new text
			keyboardDone=false;//reset email text to false
			keyboard=null;//reset keyboard
		}
	}
	public virtual void  Main (){
	}
}
