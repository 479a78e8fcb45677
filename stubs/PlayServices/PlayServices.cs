// Stand-in for the play platform's sign-in service bridge, which is not rebuilt here: it connects at
// once when asked and answers on its own object with the events that JSUseExample receives.
using UnityEngine;

public class PlayServices : MonoBehaviour {
	public void ConnectToPlaySertivce() {
		SendMessage("PlayerConnectd");
	}

	public void Disconnect() {
		SendMessage("PlayerDisconected");
	}
}
