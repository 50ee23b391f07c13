// Stand-in for Unity's WWW and WWWForm: real HTTP requests with headers, url-encoded or multipart forms,
// upper-case response header names, and `error` set on a failed request or an HTTP status >= 400.
// Requests to the social-network hosts named by SOCIAL_HOSTS go to SOCIAL_BASE + "/social/<host><path>" on this machine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	/// <summary>
	/// There is no isDone or progress, which Unity's WWW provides; instead its getters wait until
	/// the request has ended.
	/// </summary>
	public sealed class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient(new HttpClientHandler { UseCookies = false }) { Timeout = TimeSpan.FromSeconds(60) };

		readonly Task task;
		byte[] body = new byte[0];
		string failure;
		Dictionary<string, string> headers = new Dictionary<string, string>();
		Texture2D loaded;

		public WWW(string url) : this(url, null, null) { }

		public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }

		public WWW(string url, byte[] postData, Hashtable headers)
		{
			var request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, Redirect(url));
			if (postData != null) request.Content = new ByteArrayContent(postData);
			if (headers != null)
				foreach (DictionaryEntry h in headers)
				{
					string key = h.Key.ToString(), value = h.Value?.ToString() ?? "";
					if (key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
					{
						if (request.Content != null) request.Content.Headers.TryAddWithoutValidation(key, value);
					}
					else request.Headers.TryAddWithoutValidation(key, value);
				}
			task = Send(request);
		}

		internal static string Redirect(string url)
		{
			var hosts = Settings.Get("SOCIAL_HOSTS", "graph.facebook.com,api.instagram.com,api.twitter.com,upload.twitter.com").Split(',');
			if (!Uri.TryCreate(url, UriKind.Absolute, out var uri) || !hosts.Contains(uri.Host)) return url;
			string target = Settings.Get("SOCIAL_BASE", Settings.Get("BACKEND_SERVER", "http://127.0.0.1:5080"));
			return target.TrimEnd('/') + "/social/" + uri.Host + uri.PathAndQuery;
		}

		async Task Send(HttpRequestMessage request)
		{
			try
			{
				using var response = await client.SendAsync(request).ConfigureAwait(false);
				body = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
				headers["STATUS"] = "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase;
				foreach (var h in response.Headers.Concat(response.Content.Headers))
					headers[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
				if ((int)response.StatusCode >= 400) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e)
			{
				failure = e.InnerException?.Message ?? e.Message;
			}
		}

		void Wait() => task.GetAwaiter().GetResult();

		public string error { get { Wait(); return failure; } }
		public string text { get { Wait(); return Encoding.UTF8.GetString(body); } }
		public Dictionary<string, string> responseHeaders { get { Wait(); return headers; } }

		public Texture2D texture
		{
			get
			{
				Wait();
				// The image is decoded once and the same Texture2D is returned on each read, where
				// Unity allocates a new texture on every read of texture.
				if (loaded == null)
				{
					loaded = new Texture2D(8, 8, TextureFormat.RGBA32, false);
					loaded.LoadImage(body);
				}
				return loaded;
			}
		}

		public void LoadImageIntoTexture(Texture2D tex)
		{
			Wait();
			tex.LoadImage(body);
		}

		public static string EscapeURL(string s) => WebUtility.UrlEncode(s);

		/// <summary>
		/// Does nothing, where Unity's Dispose also stops a running download and frees its
		/// resources.
		/// </summary>
		public void Dispose() { }
	}

	public sealed class WWWForm
	{
		readonly List<(string name, byte[] value, string file, string mime)> fields = new List<(string, byte[], string, string)>();
		readonly string boundary = "----UnityForm" + Guid.NewGuid().ToString("N");

		public void AddField(string fieldName, string value) => fields.Add((fieldName, Encoding.UTF8.GetBytes(value ?? ""), null, null));

		public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());

		public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType) =>
			fields.Add((fieldName, contents ?? new byte[0], fileName ?? fieldName + ".dat", mimeType ?? "application/octet-stream"));

		bool multipart => fields.Any(f => f.file != null);

		public Hashtable headers => new Hashtable
		{
			["Content-Type"] = multipart ? "multipart/form-data; boundary=\"" + boundary + "\"" : "application/x-www-form-urlencoded"
		};

		public byte[] data
		{
			get
			{
				if (!multipart)
					return Encoding.UTF8.GetBytes(string.Join("&", fields.Select(f => WWW.EscapeURL(f.name) + "=" + WWW.EscapeURL(Encoding.UTF8.GetString(f.value)))));
				var output = new MemoryStream();
				void Write(string s) { var b = Encoding.UTF8.GetBytes(s); output.Write(b, 0, b.Length); }
				foreach (var f in fields)
				{
					Write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + f.name + "\"");
					Write(f.file != null ? "; filename=\"" + f.file + "\"\r\nContent-Type: " + f.mime + "\r\n\r\n" : "\r\nContent-Type: text/plain; charset=\"utf-8\"\r\n\r\n");
					output.Write(f.value, 0, f.value.Length);
					Write("\r\n");
				}
				Write("--" + boundary + "--\r\n");
				return output.ToArray();
			}
		}
	}
}
