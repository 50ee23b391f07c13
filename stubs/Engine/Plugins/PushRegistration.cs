// Plain stand-in for the push-notification plugin on the All_Controller object: its only part in the app is
// to store the device's registration id (setting GCM_REGISTRATION_ID) under "GCM Registration ID".
using UnityEngine;

public class PushRegistration : MonoBehaviour
{
	public void Start() => PlayerPrefs.SetString("GCM Registration ID", Settings.Get("GCM_REGISTRATION_ID", "local-device"));
}
