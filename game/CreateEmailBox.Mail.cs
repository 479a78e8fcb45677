using System;
using UnityEngine;
/// <summary>
/// The rest of CreateEmailBox: shows the feedback, opens the device keyboard when the box is tapped
/// and hands the feedback to the device's mail app.
/// </summary>
public partial class CreateEmailBox{
	public string address;//where the feedback is sent
	//show the text in the input box
	public virtual void  AnimateText (string text){
		tm.text=text;
	}
	//the box was tapped: type on the current text
	public virtual void  OnMouseDown (){
		keyboard=TouchScreenKeyboard.Open(body);
	}
	//FeedbackClick sends this when "Feedback Send" is pressed
	public virtual void  SendEmail2 (){
		Application.OpenURL("mailto:" + address + "?subject=" + Uri.EscapeDataString(whichBox) + "&body=" + Uri.EscapeDataString(body));
	}
}
