// Backend replacement stand-in: local stand-ins of the social-network web APIs and the photo pulls (E48-E51).
using System.Security.Cryptography;
using System.Text.Json.Nodes;

namespace BackendReplacement;

public partial class Api
{
    static string NumericId() => RandomNumberGenerator.GetInt32(100000000, 999999999).ToString() + RandomNumberGenerator.GetInt32(100000, 999999).ToString();

    static string MediaId(string file) => Path.GetFileNameWithoutExtension(file);

    static JsonObject Media(Req r, string file) => new()
    {
        ["id"] = MediaId(file), ["url"] = $"{r.Base}/social/media/{file}", ["thumbnail"] = $"{r.Base}/social/media/{file}",
    };

    /// <summary>
    /// Every error here has code 190, while the Graph API uses the number from a "(#N)" message as
    /// the code, such as 100 for a missing album name.
    /// </summary>
    static IResult OAuthError(string message, int code = 400) =>
        Json(new JsonObject { ["error"] = new JsonObject { ["message"] = message, ["type"] = "OAuthException", ["code"] = 190 } }, code);

    string FbIdOfToken(string token) =>
        S.Social.FirstOrDefault(a => a.Network == "facebook" && a.Token == token)?.Id ?? S.Users.FirstOrDefault(u => u.FbToken == token && u.FbId != "")?.FbId;

    IEnumerable<FbAlbum> AlbumsOf(string fbId, string token) =>
        S.FbAlbums.Where(a => (fbId != null && fbId != "" && a.FbId == fbId) || (token != "" && a.Token == token));

    void MapSocial(WebApplication app)
    {
        app.MapGet("/social/media/{file}", (string file) =>
        {
            lock (S.Lock)
                return S.Images.TryGetValue("social/" + file, out var b) ? Results.Bytes(b, Png.ContentType(b)) : Results.NotFound();
        });

        Map(app, "/social/api.instagram.com/oauth/access_token", r =>
        {
            // Only the code is checked, and it stays valid after use; Instagram's endpoint also
            // required client id, secret, redirect URI and grant type, and accepted a code once.
            var code = r["code"].Trim();
            var acc = S.Social.FirstOrDefault(a => a.Network == "instagram" && a.Code == code);
            string id = acc?.Id, name = acc?.Username;
            if (id == null)
                return Json(new JsonObject { ["error_type"] = "OAuthException", ["code"] = 400, ["error_message"] = "Matching code was not found or was already used." }, 400);
            S.Say($"[social] instagram token for {name} ({id})");
            return Json(new JsonObject
            {
                ["access_token"] = "ig-token-" + id,
                ["user"] = new JsonObject { ["id"] = id, ["username"] = name },
            });
        });

        Map(app, "/social/graph.facebook.com/v2.2/me/albums", r =>
        {
            var token = r["access_token"];
            if (token == "") return OAuthError("An active access token must be used to query information about the current user.");
            var fbId = FbIdOfToken(token);
            if (r.Ctx.Request.Method == "GET")
                return Json(new JsonObject { ["data"] = Arr(AlbumsOf(fbId, token).Select(a => (JsonNode)new JsonObject { ["id"] = a.Id, ["name"] = a.Name })) });
            if (r["name"].Trim() == "") return OAuthError("(#100) Album name is required");
            var album = new FbAlbum { Id = NumericId(), Name = r["name"].Trim(), Message = r["message"], FbId = fbId, Token = token };
            S.FbAlbums.Add(album);
            S.Say($"[social] facebook album '{album.Name}' ({album.Id}) created: {album.Message}");
            return Json(new JsonObject { ["id"] = album.Id });
        });

        Map(app, "/social/graph.facebook.com/v2.2/{album}/photos", r =>
        {
            var token = r["access_token"];
            var id = r.Ctx.Request.RouteValues["album"]?.ToString();
            var album = AlbumsOf(FbIdOfToken(token), token).FirstOrDefault(a => a.Id == id);
            if (album == null) return OAuthError("(#120) Invalid album id");
            // Facebook also accepts a url parameter in place of an uploaded source file; this stub
            // requires the file.
            if (!r.Files.TryGetValue("source", out var src) || src.Length == 0) return OAuthError("(#324) Requires upload file");
            var photoId = NumericId();
            var file = $"fb-{photoId}.{Png.Ext(src)}";
            S.Images["social/" + file] = src;
            album.Photos.Add(file);
            S.Say($"[social] facebook photo {photoId} posted to album '{album.Name}': {r["message"]}");
            return Json(new JsonObject { ["id"] = photoId });
        });

        Map(app, "/social/upload.twitter.com/1.1/media/upload.json", r =>
        {
            var data = r.Files.GetValueOrDefault("media");
            if (data == null || data.Length == 0) return Json(new JsonObject { ["errors"] = new JsonArray(new JsonObject { ["code"] = 38, ["message"] = "media parameter is missing." }) }, 400);
            var id = NumericId();
            S.Say($"[social] twitter media {id} uploaded ({data.Length} bytes)");
            // Twitter also returns media_id as a number, with size and image details; this stub
            // returns only media_id_string.
            return Json(new JsonObject { ["media_id_string"] = id });
        });

        Map(app, "/social/api.twitter.com/1.1/statuses/update.json", r =>
        {
            var text = r["status"];
            if (text.Trim() == "") return Json(new JsonObject { ["errors"] = new JsonArray(new JsonObject { ["code"] = 170, ["message"] = "Missing required parameter: status." }) }, 400);
            var tweet = new Tweet { IdStr = NumericId(), Text = text, MediaIds = r["media_ids"] };
            S.Tweets.Add(tweet);
            S.Say($"[social] tweet {tweet.IdStr}: {text} (media {tweet.MediaIds})");
            // Twitter returns the whole tweet object, id_str and text included; this stub returns
            // only the numeric id.
            return Json(new JsonObject { ["id"] = long.Parse(tweet.IdStr) });
        });

        Map(app, "/pull/instagram", Need(r =>
        {
            var u = r.User;
            if (u.InstagramId == "") return Err("Hubungkan akun Instagram kamu terlebih dahulu", new JsonObject { ["parameters"] = "", ["medias"] = new JsonArray() });
            var acc = S.Social.FirstOrDefault(a => a.Network == "instagram" && (a.Id == u.InstagramId || string.Equals(a.Username, u.InstagramUsername, StringComparison.OrdinalIgnoreCase)));
            return Ok("OK", new JsonObject { ["parameters"] = "", ["medias"] = Arr((acc?.Media ?? new()).Select(f => (JsonNode)Media(r, f))) });
        }));

        Map(app, "/pull/facebook/album", Need(r =>
        {
            var u = r.User;
            if (u.FbId == "" && u.FbToken == "") return Err("Hubungkan akun Facebook kamu terlebih dahulu", new JsonObject { ["albums"] = new JsonArray() });
            return Ok("OK", new JsonObject
            {
                ["albums"] = Arr(AlbumsOf(u.FbId, u.FbToken).Where(a => a.Photos.Count > 0).Select(a => (JsonNode)new JsonObject
                {
                    ["id"] = a.Id, ["photo"] = $"{r.Base}/social/media/{a.Photos[0]}",
                })),
            });
        }));

        Map(app, "/pull/facebook", Need(r =>
        {
            var u = r.User;
            if (u.FbId == "" && u.FbToken == "") return Err("Hubungkan akun Facebook kamu terlebih dahulu", new JsonObject { ["parameters"] = "", ["medias"] = new JsonArray() });
            var album = AlbumsOf(u.FbId, u.FbToken).FirstOrDefault(a => a.Id == r["album_id"].Trim());
            if (album == null) return Err("Album tidak ditemukan", new JsonObject { ["parameters"] = "", ["medias"] = new JsonArray() });
            return Ok("OK", new JsonObject { ["parameters"] = "", ["medias"] = Arr(album.Photos.Select(f => (JsonNode)Media(r, f))) });
        }));

        Map(app, "/pull/twitter", Need(r =>
        {
            var u = r.User;
            if (u.TwitterId == "") return Err("Hubungkan akun Twitter kamu terlebih dahulu", new JsonObject { ["parameters"] = "", ["medias"] = new JsonArray() });
            var acc = S.Social.FirstOrDefault(a => a.Network == "twitter" && (string.Equals(a.Username, u.TwitterId.TrimStart('@'), StringComparison.OrdinalIgnoreCase) || a.Id == u.TwitterId));
            return Ok("OK", new JsonObject { ["parameters"] = "", ["medias"] = Arr((acc?.Media ?? new()).Select(f => (JsonNode)Media(r, f))) });
        }));
    }
}
