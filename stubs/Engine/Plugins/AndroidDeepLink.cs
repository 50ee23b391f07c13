// Plain stand-in for the Android deep-link plugin: the link the app was opened with comes from the DEEPLINK_URL setting.
using System.Linq;
using System.Net;
using UnityEngine;

public static class AndroidDeepLink
{
	public static string GetURL() => Settings.Get("DEEPLINK_URL", null);

	public static string GetValueInString(string key)
	{
		string url = GetURL() ?? "";
		int query = url.IndexOf('?');
		if (query < 0) return "";
		return url.Substring(query + 1).Split('#')[0].Split('&').Select(p => p.Split(new[] { '=' }, 2))
			.Where(p => p.Length == 2 && WebUtility.UrlDecode(p[0]) == key).Select(p => WebUtility.UrlDecode(p[1])).FirstOrDefault() ?? "";
	}
}
