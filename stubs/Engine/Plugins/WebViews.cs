// Plain stand-ins for the web-view plugins. SocmedWebView (receiver of SetCurrentSocmed) stands for the social
// sign-in page: the user "allows" at once, and the app's Socmed_Authentication_Controller gets the Instagram code
// (setting INSTAGRAM_CODE) or the Twitter verifier (setting TWITTER_VERIFIER). PaymentWebView (receiver of
// ShowAndLoadWebview) loads the card-payment page from this machine's backend replacement and, once it has
// loaded, hands on to the app's Shipping_Payment_Controller.GoToKonfirmasi.
using System.Collections;
using UnityEngine;

public class SocmedWebView : MonoBehaviour
{
	public void SetCurrentSocmed(string network)
	{
		var owner = PluginTarget.ActiveComponent("Socmed_Authentication_Controller",
			c => (c.GetType().GetField("webViewForSocmed")?.GetValue(c) as GameObject) == gameObject);
		if (owner == null) { Debug.Log("[webview] no sign-in page owner for " + network); return; }
		Debug.Log("[webview] " + network + " sign-in page allowed");
		if (network == "instagram")
			owner.gameObject.SendMessage("GetTokenAndID", Settings.Get("INSTAGRAM_CODE", "ig-300000000000001-toko_ig"));
		else if (network == "twitter")
		{
			PlayerPrefs.SetString("Twitter Verifier", Settings.Get("TWITTER_VERIFIER", "local-verifier"));
			owner.gameObject.SendMessage("GetTwitterAccessToken");
		}
	}
}

public class PaymentWebView : MonoBehaviour
{
	public void ShowAndLoadWebview(string url) => StartCoroutine(Load(url));

	IEnumerator Load(string url)
	{
		var page = new WWW(url);
		yield return page;
		Debug.Log("[webview] " + url + (string.IsNullOrEmpty(page.error) ? " loaded" : " failed: " + page.error));
		if (!string.IsNullOrEmpty(page.error)) yield break;
		gameObject.SetActive(false);
		GameObject.Find("Shipping_Payment_Controller")?.SendMessage("GoToKonfirmasi");
	}
}
