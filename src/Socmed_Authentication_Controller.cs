using System;

[global::System.Serializable]
public class Socmed_Authentication_Controller : global::UnityEngine.MonoBehaviour
{
	public global::UnityEngine.GameObject webViewForSocmed;

	public bool isSuccesSocmed;

	public virtual void authenticateTwitter()
	{
		GetTwitterRequestToken();
	}

	public virtual void GetTwitterRequestToken()
	{
		StartCoroutine(Twitter.API.GetRequestToken("YOUR_TWITTER_CONSUMER_KEY", "YOUR_TWITTER_CONSUMER_SECRET", new Twitter.RequestTokenCallback(OnSuccessGetRequestToken)));
	}

	public virtual void OnSuccessGetRequestToken(bool success, Twitter.RequestTokenResponse response)
	{
		if (success)
		{
			global::UnityEngine.Debug.Log("OnRequestTokenCallback - succeeded");
			global::UnityEngine.PlayerPrefs.SetString("Twitter Request Token", response.Token);
			global::UnityEngine.PlayerPrefs.SetString("Twitter Request Token Secret", response.TokenSecret);
			webViewForSocmed.SetActive(true);
			webViewForSocmed.SendMessage("SetCurrentSocmed", "twitter");
		}
		else
		{
			global::UnityEngine.Debug.Log("OnRequestTokenCallback - failed.");
			isSuccesSocmed = false;
		}
	}

	public virtual void GetTwitterAccessToken()
	{
		StartCoroutine(Twitter.API.GetAccessToken("YOUR_TWITTER_CONSUMER_KEY", "YOUR_TWITTER_CONSUMER_SECRET", global::UnityEngine.PlayerPrefs.GetString("Twitter Request Token"), global::UnityEngine.PlayerPrefs.GetString("Twitter Verifier"), new Twitter.AccessTokenCallback(OnSuccessGetAccessToken)));
	}

	public virtual void OnSuccessGetAccessToken(bool success, Twitter.AccessTokenResponse response)
	{
		if (success)
		{
			global::UnityEngine.Debug.Log(string.Concat("OnAccessTokenCallback - succeeded", "\n    UserId : ", response.UserId, "\n    ScreenName : ", response.ScreenName));
			global::UnityEngine.PlayerPrefs.SetString("Twitter User ID", response.UserId);
			global::UnityEngine.PlayerPrefs.SetString("Twitter ID", response.ScreenName);
			global::UnityEngine.PlayerPrefs.SetString("Twitter Access Token", response.Token);
			global::UnityEngine.PlayerPrefs.SetString("Twitter Access Token Secret", response.TokenSecret);
			StartCoroutine(PostIDAndTokenToServer("twitter", response.ScreenName, response.Token, response.TokenSecret, string.Empty));
		}
		else
		{
			global::UnityEngine.Debug.Log("OnAccessTokenCallback - failed.");
			isSuccesSocmed = false;
		}
	}

	public virtual void authenticateInstagram()
	{
		webViewForSocmed.SetActive(true);
		webViewForSocmed.SendMessage("SetCurrentSocmed", "instagram");
	}

	public virtual global::System.Collections.IEnumerator GetTokenAndID(string code)
	{
		var form = new global::UnityEngine.WWWForm();
		form.AddField("client_id", "YOUR_INSTAGRAM_CLIENT_ID");
		form.AddField("client_secret", "YOUR_INSTAGRAM_CLIENT_SECRET");
		form.AddField("grant_type", "authorization_code");
		form.AddField("redirect_uri", "uniwebview://move?direction");
		form.AddField("code", code);
		var tokenWww = new global::UnityEngine.WWW("https://api.instagram.com/oauth/access_token", form);
		yield return tokenWww;
		if (!string.IsNullOrEmpty(tokenWww.error))
		{
			global::UnityEngine.Debug.Log(tokenWww.text);
			global::UnityEngine.Debug.Log($"gagal dengan error: {tokenWww.error}");
			isSuccesSocmed = false;
			StartCoroutine(BasicFunctions.ShowErrorToast(tokenWww.error));
		}
		else
		{
			global::UnityEngine.Debug.Log("Sukses!");
			global::SimpleJSON.JSONNode instagram_json = global::SimpleJSON.JSON.Parse(tokenWww.text);
			global::UnityEngine.PlayerPrefs.SetString("Instagram ID", instagram_json["user"]["id"].Value);
			global::UnityEngine.PlayerPrefs.SetString("Instagram Username", instagram_json["user"]["username"].Value);
			global::UnityEngine.PlayerPrefs.SetString("Instagram Access Token", instagram_json["access_token"].Value);
			StartCoroutine(PostIDAndTokenToServer("instagram", instagram_json["user"]["id"], instagram_json["access_token"], string.Empty, instagram_json["user"]["username"].Value));
		}
	}

	public virtual void authenticateFacebook()
	{
		global::UnityEngine.GameObject.Find("All_Controller").SendMessage("loginWithFacebook");
	}

	public virtual void OnFacebookAccessTokenSucceed(string[] info)
	{
		if (!global::UnityEngine.PlayerPrefs.HasKey("Email") || string.Equals(global::UnityEngine.PlayerPrefs.GetString("Email"), string.Empty))
		{
			global::UnityEngine.PlayerPrefs.SetString("Email", info[0]);
		}
		global::UnityEngine.PlayerPrefs.SetString("FB Access Token", info[2]);
		global::UnityEngine.PlayerPrefs.SetString("FB User ID", info[3]);
		global::UnityEngine.PlayerPrefs.SetString("FB Username", info[1]);
		StartCoroutine(PostIDAndTokenToServer("facebook", info[3], info[2], string.Empty, info[1]));
	}

	public virtual global::System.Collections.IEnumerator PostIDAndTokenToServer(string socmed, string id, string accessToken, string tokenSecret, string username)
	{
		if (webViewForSocmed)
		{
			webViewForSocmed.SetActive(false);
		}
		global::UnityEngine.Debug.Log($"Post ID and Token To Server dengan id {id}");
		var form = new global::UnityEngine.WWWForm();
		if (string.Equals(socmed, "twitter"))
		{
			form.AddField("twitter_id", id);
			form.AddField("twitter_access_token", accessToken);
			form.AddField("twitter_token_secret", tokenSecret);
		}
		else
		{
			if (string.Equals(socmed, "instagram"))
			{
				form.AddField("instagram_id", id);
				form.AddField("instagram_access_token", accessToken);
				form.AddField("instagram_username", username);
			}
			else
			{
				if (string.Equals(socmed, "facebook"))
				{
					form.AddField("facebook_id", id);
					form.AddField("facebook_username", username);
					form.AddField("facebook_access_token", accessToken);
				}
			}
		}
		global::UnityEngine.Debug.Log($"Email: {(global::UnityEngine.PlayerPrefs.GetString("Email"))}");
		var header = form.headers;
		var rawData = form.data;
		header["Cookie"] = global::UnityEngine.PlayerPrefs.GetString("Cookie");
		header["Authorization"] = $"Basic {Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes($"{(global::UnityEngine.PlayerPrefs.GetString("Email"))}:{(global::UnityEngine.PlayerPrefs.GetString("Password"))}"))}";
		global::UnityEngine.WWW socmed_set_auth = null;
		if (string.Equals(socmed, "twitter"))
		{
			socmed_set_auth = new global::UnityEngine.WWW($"{SylelinPath.server}/user/set_twitter_auth", rawData, header);
		}
		else
		{
			if (string.Equals(socmed, "instagram"))
			{
				socmed_set_auth = new global::UnityEngine.WWW($"{SylelinPath.server}/user/set_instagram_auth", rawData, header);
			}
			else
			{
				if (string.Equals(socmed, "facebook"))
				{
					socmed_set_auth = new global::UnityEngine.WWW($"{SylelinPath.server}/user/set_facebook_auth", rawData, header);
				}
			}
		}
		yield return socmed_set_auth;
		if (!string.IsNullOrEmpty(socmed_set_auth.error))
		{
			global::UnityEngine.Debug.Log($"gagal dengan error: {socmed_set_auth.error}");
			isSuccesSocmed = false;
			StartCoroutine(BasicFunctions.ShowErrorToast(socmed_set_auth.error));
		}
		else
		{
			global::UnityEngine.Debug.Log($"Sukses! dengan pesan: {socmed_set_auth.text}");
			isSuccesSocmed = true;
			if (global::UnityEngine.GameObject.Find("Akun_Saya_Controller") != null)
			{
				if (string.Equals(socmed, "twitter"))
				{
					global::UnityEngine.GameObject.Find("Akun_Saya_Controller").SendMessage("closeShadowAndLoading");
					((global::UnityEngine.UI.Text)global::UnityEngine.GameObject.Find("Twitter_Text").GetComponent(typeof(global::UnityEngine.UI.Text))).text = id;
				}
				else
				{
					if (string.Equals(socmed, "instagram"))
					{
						global::UnityEngine.GameObject.Find("Akun_Saya_Controller").SendMessage("closeShadowAndLoading");
						((global::UnityEngine.UI.Text)global::UnityEngine.GameObject.Find("Instagram_Text").GetComponent(typeof(global::UnityEngine.UI.Text))).text = username;
					}
					else
					{
						if (string.Equals(socmed, "facebook"))
						{
							global::UnityEngine.GameObject.Find("Akun_Saya_Controller").SendMessage("hideShadowOnly");
							((global::UnityEngine.UI.Text)global::UnityEngine.GameObject.Find("Facebook_Text").GetComponent(typeof(global::UnityEngine.UI.Text))).text = username;
						}
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
