/*
 * Draws a Connect button that sends ConnectToPlaySertivce to this object's components; the other
 * two methods only log connection events.
 */
using UnityEngine;

public class JSUseExample : MonoBehaviour {
	
	public void OnGUI(){
		if(GUI.Button(new Rect(10, 70, 200, 70), "Connect")) {
			gameObject.SendMessage ("ConnectToPlaySertivce");
		}
	}
	
	public void PlayerConnectd(){
		Debug.Log ("Player Connected Event received");
	}

	public void PlayerDisconected(){
		Debug.Log ("Player Disconected Event received");
	}
}
