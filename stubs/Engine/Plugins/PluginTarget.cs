// Where the plugin stand-ins deliver their answers: the app's component that a native plugin's UnitySendMessage
// would reach, found by the object it sits on.
using System;

internal static class PluginTarget
{
	internal static UnityEngine.MonoBehaviour ActiveComponent(string className, Func<UnityEngine.MonoBehaviour, bool> match = null)
	{
		foreach (var go in UnityEngine.Runtime.Active())
			foreach (var c in go.components)
				if (c is UnityEngine.MonoBehaviour b && c.GetType().Name == className && (match == null || match(b))) return b;
		return null;
	}
}
