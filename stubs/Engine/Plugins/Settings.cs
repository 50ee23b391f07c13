// Settings of the plugin stand-ins: environment variables with defaults that match the backend replacement's seed.
using System;

internal static class PluginSettings
{
	internal static string Get(string name, string fallback)
	{
		string value = Environment.GetEnvironmentVariable(name);
		return string.IsNullOrEmpty(value) ? fallback : value;
	}

	// The app's component of the given class name on an active object, found the way a native plugin's
	// UnitySendMessage target would be: by the object it sits on.
	internal static UnityEngine.MonoBehaviour ActiveComponent(string className, Func<UnityEngine.MonoBehaviour, bool> match = null)
	{
		foreach (var go in UnityEngine.Runtime.Active())
			foreach (var c in go.components)
				if (c is UnityEngine.MonoBehaviour b && c.GetType().Name == className && (match == null || match(b))) return b;
		return null;
	}
}
