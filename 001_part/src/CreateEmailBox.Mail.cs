using UnityEngine;
/// <summary>
/// The rest of CreateEmailBox: shows the feedback.
/// </summary>
public partial class CreateEmailBox{
	//show the text in the input box
	public virtual void  AnimateText (string text){
		tm.text=text;
	}
}
