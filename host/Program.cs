// The host: does Unity's part. It creates the All_Controller object and loads Home, as Unity's first scene would,
// then reads one command a line from standard input and prints what the scripts log.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityStandIn;

public static class Host
{
	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (Console.IsInputRedirected) Console.WriteLine("> " + line);
			if (line.Trim() == "quit") break;
			try { Console.Write(Execute(line)); }
			catch (Exception e) { Console.WriteLine("! " + e.Message); }
		}
	}

	public static void Start()
	{
		Engine.Boot(FindTable());
		All_Controller.isAlreadyLoaded = false;
		DeepLink_Controller.redirectedURL = null;
		Engine.CreateObject("All_Controller", typeof(All_Controller), typeof(FacebookLogin), typeof(InstagramShare), typeof(PushRegistration));
		Engine.LoadLevel("Home");
		Engine.Settle();
	}

	static string FindTable()
	{
		string setting = Environment.GetEnvironmentVariable("SCENES_JSON");
		if (!string.IsNullOrEmpty(setting)) return setting;
		foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
			for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
				if (File.Exists(Path.Combine(dir.FullName, "scenes.json"))) return Path.Combine(dir.FullName, "scenes.json");
		throw new FileNotFoundException("scenes.json not found; set SCENES_JSON");
	}

	// One command: load SCENE [PARAMS] | type OBJECT TEXT | tap OBJECT METHOD [ARG] | key NAME | wait SECONDS | show [OBJECT] | prefs
	public static string Execute(string line)
	{
		string rest = line.Trim();
		string command = Next(ref rest);
		switch (command)
		{
			case "": return "";
			case "load":
				string scene = Next(ref rest);
				GameObject.Find("All_Controller").GetComponent<All_Controller>().PushScene(scene, rest);
				break;
			case "type":
				string field = Next(ref rest);
				Engine.Type(field, rest);
				break;
			case "tap":
				string target = Next(ref rest), method = Next(ref rest);
				Engine.Tap(target, method, rest.Length == 0 ? null : rest.StartsWith("\"") ? Next(ref rest) : rest);
				break;
			case "key": Engine.Key(Next(ref rest)); break;
			case "wait": Engine.Run(float.Parse(Next(ref rest), System.Globalization.CultureInfo.InvariantCulture)); return "";
			case "show": return Engine.Show(rest.Length == 0 ? null : Next(ref rest));
			case "prefs": return Engine.Prefs() + "\n";
			default: throw new ArgumentException("unknown command " + command + " (load, type, tap, key, wait, show, prefs, quit)");
		}
		Engine.Settle();
		return "";
	}

	// The next word of the line, or a "quoted phrase" for names with spaces.
	static string Next(ref string rest)
	{
		rest = rest.TrimStart();
		if (rest.Length == 0) return "";
		int end;
		string word;
		if (rest[0] == '"')
		{
			end = rest.IndexOf('"', 1);
			if (end < 0) end = rest.Length;
			word = rest.Substring(1, end - 1);
			end = Math.Min(rest.Length, end + 1);
		}
		else
		{
			end = rest.IndexOf(' ');
			if (end < 0) end = rest.Length;
			word = rest.Substring(0, end);
		}
		rest = rest.Substring(end).TrimStart();
		return word;
	}
}
