// Backend replacement stand-in: starts the in-memory server, reads requests, resolves the caller, serves images.
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace BackendReplacement;

public static class BackendServer
{
    public static Store Store { get; private set; }
    public static string DefaultUrl => Environment.GetEnvironmentVariable("BACKEND_SERVER") is { Length: > 0 } s ? s.TrimEnd('/') : "http://127.0.0.1:5080";

    public static WebApplication Start(string url = null)
    {
        url ??= DefaultUrl;
        var store = new Store();
        var seed = Path.Combine(AppContext.BaseDirectory, "seed.json");
        store.Seed(seed);
        var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
        builder.Logging.ClearProviders();
        builder.WebHost.UseUrls(url);
        var app = builder.Build();
        new Api(store).Map(app);
        app.Start();
        Store = store;
        store.Say($"[server] listening on {url}");
        return app;
    }
}

public class Req
{
    public HttpContext Ctx;
    public Dictionary<string, string> F = new();
    public Dictionary<string, byte[]> Files = new();
    public User User;
    public string Base;
    public string this[string k] => F.TryGetValue(k, out var v) ? v ?? "" : "";
    public string ImageBase => Environment.GetEnvironmentVariable("BACKEND_IMAGE") is { Length: > 0 } s ? s.TrimEnd('/') : Base + "/images";
}

public partial class Api
{
    readonly Store S;
    public Api(Store s) { S = s; }

    static readonly JsonSerializerOptions Opts = new() { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    public static IResult Json(JsonNode n, int code = 200) => Results.Content(n.ToJsonString(Opts), "application/json; charset=utf-8", Encoding.UTF8, code);
    public static IResult Ok(string message = "OK", JsonNode data = null) => Json(new JsonObject { ["status"] = "success", ["message"] = message, ["data"] = data ?? new JsonObject() });
    public static IResult Err(string message, JsonNode data = null) => Json(new JsonObject { ["status"] = "error", ["message"] = message, ["data"] = data ?? new JsonObject() });
    // A refusal where the app reads only the HTTP error (shop activation, product add, edit, delete, activate, deactivate).
    public static IResult Refused(string message) => Json(new JsonObject { ["status"] = 400, ["message"] = message }, 400);
    public static IResult Html(string title, string body) =>
        Results.Content($"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>{title}</title></head><body><h1>{title}</h1><p>{body}</p></body></html>", "text/html; charset=utf-8");
    public static JsonArray Arr(IEnumerable<JsonNode> items) => new(items.ToArray());
    public static JsonArray Strs(IEnumerable<string> items) => new(items.Select(x => (JsonNode)x).ToArray());

    RequestDelegate H(Func<Req, IResult> fn) => async ctx =>
    {
        var r = new Req { Ctx = ctx, Base = $"{ctx.Request.Scheme}://{ctx.Request.Host}" };
        foreach (var q in ctx.Request.Query) r.F[q.Key] = q.Value.ToString();
        if (ctx.Request.HasFormContentType)
        {
            try
            {
                var form = await ctx.Request.ReadFormAsync();
                foreach (var f in form) r.F[f.Key] = f.Value.ToString();
                foreach (var file in form.Files)
                {
                    using var ms = new MemoryStream();
                    await file.CopyToAsync(ms);
                    r.Files[file.Name] = ms.ToArray();
                }
            }
            catch (Exception e) when (e is InvalidDataException or IOException) { }
        }
        IResult res;
        lock (S.Lock)
        {
            r.User = Caller(ctx);
            try { res = fn(r); }
            catch (Exception e) { S.Say($"[error] {ctx.Request.Path}: {e}"); res = Json(new JsonObject { ["status"] = 500, ["message"] = "Terjadi kesalahan di server" }, 500); }
        }
        await res.ExecuteAsync(ctx);
    };

    void Map(WebApplication app, string path, Func<Req, IResult> fn) => app.MapMethods(path, new[] { "GET", "POST" }, H(fn));

    Func<Req, IResult> Need(Func<Req, IResult> fn) => r => r.User == null
        ? Json(new JsonObject { ["status"] = 401, ["message"] = "Silakan login terlebih dahulu" }, 401)
        : fn(r);

    User Caller(HttpContext ctx)
    {
        foreach (var part in ctx.Request.Headers.Cookie.ToString().Split(';'))
        {
            var kv = part.Trim().Split('=', 2);
            if (kv.Length == 2 && kv[0] == "sid" && S.Sessions.TryGetValue(kv[1], out var uid) && S.UserById(uid) is User u) return u;
        }
        var auth = ctx.Request.Headers.Authorization.ToString();
        if (!auth.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase)) return null;
        string pair;
        try { pair = Encoding.UTF8.GetString(Convert.FromBase64String(auth[6..].Trim())); } catch (FormatException) { return null; }
        int i = pair.LastIndexOf(':');
        if (i <= 0) return null;
        var user = S.UserByEmail(pair[..i]);
        return user != null && user.Secret == pair[(i + 1)..] ? user : null;
    }

    string NewSession(HttpContext ctx, User u)
    {
        var sid = Store.Hex(20);
        if (u != null) S.Sessions[sid] = u.Id;
        ctx.Response.Headers.Append("Set-Cookie", $"sid={sid}; Path=/; HttpOnly");
        return sid;
    }

    public void Map(WebApplication app)
    {
        MapAccount(app);
        MapCatalog(app);
        MapOrders(app);
        MapSocial(app);
        app.MapGet("/images/{**path}", (string path) =>
        {
            byte[] b;
            lock (S.Lock) b = Image(path ?? "");
            return b == null ? Results.NotFound() : Results.Bytes(b, Png.ContentType(b));
        });
    }

    byte[] Image(string path)
    {
        var seg = path.Split('/', StringSplitOptions.RemoveEmptyEntries).Where(s => s != "thumbnails").ToList();
        if (seg.Count == 2 && seg[0] != "users" && seg[0] != "products") seg.Insert(0, "users");
        if (seg.Count != 3) return null;
        var key = string.Join('/', seg);
        if (S.Images.TryGetValue(key, out var b)) return b;
        if (seg[0] == "users" && seg[2] == "default.png" && S.UserById(seg[1]) != null)
            return S.Images[key] = Png.Make(110, 110, "avatar" + seg[1]);
        return null;
    }

    string SaveImage(string folder, byte[] data)
    {
        var name = $"{Store.Hex(6)}.{Png.Ext(data)}";
        S.Images[$"{folder}/{name}"] = data;
        return name;
    }
}
