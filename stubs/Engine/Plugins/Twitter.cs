// Plain stand-in for the Twitter plugin: sign-in answers with the identity given by settings
// (TWITTER_SCREEN_NAME, TWITTER_USER_ID); posting goes through WWW to the Twitter stand-in on this machine.
using System.Collections;
using UnityEngine;

namespace Twitter
{
	public class RequestTokenResponse
	{
		public string Token;
		public string TokenSecret;
	}

	public class AccessTokenResponse
	{
		public string Token;
		public string TokenSecret;
		public string UserId;
		public string ScreenName;
	}

	public delegate void RequestTokenCallback(bool success, RequestTokenResponse response);
	public delegate void AccessTokenCallback(bool success, AccessTokenResponse response);
	public delegate void PostTweetCallback(bool success);
	public delegate void PostTweetWithMediaCallback(bool success, string response);

	public static class API
	{
		static string UserId => Settings.Get("TWITTER_USER_ID", "200000000000001");
		static string ScreenName => Settings.Get("TWITTER_SCREEN_NAME", "toko_tw");

		public static IEnumerator GetRequestToken(string consumerKey, string consumerSecret, RequestTokenCallback callback)
		{
			// Answers after one frame with a token built from the configured user id, ignoring the
			// consumer key and secret and sending no request, unlike the real plugin, which asks
			// Twitter for the token.
			yield return null;
			callback(true, new RequestTokenResponse { Token = "request-" + UserId, TokenSecret = "request-secret-" + UserId });
		}

		public static IEnumerator GetAccessToken(string consumerKey, string consumerSecret, string requestToken, string verifier, AccessTokenCallback callback)
		{
			yield return null;
			bool granted = requestToken == "request-" + UserId && !string.IsNullOrEmpty(verifier);
			callback(granted, granted ? new AccessTokenResponse { Token = "access-" + UserId + "-" + verifier, TokenSecret = "secret-" + UserId, UserId = UserId, ScreenName = ScreenName } : null);
		}

		static Hashtable Authorized(WWWForm form, AccessTokenResponse user)
		{
			Hashtable headers = form.headers;
			headers["Authorization"] = "OAuth oauth_token=\"" + user.Token + "\", screen_name=\"" + user.ScreenName + "\"";
			return headers;
		}

		public static IEnumerator PostTweetWithMedia(Texture2D image, string consumerKey, string consumerSecret, AccessTokenResponse user, PostTweetWithMediaCallback callback)
		{
			var form = new WWWForm();
			form.AddBinaryData("media", image.EncodeToPNG(), "media.png", "image/png");
			var www = new WWW("https://upload.twitter.com/1.1/media/upload.json", form.data, Authorized(form, user));
			yield return www;
			callback(string.IsNullOrEmpty(www.error), www.text);
		}

		public static IEnumerator PostTweetWithImage(string text, string mediaId, string consumerKey, string consumerSecret, AccessTokenResponse user, PostTweetCallback callback)
		{
			var form = new WWWForm();
			form.AddField("status", text);
			form.AddField("media_ids", mediaId);
			var www = new WWW("https://api.twitter.com/1.1/statuses/update.json", form.data, Authorized(form, user));
			yield return www;
			callback(string.IsNullOrEmpty(www.error));
		}
	}
}
