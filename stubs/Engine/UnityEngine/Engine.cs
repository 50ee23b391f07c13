// The host side of the engine stand-in: what Unity's player and a user's fingers do. The host program and the
// tests drive the app through it: load the scene table, create objects, run frames, tap, type, press keys, show.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace UnityStandIn
{
	public static class Engine
	{
		public static IList<string> Log => Runtime.log;
		public static Action<string> Output { get => Runtime.output; set => Runtime.output = value; }

		public static void Boot(string scenesJsonPath) => Runtime.Boot(scenesJsonPath);

		// An object of the player's own (as Unity's first scene or a plugin would hold), with Unity's serialized defaults.
		public static GameObject CreateObject(string name, params Type[] components)
		{
			var go = new GameObject(name);
			foreach (var type in components) Runtime.Defaults(go.AddComponent(type), false);
			return go;
		}

		public static void LoadLevel(string name)
		{
			Application.LoadLevel(name);
			Frame();
		}

		static void Frame() => Runtime.Frame();

		public static void Run(float seconds)
		{
			for (float t = 0; t < seconds - 1e-4f; t += Runtime.FrameTime) Frame();
		}

		// Runs frames until no level is pending and no coroutine waits on a request, two frames in a row.
		public static void Settle()
		{
			for (int i = 0, idle = 0; i < 1000 && idle < 2; i++)
			{
				Frame();
				idle = Runtime.Busy ? 0 : idle + 1;
			}
		}

		// An active object by name or path ("Login_Controller", "Login/Login_Controller"); nothing is created.
		public static GameObject Find(string path) => Runtime.FindObject(path, false);

		public static string TextOf(string path) => Find(path) is GameObject go ? TextIn(go) : null;

		// What an object shows: its input field's text, else its Text's.
		static string TextIn(GameObject go) => go.components.OfType<InputField>().FirstOrDefault()?.text ?? go.components.OfType<Text>().FirstOrDefault()?.text;

		// What a button's onClick does: call the named public method on the object's components.
		public static object Tap(string path, string method, string argument = null)
		{
			var go = Find(path) ?? throw new ArgumentException("no active object " + path);
			foreach (var component in go.components.OfType<MonoBehaviour>().ToList())
			{
				var info = component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
					.FirstOrDefault(m => m.Name == method && m.GetParameters().Length == (argument == null ? 0 : 1));
				if (info == null) continue;
				object result = null;
				try
				{
					object[] args = argument == null ? null : new[] { Argument(argument, info.GetParameters()[0].ParameterType) };
					result = info.Invoke(component, args);
				}
				catch (Exception e) { Runtime.Report(e); }
				Frame();
				return result;
			}
			throw new ArgumentException(path + " has no public method " + method + (argument == null ? "()" : "(arg)"));
		}

		static object Argument(string text, Type type)
		{
			if (type == typeof(string)) return text;
			if (type == typeof(GameObject)) return Find(text);
			if (typeof(Component).IsAssignableFrom(type)) return Find(text)?.GetComponent(type);
			return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		}

		public static void Type(string path, string text)
		{
			var go = Find(path) ?? throw new ArgumentException("no active object " + path);
			go.GetComponent<InputField>().text = text;
			Frame();
		}

		public static void Key(string name)
		{
			Input.keyDown = name;
			Frame();
		}

		// The active objects under path (or everywhere) that show a text, one "path = text" a line.
		public static string Show(string path = null)
		{
			var start = path == null ? Runtime.roots.Where(r => r.activeInHierarchy).ToList() : new List<GameObject> { Find(path) ?? throw new ArgumentException("no active object " + path) };
			var result = new StringBuilder();
			if (path == null) result.AppendLine("scene: " + Application.loadedLevelName + "; roots: " + string.Join(", ", Runtime.roots.Select(r => r.name + (r.activeSelf ? "" : " (hidden)"))));
			foreach (var go in start.SelectMany(r => r.transform.Descendants(false)))
			{
				string text = TextIn(go);
				if (!string.IsNullOrEmpty(text)) result.AppendLine(PathOf(go) + " = " + text.Replace("\n", "\\n"));
			}
			return result.ToString();
		}

		static string PathOf(GameObject go) => go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;

		public static string Prefs() => string.Join("\n", PlayerPrefs.All.OrderBy(p => p.Key).Select(p => p.Key + " = " + p.Value));
	}
}
