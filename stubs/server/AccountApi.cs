// Backend replacement stand-in: accounts, sessions, shop profile, social links and seller balance (E1-E15, E46, E47).
using System.Security.Cryptography;
using System.Text.Json.Nodes;

namespace BackendReplacement;

public partial class Api
{
    JsonObject UserJson(User u) => new()
    {
        ["_id"] = u.Id,
        ["email"] = u.Email,
        ["fullname"] = u.Fullname,
        ["password"] = u.Secret,
        ["others"] = new JsonObject
        {
            ["shop_name"] = u.ShopName,
            ["shipping_id"] = Strs(u.ShippingIds),
            ["email_verified"] = u.EmailVerified,
            ["isActiveSeller"] = u.IsActiveSeller,
            ["twitterID"] = u.TwitterId, ["twitterAccessToken"] = u.TwitterToken, ["twitterTokenSecret"] = u.TwitterSecret,
            ["instagramID"] = u.InstagramId, ["instagramUsername"] = u.InstagramUsername, ["instagramAccessToken"] = u.InstagramToken,
            ["fbAccessToken"] = u.FbToken, ["fbID"] = u.FbId, ["fbUsername"] = u.FbUsername,
        },
        ["profiles"] = new JsonObject
        {
            ["phone"] = u.Phone, ["region_id"] = u.RegionId, ["description"] = u.Description, ["pict"] = u.Pict,
        },
    };

    IResult LoggedIn(Req r, User u, string message)
    {
        u.LastLogin = DateTime.UtcNow;
        NewSession(r.Ctx, u);
        return Json(new JsonObject { ["status"] = "success", ["message"] = message, ["data"] = UserJson(u) });
    }

    static bool ValidEmail(string e) => e.Length > 3 && e.IndexOf('@') > 0 && e.LastIndexOf('.') > e.IndexOf('@') + 1 && !e.Contains(' ');

    List<string> ShippingIds(Req r) =>
        r["shipping"].Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).Where(id => S.CourierById(id) != null).Distinct().ToList();

    void MapAccount(WebApplication app)
    {
        Map(app, "/user/login", r =>
        {
            var u = S.UserByEmail(r["email"]);
            if (r["email"].Trim() == "" || r["password"] == "") { NewSession(r.Ctx, null); return Err("Email dan password harus diisi"); }
            if (u == null || Store.HashPassword(r["password"]) != u.PassHash) { NewSession(r.Ctx, null); return Err("Email atau password salah"); }
            return LoggedIn(r, u, "Login berhasil");
        });

        Map(app, "/user/login/facebook", r =>
        {
            string email = r["email"].Trim(), fbId = r["fb_id"].Trim(), token = r["fb_access_token"].Trim();
            if (email == "" || fbId == "" || token == "") { NewSession(r.Ctx, null); return Err("Data Facebook tidak lengkap"); }
            var u = S.Users.FirstOrDefault(x => x.FbId == fbId) ?? S.UserByEmail(email);
            if (u == null)
            {
                u = new User { Id = Store.NewId(), Email = email, Fullname = r["fullname"].Trim() is { Length: > 0 } n ? n : email, PassHash = Store.HashPassword(Store.Hex(16)), Secret = Store.Hex(16), EmailVerified = true };
                S.Users.Add(u);
                S.Say($"[user] registered via facebook {u.Email} ({u.Id})");
            }
            u.FbId = fbId; u.FbToken = token;
            if (u.FbUsername == "") u.FbUsername = r["fullname"];
            return LoggedIn(r, u, "Login berhasil");
        });

        Map(app, "/user/register", r =>
        {
            string email = r["email"].Trim(), pw = r["password"], name = r["fullname"].Trim();
            string problem = email == "" || pw == "" || name == "" ? "Semua data harus diisi"
                : pw != r["confirm-password"] ? "Password dan konfirmasi password tidak sama"
                : S.UserByEmail(email) != null ? "Email sudah terdaftar" : null;
            if (problem != null) { NewSession(r.Ctx, null); return Err(problem); }
            var u = new User { Id = Store.NewId(), Email = email, Fullname = name, PassHash = Store.HashPassword(pw), Secret = Store.Hex(16) };
            S.Users.Add(u);
            S.Say($"[user] registered {u.Email} ({u.Id})");
            return LoggedIn(r, u, "Registrasi berhasil");
        });

        Map(app, "/user/set_twitter_auth", Need(r =>
        {
            if (r["twitter_id"].Trim() == "") return Err("twitter_id kosong");
            var u = r.User;
            u.TwitterId = r["twitter_id"].Trim(); u.TwitterToken = r["twitter_access_token"]; u.TwitterSecret = r["twitter_token_secret"];
            return Ok("Akun Twitter terhubung");
        }));
        Map(app, "/user/set_instagram_auth", Need(r =>
        {
            if (r["instagram_id"].Trim() == "") return Err("instagram_id kosong");
            var u = r.User;
            u.InstagramId = r["instagram_id"].Trim(); u.InstagramToken = r["instagram_access_token"]; u.InstagramUsername = r["instagram_username"];
            return Ok("Akun Instagram terhubung");
        }));
        Map(app, "/user/set_facebook_auth", Need(r =>
        {
            if (r["facebook_id"].Trim() == "") return Err("facebook_id kosong");
            var u = r.User;
            u.FbId = r["facebook_id"].Trim(); u.FbToken = r["facebook_access_token"]; u.FbUsername = r["facebook_username"];
            return Ok("Akun Facebook terhubung");
        }));
        foreach (var (net, unlink) in new (string, Action<User>)[] { ("facebook", u => u.FbId = u.FbToken = u.FbUsername = ""),
            ("instagram", u => u.InstagramId = u.InstagramToken = u.InstagramUsername = ""), ("twitter", u => u.TwitterId = u.TwitterToken = u.TwitterSecret = "") })
            Map(app, $"/seller/{net}/logout", Need(r => { unlink(r.User); return Ok("Logout " + net + " berhasil"); }));

        Map(app, "/user/check_user_email_verification", Need(r =>
            Ok(r.User.EmailVerified ? "Email sudah terverifikasi" : "Email belum terverifikasi", new JsonObject { ["is_verified"] = r.User.EmailVerified })));

        Map(app, "/user/send_verify_email", Need(r =>
        {
            var u = r.User;
            if (u.EmailVerified) return Ok("Email kamu sudah terverifikasi");
            u.EmailToken = Store.Hex(16);
            S.Say($"[mail] to {u.Email} verify link: {r.Base}/user/verify_email?token={u.EmailToken}");
            return Ok($"Email verifikasi sudah dikirim ke {u.Email}");
        }));

        app.MapGet("/user/verify_email", (string token) =>
        {
            lock (S.Lock)
            {
                var u = string.IsNullOrEmpty(token) ? null : S.Users.FirstOrDefault(x => x.EmailToken == token);
                if (u == null) return Html("Link tidak valid", "Link verifikasi tidak dikenal atau sudah dipakai.");
                u.EmailVerified = true;
                u.EmailToken = "";
                S.Say($"[mail] {u.Email} verified");
                return Html("Email terverifikasi", $"Terima kasih, email {u.Email} sudah terverifikasi.");
            }
        });

        Map(app, "/user/send_verify_phone", Need(r =>
        {
            var phone = r["phone"].Trim();
            r.User.PhoneCode = RandomNumberGenerator.GetInt32(100000, 1000000).ToString();
            r.User.PhoneCodeFor = phone;
            S.Say($"[sms] to {phone} code {r.User.PhoneCode}");
            return Ok("Kode verifikasi terkirim");
        }));

        Map(app, "/seller/create_shop", Need(r =>
        {
            var u = r.User;
            string shop = r["shop_name"].Trim(), phone = r["phone"].Trim(), region = r["region"].Trim();
            var ships = ShippingIds(r);
            string problem = shop == "" ? "Nama toko harus diisi"
                : !S.Regions.ContainsKey(region) ? "Pilih lokasi toko"
                : ships.Count == 0 ? "Pilih minimal satu kurir"
                : phone == "" ? "Nomor HP harus diisi"
                : u.PhoneCode == "" || u.PhoneCodeFor != phone || u.PhoneCode != r["verification_code"].Trim() ? "Kode verifikasi salah" : null;
            if (problem != null) return Err(problem);
            u.ShopName = shop; u.Phone = phone; u.RegionId = region; u.ShippingIds = ships;
            u.PhoneCode = ""; u.IsActiveSeller = true;
            S.Say($"[shop] {u.Email} opened shop '{shop}'");
            return Ok("Toko berhasil dibuat");
        }));

        Map(app, "/seller/edit_profile", Need(r =>
        {
            var u = r.User;
            if (r.F.ContainsKey("region") && r["region"] != "" && !S.Regions.ContainsKey(r["region"])) return Err("Lokasi tidak dikenal");
            var shop = r["shop_name"].Trim();
            if (r.F.ContainsKey("fullname") && r["fullname"].Trim() != "") u.Fullname = r["fullname"].Trim();
            if (r.F.ContainsKey("phone")) u.Phone = r["phone"].Trim();
            if (r["region"] != "") u.RegionId = r["region"];
            if (r.F.ContainsKey("shop_name")) u.ShopName = shop;
            if (r.F.ContainsKey("description")) u.Description = r["description"];
            if (r.F.ContainsKey("shipping"))
                u.ShippingIds = ShippingIds(r);
            if (r.Files.TryGetValue("image_profpict", out var img) && img.Length > 0)
                u.Pict = SaveImage("users/" + u.Id, img);
            return Ok("Penyimpanan data sukses", new JsonObject { ["pict"] = u.Pict });
        }));

        Map(app, "/seller/deactivate_account", Need(r => { r.User.IsActiveSeller = false; return Ok("Deaktivasi akun sukses"); }));
        Map(app, "/seller/activate_account", Need(r =>
        {
            if (r.User.ShopName == "") return Refused("Buka toko terlebih dahulu");
            r.User.IsActiveSeller = true;
            return Ok("Aktivasi akun sukses");
        }));

        Map(app, "/device_id/new", Need(r =>
        {
            var id = r["device_id"].Trim();
            if (id == "") return Err("device_id kosong");
            if (!r.User.Devices.Contains(id)) r.User.Devices.Add(id);
            return Ok("Device terdaftar");
        }));

        Map(app, "/seller/alleno/balance", Need(r =>
            Ok("OK", new JsonObject { ["balance"] = "Rp " + Fmt.Money(r.User.Balance) })));

        Map(app, "/seller/alleno/withdraw", Need(r =>
        {
            var u = r.User;
            long amount = long.TryParse(r["amount"].Trim(), out var a) ? a : 0;
            string problem = r["bank"].Trim() == "" || r["account_number"].Trim() == "" || r["name"].Trim() == "" ? "Data rekening harus lengkap"
                : Store.HashPassword(r["password"]) != u.PassHash ? "Password salah"
                : amount > u.Balance ? "Saldo tidak cukup" : null;
            if (problem != null) return Err(problem);
            u.Balance -= amount;
            S.Say($"[withdraw] {u.Email} Rp {Fmt.Money(amount)} to {r["bank"]} {r["account_number"]}");
            return Ok($"Penarikan Rp {Fmt.Money(amount)} sedang diproses");
        }));
    }
}

public static class JsonExt
{
    public static JsonObject Merge(this JsonObject o, string key, JsonNode value) { o[key] = value; return o; }
}
