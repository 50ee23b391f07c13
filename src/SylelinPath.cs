using System;

/// <summary>
/// Base addresses of the app's backend: <c>server</c> for the API (e.g. server + "/user/login") and
/// <c>image</c> for uploaded pictures (e.g. image + "/products/&lt;id&gt;/..."). Read once from the settings
/// BACKEND_SERVER and BACKEND_IMAGE; plain static fields, so static field initialisers can use them.
/// </summary>
public static class SylelinPath
{
	public static string server = Setting("BACKEND_SERVER", "http://127.0.0.1:5080");
	public static string image = Setting("BACKEND_IMAGE", server + "/images");

	private static string Setting(string name, string defaultValue)
	{
		string value = Environment.GetEnvironmentVariable(name);
		return string.IsNullOrEmpty(value) ? defaultValue : value;
	}
}
