// Plain stand-in for the Facebook SDK's login glue on the All_Controller object (receiver of the app's
// loginWithFacebook / LogOutFromFacebook messages). Sign-in answers with the identity given by settings
// (FACEBOOK_EMAIL, FACEBOOK_NAME, FACEBOOK_TOKEN, FACEBOOK_USER_ID) through the app's own callbacks.
using System.Collections;
using UnityEngine;

public class FacebookLogin : MonoBehaviour
{
	public void loginWithFacebook() => StartCoroutine(SignIn());

	IEnumerator SignIn()
	{
		yield return null;
		string id = Settings.Get("FACEBOOK_USER_ID", "100000000000001");
		string[] info = {
			Settings.Get("FACEBOOK_EMAIL", "fb@example.test"),
			Settings.Get("FACEBOOK_NAME", "Toko Facebook"),
			Settings.Get("FACEBOOK_TOKEN", "fb-token-" + id),
			id };
		Debug.Log("[facebook] signed in as " + info[0]);
		var login = PluginTarget.ActiveComponent("Login_Controller");
		if (login != null) login.gameObject.SendMessage("SetLoginWithFacebookInfo", info);
		else PluginTarget.ActiveComponent("Socmed_Authentication_Controller")?.gameObject.SendMessage("OnFacebookAccessTokenSucceed", info);
	}

	public void LogOutFromFacebook() => Debug.Log("[facebook] signed out");
}
