using UnityEngine;
[System.Serializable]
/// <summary>
/// Example of using OnPlayerConnected and OnPlayerDisconnected events
/// </summary>
public class JSUseExample : MonoBehaviour{
	
	public JSUseExample():base(){
	}
	public virtual void  OnGUI (){
		// SendMessage needs a receiver named ConnectToPlaySertivce on this object, spelled exactly
		// so.
		if (GUI.Button(new Rect(10, 70, 200, 70), "Connect")){
			this.gameObject.SendMessage("ConnectToPlaySertivce");
		}
	}
	//method is called when the player is connected
	public virtual void PlayerConnectd(){
		Debug.Log("Player Connected Event received");
	}
	//method is called when the player is disconnected
	public virtual void PlayerDisconected(){
		Debug.Log("Player Disconected Event received");
	}
	public virtual void  Main (){
	}
}
