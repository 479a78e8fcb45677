// Stand-in for the play platform's sign-in service bridge, which is not rebuilt here: it connects at
// once when asked and answers on its own object with the events that JSUseExample receives; it
// disconnects only when connected.
using UnityEngine;

public class PlayServices : MonoBehaviour {
	bool connected;

	public void ConnectToPlaySertivce() {
		connected = true;
		SendMessage("PlayerConnectd");
	}

	public void Disconnect() {
		if (!connected) return;
		connected = false;
		SendMessage("PlayerDisconected");
	}
}
