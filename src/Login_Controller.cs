/*
 * Drives the login screen. Update copies the input field texts into fields every frame.
 * OnLoginClicked checks them and starts a coroutine that posts them as a form to the server's
 * login endpoint. The Facebook path begins with OnLoginWithFacebookClicked;
 * SetLoginWithFacebookInfo later receives the account values and posts them to a second endpoint.
 * Both paths keep loadingIcon and shadow visible while waiting and hide them on each failure
 * branch. Each success goes through SaveUserInfoToPlayerPrefs, which stores the profile and cookie
 * and then calls RedirectAfterLogin to pick the next screen from All_Controller's params.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Text.RegularExpressions;
using Holoville.HOTween;
using SimpleJSON;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class Login_Controller : MonoBehaviour {
	
	public GameObject loadingIcon;

	public GameObject shadow;

	public string usernameText = "";

	public string passwordText = "";

	public string emailFacebook = "";

	public string fullNameFacebook = "";

	public string accessTokenFacebook = "";

	public string userIDFacebook = "";

	public InputField username;

	public InputField password;

	public GameObject toast;

	private All_Controller allController;

	private GameObject login;

	public GoogleAnalyticsV3 googleAnalytics;

	public virtual  void  Start (){ 
		allController = (All_Controller) GameObject.Find("All_Controller").GetComponent(typeof(All_Controller));
		login = GameObject.Find("Login");
		googleAnalytics.LogScreen("Login");
	}

	public virtual  void  Update (){ 
		// OnLoginClicked reads these copies, not the InputFields, so it sees the text as of the
		// latest frame.
		usernameText = username.text;
		passwordText = password.text;

		// Polls a flag on the Socmed_Authentication_Controller of the same GameObject. Resetting
		// the flag here means the shadow is hidden only once for each success it reports.
		if (gameObject.GetComponent<Socmed_Authentication_Controller>().isSuccesSocmed) {
			gameObject.GetComponent<Socmed_Authentication_Controller>().isSuccesSocmed = false;
			shadow.SetActive(false);
		}

		if (Input.GetKeyDown("escape")) {
			Back();
		}
	}

	public virtual  void  Back ()
	{
		allController.BackOverlay();
	}

	public virtual  void  GoToRegisterFromLogin ()
	{
		allController.PushOverlay("Register", null);
	}

	public virtual  void  OnLoginClicked ()
	{
		// Only fully empty strings are rejected. Whitespace-only input is still sent.
		if ((usernameText != String.Empty) && (passwordText != String.Empty)) {
			StartCoroutine(LoginUser());
		} else {
			StartCoroutine(ShowToast("Username & Password tidak boleh kosong"));
		}
	}

	public virtual  IEnumerator LoginUser ()
	{
		loadingIcon.SetActive(true);
		shadow.SetActive(true);
		var form = new WWWForm();
		form.AddField("email", usernameText);
		form.AddField("password", passwordText);
		form.AddField("rememberMe", "true");
		var login_post = new WWW(SylelinPath.server + "/user/login", form);
		yield return login_post;
		// A transport or HTTP error skips JSON parsing. It logs any response headers, hides the
		// loading UI and shows the error text.
		if (!string.IsNullOrEmpty(login_post.error)) {
			Debug.Log(login_post.error);
			if (login_post.responseHeaders.Count > 0) {
				foreach (KeyValuePair<string, string> entry in login_post.responseHeaders) Debug.Log(entry.Key + "=" + entry.Value);
			}
			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			StartCoroutine(BasicFunctions.ShowErrorToast(login_post.error));
		}
		else {
			print(login_post.text);
			JSONNode json = JSON.Parse(login_post.text);
			// The server counts as successful when status is either the number 200 or the string
			// "success". Any other reply shows its message field as a toast.
			if ((json["status"].AsInt == 200) || (json["status"].Value == "success")) {
				var cookie = Regex.Split(login_post.responseHeaders["SET-COOKIE"], ";");
				SaveUserInfoToPlayerPrefs(json, cookie);
				// This runs after SaveUserInfoToPlayerPrefs has already called RedirectAfterLogin,
				// and it runs only on the email/password path.
				PlayerPrefs.SetInt("Upload Tutorial", 1);
			}
			else {
				loadingIcon.SetActive(false);
				shadow.SetActive(false);
				StartCoroutine(ShowToast(json["message"].Value));
			}
		}
	}

	public virtual  void  OnLoginWithFacebookClicked ()
	{
		shadow.SetActive(true);
		gameObject.GetComponent<Socmed_Authentication_Controller>().authenticateFacebook();
	}

	public virtual  IEnumerator PostIDAndTokenToServer ()
	{
		loadingIcon.SetActive(true);
		shadow.SetActive(true);
		print("email adalah: " + emailFacebook + " fullname: " + fullNameFacebook + " fb_id: " + userIDFacebook);
		// All four Facebook values must be non-empty. If any is missing, nothing is posted and the
		// user is told to register instead.
		if ((emailFacebook != String.Empty) && (fullNameFacebook != String.Empty) && (userIDFacebook != String.Empty) && (accessTokenFacebook != String.Empty)) {
			var form = new WWWForm();
			form.AddField("email", emailFacebook);
			form.AddField("fullname", fullNameFacebook);
			form.AddField("fb_id", userIDFacebook);
			form.AddField("fb_access_token", accessTokenFacebook);
			var login_post = new WWW(SylelinPath.server + "/user/login/facebook", form);
			yield return login_post;
			if (!string.IsNullOrEmpty(login_post.error)) {
				Debug.Log(login_post.error);
				if (login_post.responseHeaders.Count > 0) {
					foreach (KeyValuePair<string, string> entry in login_post.responseHeaders) Debug.Log(entry.Key + "=" + entry.Value);
				}
				loadingIcon.SetActive(false);
				shadow.SetActive(false);
				StartCoroutine(BasicFunctions.ShowErrorToast(login_post.error));
			}
			else {
				if (login_post.responseHeaders.Count > 0) {
					foreach (KeyValuePair<string, string> entry in login_post.responseHeaders) Debug.Log(entry.Key + "=" + entry.Value);
				}
				JSONNode json = JSON.Parse(login_post.text);
				print(login_post.text);
				if ((json["status"].AsInt == 200) || (json["status"].Value == "success")) {
					var cookie = Regex.Split(login_post.responseHeaders["SET-COOKIE"], ";");
					SaveUserInfoToPlayerPrefs(json, cookie);
				}
				else {
					loadingIcon.SetActive(false);
					shadow.SetActive(false);
					StartCoroutine(ShowToast("Ada masalah dengan login. Mohon coba lagi ya :)"));
					// A rejected Facebook login also asks the object named All_Controller to run
					// LogOutFromFacebook through SendMessage.
					GameObject.Find("All_Controller").SendMessage("LogOutFromFacebook");
				}
			}
		}
		else {
			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			StartCoroutine(ShowToast("Facebook-mu belum di-verify nih. Register dulu aja yuk :)"));
		}
	}

	public virtual  void  RedirectAfterLogin ()
	{
		print("Redirect to: " + allController.GetParams().ToString());
		// "next" names the target scene. When it is missing or empty, the else branch clears the
		// stack and opens Home.
		var scene = allController.GetParams()["next"].Value;

		if (!string.IsNullOrEmpty(scene)) {
			var paramsVal = "";
			// With type "overlay", params goes to PushOverlay as a raw string. The JSON parse here
			// only feeds the log line.
			if (allController.GetParams()["type"].Value == "overlay") {
				paramsVal = allController.GetParams()["params"].Value;
				print("Params: " + paramsVal);
				JSONNode jParamsVal = JSON.Parse(paramsVal);
				print("JParams: " + jParamsVal.ToString());
				// The Login overlay is closed first, so Back from the next screen does not reopen it.
				allController.BackOverlay();
				allController.PushOverlay(scene, paramsVal);
			} else {
				// On the scene path, the params node is converted to a string, and the scene
				// manager is reinitialised before the push.
				paramsVal = allController.GetParams()["params"];
				allController.ReinitSceneManager();
				allController.PushScene(scene, paramsVal);
			}
		} else {
			allController.Clear();
			allController.PushScene("Home", null);
		}
	}

	public virtual  void  SaveUserInfoToPlayerPrefs (JSONNode json, String[] cookie)
	{
		// Fields read with .Value become empty strings when the server omits them, so the matching
		// prefs are overwritten with blanks.
		PlayerPrefs.SetString("User Regular ID", json["data"]["_id"].Value);
		PlayerPrefs.SetString("Email", json["data"]["email"].Value);
		PlayerPrefs.SetString("Fullname", json["data"]["fullname"].Value);
		PlayerPrefs.SetString("Shop Name", json["data"]["others"]["shop_name"].Value);
		// Each shipping id is compared with two fixed ids. A match is saved under slot 1 or 2, and
		// any other id is ignored.
		for (var i = 1; i <= json["data"]["others"]["shipping_id"].Count; i++) {
			if (json["data"]["others"]["shipping_id"][i - 1].Value == "54087faabaede1be0b000001")
				PlayerPrefs.SetString("Shipping ID 1", json["data"]["others"]["shipping_id"][i - 1].Value);
			else if (json["data"]["others"]["shipping_id"][i - 1].Value == "5405c038ace83c4304ec0caf")
				PlayerPrefs.SetString("Shipping ID 2", json["data"]["others"]["shipping_id"][i - 1].Value);
			Debug.Log("shipping id " + PlayerPrefs.GetString("Shipping ID " + i));
		}
		PlayerPrefs.SetString("Password", json["data"]["password"].Value);
		PlayerPrefs.SetString("Email Verified", json["data"]["others"]["email_verified"].Value);
		PlayerPrefs.SetString("Seller Active", json["data"]["others"]["isActiveSeller"].Value);
		if ((object) json["data"]["others"]["twitterID"] != null) PlayerPrefs.SetString("Twitter ID", json["data"]["others"]["twitterID"].Value);
		if ((object) json["data"]["others"]["twitterAccessToken"] != null) PlayerPrefs.SetString("Twitter Access Token", json["data"]["others"]["twitterAccessToken"].Value);
		if ((object) json["data"]["others"]["twitterTokenSecret"] != null) PlayerPrefs.SetString("Twitter Access Token Secret", json["data"]["others"]["twitterTokenSecret"].Value);
		if ((object) json["data"]["others"]["instagramID"] != null) PlayerPrefs.SetString("Instagram ID", json["data"]["others"]["instagramID"].Value);
		if ((object) json["data"]["others"]["instagramUsername"] != null) PlayerPrefs.SetString("Instagram Username", json["data"]["others"]["instagramUsername"].Value);
		if ((object) json["data"]["others"]["instagramAccessToken"] != null) PlayerPrefs.SetString("Instagram Access Token", json["data"]["others"]["instagramAccessToken"].Value);
		if ((object) json["data"]["others"]["fbAccessToken"] != null) PlayerPrefs.SetString("FB Access Token", json["data"]["others"]["fbAccessToken"].Value);
		if ((object) json["data"]["others"]["fbID"] != null) PlayerPrefs.SetString("FB User ID", json["data"]["others"]["fbID"].Value);
		if ((object) json["data"]["others"]["fbUsername"] != null) PlayerPrefs.SetString("FB Username", json["data"]["others"]["fbUsername"].Value);
		PlayerPrefs.SetString("Phone Number", json["data"]["profiles"]["phone"].Value);
		PlayerPrefs.SetString("Region ID", json["data"]["profiles"]["region_id"].Value);
		PlayerPrefs.SetString("Description", json["data"]["profiles"]["description"].Value);
		PlayerPrefs.SetString("Profile Picture Url", json["data"]["profiles"]["pict"].Value);
		// Only the text before the first ';' of the Set-Cookie header is kept, which is the
		// name=value pair without its attributes.
		PlayerPrefs.SetString("Cookie", cookie[0]);
		PlayerPrefs.SetInt("IsLoggedIn", 1);
		// A stored GCM registration id is sent for the now logged-in user. The coroutine is only
		// started, not awaited, before redirecting.
		if (PlayerPrefs.GetString("GCM Registration ID") != string.Empty)
			StartCoroutine(allController.SendGCMRegistrationIDToServer(PlayerPrefs.GetString("GCM Registration ID")));
		// The redirect comes last so that every pref, including IsLoggedIn, is written before the
		// next screen loads.
		RedirectAfterLogin();
	}

	/// <summary>
	/// Expects at least four entries, in the order email, full name, access token, user id. A
	/// shorter array throws before the post starts.
	/// </summary>
	public virtual  void  SetLoginWithFacebookInfo (String[] info)
	{
		Debug.Log("Set Login With Facebook Info");
		emailFacebook = info[0];
		fullNameFacebook = info[1];
		accessTokenFacebook = info[2];
		userIDFacebook = info[3];
		StartCoroutine(PostIDAndTokenToServer());
	}

	/// <summary>
	/// Resizes the toast to its text, fades its colour alpha from the current value to 1 over 0.5s,
	/// holds for 2s, then starts a 0.5s fade to alpha 0 and clears the text.
	/// </summary>
	public virtual  IEnumerator ShowToast (String message)
	{
		toast.transform.Find("Toast_Text").GetComponent<Text>().text = message;
		
		print("Layout vertikal toast: " + toast.transform.Find("Toast_Text").GetComponent<Text>().preferredHeight);
		Vector2 sizeDelta = toast.GetComponent<RectTransform>().sizeDelta;
		// The height is 44 plus the text's preferred height. For example, a text needing 30 units
		// gives a toast 74 units tall.
		sizeDelta.y = 44 + toast.transform.Find("Toast_Text").GetComponent<Text>().preferredHeight;
		toast.GetComponent<RectTransform>().sizeDelta = sizeDelta;
		HOTween.To(toast.GetComponent<Image>(), 0.5f, "color", new Color(0.4745f, 0.7725f, 0.6588f, 1), false, EaseType.EaseOutBack, 0);
		yield return new WaitForSeconds(2);
		HOTween.To(toast.GetComponent<Image>(), 0.5f, "color", new Color(0.4745f, 0.7725f, 0.6588f, 0), false, EaseType.EaseOutBack, 0);
		toast.transform.Find("Toast_Text").GetComponent<Text>().text = string.Empty;
	}

	public virtual  void  Main (){ 
	
	}

}
