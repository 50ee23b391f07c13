// Test harness: one backend replacement on a free port for the run, and a fresh app (empty PlayerPrefs, the host's
// start: All_Controller + Home) for each test, driven with the host's own commands.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using UnityStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class App
{
	/// <summary>
	/// Serializes Start, so that the first call alone picks the port and starts the backend.
	/// </summary>
	static readonly object gate = new object();
	static string server;

	public static string Server => server;

	public static void Start()
	{
		lock (gate)
		{
			if (server == null)
			{
				// Port 0 asks the OS for a free loopback port; the listener is stopped at once so
				// the backend can bind that port.
				var listener = new TcpListener(IPAddress.Loopback, 0);
				listener.Start();
				int port = ((IPEndPoint)listener.LocalEndpoint).Port;
				listener.Stop();
				server = "http://127.0.0.1:" + port;
				// The data and cache folders are named after the port, so runs on different ports
				// keep apart.
				string home = Path.Combine(Path.GetTempPath(), "app-tests-" + port);
				Environment.SetEnvironmentVariable("BACKEND_SERVER", server);
				Environment.SetEnvironmentVariable("BACKEND_IMAGE", server + "/images");
				Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(home, "data"));
				Environment.SetEnvironmentVariable("UNITY_TEMPORARY_CACHE_PATH", Path.Combine(home, "cache"));
				Engine.Output = null;
				BackendReplacement.BackendServer.Start(server);
			}
			// Runs on every Start: only files directly in each folder are deleted, so a test
			// starts without files an earlier test wrote.
			foreach (var dir in new[] { UnityEngine.Application.persistentDataPath, UnityEngine.Application.temporaryCachePath })
				foreach (var file in Directory.GetFiles(dir)) File.Delete(file);
			Host.Start();
		}
	}

	public static void Do(params string[] commands)
	{
		foreach (var command in commands) Host.Execute(command);
	}

	/// <summary>
	/// The password is the one NewUser hashes, so LogIn works with a NewUser's Email.
	/// </summary>
	public static void LogIn(string email) => Do("load Login", "type username " + email, "type password rahasia123", "tap Login_Controller OnLoginClicked");

	// A fresh user in the store, so that the shared seed data stays as it is.
	public static BackendReplacement.User NewUser(string name)
	{
		// A Guid in "N" form is 32 hex digits without hyphens, so each email is unique.
		var u = new BackendReplacement.User { Id = BackendReplacement.Store.NewId(), Email = Guid.NewGuid().ToString("N") + "@example.test", Fullname = name,
			PassHash = BackendReplacement.Store.HashPassword("rahasia123"), Secret = BackendReplacement.Store.Hex(16), EmailVerified = true };
		lock (BackendReplacement.BackendServer.Store.Lock) BackendReplacement.BackendServer.Store.Users.Add(u);
		return u;
	}

	public static void WithSetting(string name, string value, Action run)
	{
		Environment.SetEnvironmentVariable(name, value);
		// The finally removes the variable even if run throws; an earlier value is not put back.
		try { run(); } finally { Environment.SetEnvironmentVariable(name, null); }
	}

	public static string Screen => Engine.Show();

	/// <summary>
	/// Passes when the text appears anywhere in the whole-screen dump, such as part of one "path =
	/// text" line.
	/// </summary>
	public static void Shows(string text) => Assert.Contains(text, Engine.Show());
}
