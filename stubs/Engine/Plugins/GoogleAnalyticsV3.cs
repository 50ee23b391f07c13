// Plain stand-in for the Google Analytics plugin: a screen view is only written to the log.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public void LogScreen(string title) => Debug.Log("[analytics] screen " + title);
}
