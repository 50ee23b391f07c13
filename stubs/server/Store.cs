// Backend replacement stand-in: the in-memory records of the app's server and its seed loader.
using System.Globalization;
using System.Security.Cryptography;
using System.Text.Json.Nodes;

namespace BackendReplacement;

public class User
{
    public string Id, Email, PassHash, Secret, Fullname, Phone = "", RegionId = "", Description = "", Pict = "default.png";
    public string ShopName = "", EmailToken = "", PhoneCode = "", PhoneCodeFor = "";
    public List<string> ShippingIds = new();
    public bool IsActiveSeller, EmailVerified;
    public string TwitterId = "", TwitterToken = "", TwitterSecret = "", InstagramId = "", InstagramUsername = "", InstagramToken = "";
    public string FbId = "", FbUsername = "", FbToken = "";
    public DateTime Registered = DateTime.UtcNow, LastLogin = DateTime.UtcNow;
    public long Kleocoin, Balance;
    public string ShipPhone = "", ShipAddress = "", ShipPostal = "";
    public List<string> Devices = new();
}

public class Variant { public string Size = "", Color = "", Fragrance = "", Flavour = "", Type = ""; public int Qty; }

public class Product
{
    public string Id, SellerId, CategoryId, Name, Condition = "Baru", Description = "", ReturnPolicy = "";
    public long Price;
    public int Weight = 500, PoDays, Stock, DiscountType = -1, DiscountNominal;
    public bool IsPo, IsReturnable, IsActive = true, Deleted, FromSocmed;
    public List<Variant> Variants = new();
    public List<string> Picts = new();
    public HashSet<string> Loves = new();
    public DateTime Created = DateTime.UtcNow;
    public bool FreeShip => DiscountType == 1;
    public long UnitDiscount => DiscountType == 0 ? Price * DiscountNominal / 100 : 0;
    public int TotalStock => Variants.Count > 0 ? Variants.Sum(v => v.Qty) : Stock;
}

public class Discussion { public string Id, ProductId, UserId, Message; public DateTime Time = DateTime.UtcNow; }
public class Review { public string Id, ProductId, SellerId, UserId, LineId, Message; public int Rating; public DateTime Time = DateTime.UtcNow; }
public class Report { public string Id, ProductId, UserId, Name, Email, Content; public DateTime Time = DateTime.UtcNow; }
public class Message { public string Id, RecipientId, Category, SenderId, ProductId = "", Content; public DateTime Time = DateTime.UtcNow; public bool IsRead; }

public class Tx
{
    public string Id, UserId, ShoppingId, State = "cart", RegionId = "";
    public long VoucherDiscount, Total;
    public string PayMethod = "", PayAddress = "", PayPostal = "", PayEmail = "", PayPhone = "";
    public string TargetBank = "", SourceBank = "", ConfName = "", Nominal = "";
    public DateTime Created = DateTime.UtcNow;
    public DateTime? OrderTime, PaidTime, ConfirmTime;
}

public class Line
{
    public string Id, TxId, ProductId, SellerId, ShippingId = "", Note = "", Resi = "", RejectReason = "";
    public Variant Feature = new();
    public int Qty, Weight, Progress;
    public long Price, Discount, Rate1kg;
    public bool FreeShip, UnreadBuyer, UnreadSeller;
    public DateTime Updated = DateTime.UtcNow;
}

public class Courier { public string Id, Name; public int Base, PerZone, DaysMin, DaysMax; }
public class Region { public string Id, Name; public int ProvinceIndex; public string ProvinceId; }
public class Category { public string Id, Name, ParentId; public List<Category> Children = new(); }
public class Voucher { public string Serial, Type; public long Value, Max; }
public class Promo { public string Name; public int DiscountType = -1; public List<string> ProductIds = new(); }
public class SocialAccount
{
    public string Network, Id, Username, Email = "", Token = "", Secret = "", Code = "";
    public List<string> Media = new();
}
public class FbAlbum { public string Id, Name, Message = "", FbId, Token; public List<string> Photos = new(); }
public class Tweet { public string IdStr, Text, MediaIds; }

public class Store
{
    public readonly object Lock = new();
    public List<User> Users = new();
    public Dictionary<string, string> Sessions = new();
    public List<Product> Products = new();
    public List<Discussion> Discussions = new();
    public List<Review> Reviews = new();
    public List<Report> Reports = new();
    public List<Message> Inbox = new();
    public List<Tx> Txs = new();
    public List<Line> Lines = new();
    public List<Courier> Couriers = new();
    public List<(string Id, string Name, List<Region> Regions)> Provinces = new();
    public Dictionary<string, Region> Regions = new();
    public Dictionary<string, Category> Categories = new();
    public string RootCategory;
    public List<Voucher> Vouchers = new();
    public List<Promo> Promos = new();
    public List<SocialAccount> Social = new();
    public List<FbAlbum> FbAlbums = new();
    public List<Tweet> Tweets = new();
    public Dictionary<string, byte[]> Images = new();
    public List<string> Log = new();

    public static string NewId() => ((int)DateTimeOffset.UtcNow.ToUnixTimeSeconds()).ToString("x8") + Convert.ToHexString(RandomNumberGenerator.GetBytes(8)).ToLowerInvariant();
    public static string Hex(int bytes) => Convert.ToHexString(RandomNumberGenerator.GetBytes(bytes)).ToLowerInvariant();

    public static string HashPassword(string pw) => Convert.ToHexString(SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(pw ?? "")));

    public void Say(string line) { Console.WriteLine(line); lock (Log) Log.Add(line); }

    public User UserById(string id) => Users.FirstOrDefault(u => u.Id == id);
    public User UserByEmail(string email) => Users.FirstOrDefault(u => string.Equals(u.Email, email?.Trim(), StringComparison.OrdinalIgnoreCase));
    public Product ProductById(string id) => Products.FirstOrDefault(p => p.Id == id && !p.Deleted);
    public Tx TxById(string id) => Txs.FirstOrDefault(t => t.Id == id);
    public Line LineById(string id) => Lines.FirstOrDefault(l => l.Id == id);
    public Courier CourierById(string id) => Couriers.FirstOrDefault(c => c.Id == id);
    public IEnumerable<Line> LinesOf(Tx t) => Lines.Where(l => l.TxId == t.Id);

    public bool Visible(Product p)
    {
        var s = UserById(p.SellerId);
        return p.IsActive && !p.Deleted && s != null && s.IsActiveSeller;
    }

    public HashSet<string> Subtree(string catId)
    {
        var set = new HashSet<string>();
        void Walk(Category c) { set.Add(c.Id); foreach (var k in c.Children) Walk(k); }
        if (Categories.TryGetValue(catId ?? "", out var cat)) Walk(cat);
        return set;
    }

    public List<Category> Breadcrumbs(string catId)
    {
        var list = new List<Category>();
        for (var c = Categories.GetValueOrDefault(catId ?? ""); c != null; c = Categories.GetValueOrDefault(c.ParentId ?? ""))
            list.Insert(0, c);
        return list;
    }

    public long Rate(string courierId, string fromRegion, string toRegion)
    {
        var c = CourierById(courierId) ?? Couriers[0];
        var a = Regions.GetValueOrDefault(fromRegion ?? "");
        var b = Regions.GetValueOrDefault(toRegion ?? "");
        int zone = a == null || b == null ? 3 : a.Id == b.Id ? 0 : a.ProvinceId == b.ProvinceId ? 1 : 2 + Math.Abs(a.ProvinceIndex - b.ProvinceIndex);
        return c.Base + c.PerZone * zone;
    }

    public void Notify(string recipient, string category, string sender, string productId, string content)
    {
        if (recipient == null) return;
        Inbox.Add(new Message { Id = NewId(), RecipientId = recipient, Category = category, SenderId = sender, ProductId = productId ?? "", Content = content });
    }

    public void TakeStock(Line l, int sign)
    {
        var p = Products.FirstOrDefault(x => x.Id == l.ProductId);
        if (p == null) return;
        var v = MatchVariant(p, l.Feature);
        if (v != null) v.Qty = Math.Max(0, v.Qty - sign * l.Qty); else p.Stock = Math.Max(0, p.Stock - sign * l.Qty);
    }

    public static Variant MatchVariant(Product p, Variant f)
    {
        if (p.Variants.Count == 0) return null;
        return p.Variants.FirstOrDefault(v => v.Size == (f.Size ?? "") && v.Color == (f.Color ?? "") && v.Type == (f.Type ?? ""))
            ?? p.Variants.FirstOrDefault(v => v.Size == (f.Size ?? "")) ?? p.Variants[0];
    }

    public int Available(Product p, Variant f) => p.Variants.Count == 0 ? p.Stock : MatchVariant(p, f).Qty;

    // A seller with a free-shipping line ships free, as the cart shows it ("Free Shipping" for the seller).
    public long SellerShipping(IEnumerable<Line> lines) => lines.GroupBy(l => l.SellerId).Where(g => !g.Any(l => l.FreeShip))
        .Sum(g => g.First().Rate1kg * (long)Math.Ceiling(g.Sum(l => l.Qty * l.Weight) / 1000.0));

    public long Subtotal(IEnumerable<Line> lines) => lines.Sum(l => (l.Price - l.Discount) * l.Qty);

    public void MarkPaid(Tx t, bool quiet = false)
    {
        if (t.State == "paid") return;
        t.State = "paid";
        t.PaidTime = DateTime.UtcNow;
        foreach (var g in LinesOf(t).GroupBy(l => l.SellerId))
        {
            foreach (var l in g) { l.Progress = 0; l.UnreadBuyer = l.UnreadSeller = true; l.Updated = DateTime.UtcNow; }
            var seller = UserById(g.Key);
            if (seller != null) seller.Balance += Subtotal(g) + SellerShipping(g);
        }
        if (!quiet) Say($"[payment] transaction {t.Id} paid ({t.PayMethod}), total {t.Total}");
    }

    public void Expire(Tx t)
    {
        if (t.State is "ordered" or "confirming" && t.OrderTime < DateTime.UtcNow.AddDays(-2))
        {
            t.State = "expired";
            foreach (var l in LinesOf(t)) { TakeStock(l, -1); l.Progress = -2; }
        }
    }

    static string S(JsonNode n, string key, string def = "") => n?[key] is JsonNode v ? v.ToString() : def;
    static long L(JsonNode n, string key, long def = 0) => n?[key] is JsonNode v ? v.GetValue<long>() : def;
    static bool B(JsonNode n, string key) => n?[key] is JsonNode v && v.GetValue<bool>();
    static List<string> A(JsonNode n, string key) => n?[key] is JsonArray a ? a.Select(x => x.ToString()).ToList() : new();

    public void Seed(string path)
    {
        var root = JsonNode.Parse(File.ReadAllText(path));
        foreach (var c in root["couriers"].AsArray())
            Couriers.Add(new Courier { Id = S(c, "_id"), Name = S(c, "name"), Base = (int)L(c, "base", 9000), PerZone = (int)L(c, "per_zone", 2000), DaysMin = (int)L(c, "days_min", 2), DaysMax = (int)L(c, "days_max", 4) });
        int pi = 0;
        foreach (var p in root["provinces"].AsArray())
        {
            var regs = p["regions"].AsArray().Select(r => new Region { Id = S(r, "_id"), Name = S(r, "name"), ProvinceIndex = pi, ProvinceId = S(p, "_id") }).ToList();
            foreach (var r in regs) Regions[r.Id] = r;
            Provinces.Add((S(p, "_id"), S(p, "name"), regs));
            pi++;
        }
        Category Cat(JsonNode n, string parent)
        {
            var c = new Category { Id = S(n, "_id"), Name = S(n, "name"), ParentId = parent };
            Categories[c.Id] = c;
            if (n["children"] is JsonArray kids) foreach (var k in kids) c.Children.Add(Cat(k, c.Id));
            return c;
        }
        RootCategory = Cat(root["categories"], null).Id;
        foreach (var v in root["vouchers"].AsArray())
            Vouchers.Add(new Voucher { Serial = S(v, "serial"), Type = S(v, "type", "nominal"), Value = L(v, "value"), Max = L(v, "max") });
        foreach (var p in root["promos"].AsArray())
            Promos.Add(new Promo { Name = S(p, "name"), DiscountType = (int)L(p, "discount_type", -1), ProductIds = A(p, "products") });
        foreach (var u in root["users"].AsArray())
        {
            var user = new User
            {
                Id = S(u, "_id"), Email = S(u, "email"), PassHash = HashPassword(S(u, "password")),
                Secret = Convert.ToHexString(SHA256.HashData(System.Text.Encoding.UTF8.GetBytes("seed:" + S(u, "_id") + ":" + S(u, "password"))))[..32].ToLowerInvariant(),
                Fullname = S(u, "fullname"), Phone = S(u, "phone"), RegionId = S(u, "region_id"), Description = S(u, "description"),
                ShopName = S(u, "shop_name"), ShippingIds = A(u, "shipping_id"), IsActiveSeller = B(u, "is_active_seller"),
                EmailVerified = B(u, "email_verified"), Balance = L(u, "balance"), Kleocoin = L(u, "kleocoin"),
                ShipAddress = S(u, "address"), ShipPostal = S(u, "postal_code"), ShipPhone = S(u, "phone"),
                Registered = DateTime.UtcNow.AddDays(-120), LastLogin = DateTime.UtcNow.AddDays(-1),
            };
            Users.Add(user);
        }
        foreach (var p in root["products"].AsArray())
        {
            var prod = new Product
            {
                Id = S(p, "_id"), SellerId = S(p, "seller"), CategoryId = S(p, "category"), Name = S(p, "name"), Condition = S(p, "condition", "Baru"),
                Price = L(p, "price"), Weight = (int)L(p, "weight", 500), Description = S(p, "description"), IsPo = B(p, "is_po"), PoDays = (int)L(p, "po_days"),
                IsReturnable = B(p, "is_returnable"), ReturnPolicy = S(p, "return_policy"), Stock = (int)L(p, "stock"), Picts = A(p, "picts"),
                Loves = A(p, "loves").ToHashSet(), Created = DateTime.UtcNow.AddDays(-30 + Products.Count),
            };
            if (p["sizes"] is JsonArray sizes)
                foreach (var s in sizes) prod.Variants.Add(new Variant { Size = S(s, "size"), Color = S(s, "color"), Type = S(s, "type"), Qty = (int)L(s, "quantity") });
            if (p["discount"] is JsonNode d) { prod.DiscountType = (int)L(d, "type"); prod.DiscountNominal = (int)L(d, "nominal"); }
            Products.Add(prod);
            int k = 0;
            foreach (var f in prod.Picts) Images[$"products/{prod.Id}/{f}"] = Png.Make(240, 240, prod.Name + k++);
        }
        int minute = 0;
        foreach (var d in root["discussions"]?.AsArray() ?? new JsonArray())
            Discussions.Add(new Discussion { Id = NewId(), ProductId = S(d, "product"), UserId = S(d, "user"), Message = S(d, "message"), Time = DateTime.UtcNow.AddHours(-5).AddMinutes(minute += 30) });
        foreach (var o in root["orders"]?.AsArray() ?? new JsonArray())
        {
            var buyer = UserById(S(o, "user"));
            var t = new Tx { Id = S(o, "_id"), UserId = buyer.Id, ShoppingId = Hex(12), RegionId = S(o, "region_id"), PayMethod = S(o, "method", "rb-transfer"),
                State = "ordered", OrderTime = DateTime.UtcNow.AddDays(-10), PayEmail = buyer.Email, PayPhone = buyer.Phone,
                PayAddress = buyer.ShipAddress, PayPostal = buyer.ShipPostal };
            Txs.Add(t);
            foreach (var ln in o["lines"].AsArray())
            {
                var p = ProductById(S(ln, "product"));
                var l = new Line { Id = S(ln, "_id"), TxId = t.Id, ProductId = p.Id, SellerId = p.SellerId, Qty = (int)L(ln, "qty", 1), Price = p.Price,
                    Discount = p.UnitDiscount, Weight = p.Weight, FreeShip = p.FreeShip, ShippingId = S(o, "shipping_id", Couriers[0].Id) };
                l.Rate1kg = Rate(l.ShippingId, UserById(p.SellerId).RegionId, t.RegionId);
                Lines.Add(l);
            }
            t.Total = Subtotal(LinesOf(t)) + SellerShipping(LinesOf(t));
            MarkPaid(t, true);
            t.PaidTime = t.OrderTime.Value.AddHours(1);
            foreach (var ln in o["lines"].AsArray())
                if (ln["review"] is JsonNode r)
                {
                    var l = LineById(S(ln, "_id"));
                    l.Progress = 3;
                    l.UnreadBuyer = l.UnreadSeller = false;
                    Reviews.Add(new Review { Id = NewId(), ProductId = l.ProductId, SellerId = l.SellerId, UserId = t.UserId, LineId = l.Id,
                        Rating = (int)L(r, "rating", 5), Message = S(r, "message"), Time = DateTime.UtcNow.AddDays(-7) });
                }
        }
        var social = root["social"];
        foreach (var a in social?["instagram"]?.AsArray() ?? new JsonArray())
            Social.Add(new SocialAccount { Network = "instagram", Id = S(a, "id"), Username = S(a, "username"), Code = S(a, "code"), Token = "ig-token-" + S(a, "id"), Media = A(a, "media") });
        foreach (var a in social?["twitter"]?.AsArray() ?? new JsonArray())
            Social.Add(new SocialAccount { Network = "twitter", Id = S(a, "user_id"), Username = S(a, "screen_name"), Token = "tw-token-" + S(a, "user_id"), Secret = "tw-secret-" + S(a, "user_id"), Media = A(a, "media") });
        foreach (var a in social?["facebook"]?.AsArray() ?? new JsonArray())
        {
            var acc = new SocialAccount { Network = "facebook", Id = S(a, "id"), Username = S(a, "username"), Email = S(a, "email"), Token = S(a, "token", "fb-token-" + S(a, "id")) };
            Social.Add(acc);
            foreach (var al in a["albums"]?.AsArray() ?? new JsonArray())
            {
                var album = new FbAlbum { Id = S(al, "id"), Name = S(al, "name"), FbId = acc.Id, Token = acc.Token, Photos = A(al, "media") };
                FbAlbums.Add(album);
                acc.Media.AddRange(album.Photos);
            }
        }
        foreach (var a in Social)
            foreach (var f in a.Media) Images["social/" + f] = Png.Make(320, 320, a.Network + f);
    }
}

public static class Fmt
{
    public static string Money(long v) => v.ToString("#,0", CultureInfo.InvariantCulture).Replace(",", ".");
    public static string Date(DateTime t) => t.ToLocalTime().ToString("dd MMM yyyy", CultureInfo.InvariantCulture);
    public static string Time(DateTime t) => t.ToLocalTime().ToString("dd MMM yyyy HH:mm", CultureInfo.InvariantCulture);
    public static string Ago(DateTime t)
    {
        var d = DateTime.UtcNow - t;
        if (d.TotalMinutes < 1) return "baru saja";
        if (d.TotalHours < 1) return $"{(int)d.TotalMinutes} menit yang lalu";
        if (d.TotalDays < 1) return $"{(int)d.TotalHours} jam yang lalu";
        return $"{(int)d.TotalDays} hari yang lalu";
    }
    public static long Digits(string s) => long.TryParse(new string((s ?? "").Where(char.IsDigit).ToArray()), out var v) ? v : 0;
}
