// Backend replacement stand-in: seller products, product pages, loves, reviews, discussions, reports, lists, search, shop page (E16-E34).
using System.Globalization;
using System.Text.Json.Nodes;

namespace BackendReplacement;

public partial class Api
{
    static JsonObject DiscountJson(Product p) => new()
    {
        ["is_discounted"] = p.DiscountType >= 0,
        ["detail"] = new JsonObject { ["type"] = Math.Max(p.DiscountType, 0), ["type_nominal"] = p.DiscountNominal },
    };

    static long EffectivePrice(Product p) => p.Price - p.UnitDiscount;

    JsonObject ListItem(Product p, Req r)
    {
        var seller = S.UserById(p.SellerId);
        return new JsonObject
        {
            ["_id"] = p.Id, ["name"] = p.Name, ["shop_name"] = seller?.ShopName ?? "", ["seller_id"] = p.SellerId,
            ["price"] = Fmt.Money(p.Price), ["price_raw"] = Fmt.Money(p.Price),
            ["discussions"] = S.Discussions.Count(d => d.ProductId == p.Id), ["love"] = p.Loves.Count,
            ["is_po"] = p.IsPo, ["is_preloved"] = p.Condition == "Bekas", ["discount"] = DiscountJson(p),
            ["thumbnail"] = Strs(p.Picts.Select(f => $"{r.ImageBase}/products/{p.Id}/thumbnails/{f}")),
            ["display_picts"] = Strs(p.Picts), ["category_id"] = p.CategoryId,
        };
    }

    IResult PList(IEnumerable<Product> items, Req r)
    {
        int limit = int.TryParse(r["limit"], out var l) && l > 0 ? l : 495;
        return Ok("OK", Arr(items.Take(limit).Select(p => ListItem(p, r))));
    }

    IEnumerable<Product> Public => S.Products.Where(S.Visible).OrderByDescending(p => p.Created);

    int Sold(Product p) => S.Lines.Where(l => l.ProductId == p.Id && S.TxById(l.TxId)?.State == "paid" && l.Progress >= 0).Sum(l => l.Qty);

    // A paid, not rejected or finished line of the user's, not reviewed yet.
    bool Reviewable(Line l, User u) => l.Progress is >= 0 and < 3 && S.TxById(l.TxId) is Tx t && t.UserId == u.Id && t.State == "paid" && !S.Reviews.Any(v => v.LineId == l.Id);

    (bool can, string lineId) CanReview(User u, string productId)
    {
        if (u == null) return (false, "");
        var line = S.Lines.FirstOrDefault(l => l.ProductId == productId && Reviewable(l, u));
        return (line != null, line?.Id ?? "");
    }

    string AverageStar(string sellerId)
    {
        var rs = S.Reviews.Where(v => v.SellerId == sellerId).ToList();
        return rs.Count == 0 ? "0" : Math.Round(rs.Average(v => v.Rating), 1).ToString(CultureInfo.InvariantCulture);
    }

    JsonObject DetailJson(Product p, Req r)
    {
        var seller = S.UserById(p.SellerId);
        var region = S.Regions.GetValueOrDefault(seller?.RegionId ?? "");
        var disc = S.Discussions.Where(d => d.ProductId == p.Id).OrderBy(d => d.Time).Select(d =>
        {
            var du = S.UserById(d.UserId);
            return (JsonNode)new JsonObject
            {
                ["_id"] = d.Id, ["user_id"] = d.UserId, ["user_name"] = du?.Fullname ?? "", ["user_pict"] = du?.Pict ?? "default.png",
                ["message"] = d.Message, ["time"] = Fmt.Time(d.Time),
            };
        }).ToArray();
        var (can, lineId) = CanReview(r.User, p.Id);
        var sizes = p.Variants.Count > 0
            ? p.Variants.Select(v => (JsonNode)new JsonObject { ["size"] = v.Size, ["color"] = v.Color, ["fragrance"] = v.Fragrance, ["flavour"] = v.Flavour, ["type"] = v.Type, ["quantity"] = v.Qty.ToString() })
            : Array.Empty<JsonNode>();
        return ListItem(p, r)
            .Merge("description", p.Description).Merge("condition", p.Condition)
            .Merge("category_breadcrumbs", Arr(S.Breadcrumbs(p.CategoryId).Select(c => (JsonNode)new JsonObject { ["_id"] = c.Id, ["name"] = c.Name })))
            .Merge("average_star", AverageStar(p.SellerId))
            .Merge("user_love", r.User != null && p.Loves.Contains(r.User.Id)).Merge("n_loves", p.Loves.Count)
            .Merge("shop_profpict", seller?.Pict ?? "default.png")
            .Merge("discussions", new JsonArray(new JsonObject { ["n_discussion"] = disc.Length, ["discussions"] = new JsonArray(disc) }))
            .Merge("time", Fmt.Date(p.Created)).Merge("is_returnable", p.IsReturnable).Merge("return_policy", p.ReturnPolicy)
            .Merge("po_days_max", p.PoDays.ToString()).Merge("weight_estimation", p.Weight)
            .Merge("n_sizes", p.Variants.Count).Merge("stock_quantity", p.TotalStock.ToString()).Merge("sizes", new JsonArray(sizes.ToArray()))
            .Merge("seller_region", new JsonObject { ["name"] = region?.Name ?? "" })
            .Merge("current_user_review", new JsonObject { ["user_can_review"] = can, ["transaction_product_id"] = lineId })
            .Merge("direct_messages", new JsonArray());
    }

    JsonObject ReviewJson(Review v)
    {
        var u = S.UserById(v.UserId);
        return new JsonObject
        {
            ["user_name"] = u?.Fullname ?? "", ["user_pict"] = $"users/{v.UserId}/{u?.Pict ?? "default.png"}", ["message"] = v.Message,
            ["time"] = Fmt.Date(v.Time), ["star"] = v.Rating.ToString(),
        };
    }

    string FillProduct(Product p, Req r)
    {
        if (r["name"].Trim() == "") return "Nama produk harus diisi";
        if (!S.Categories.ContainsKey(r["category"]) || r["category"] == S.RootCategory) return "Pilih kategori produk";
        long price = Fmt.Digits(r["price"]);
        if (price <= 0) return "Harga harus diisi";
        var variants = new List<Variant>();
        int n = int.TryParse(r["n_sizes"], out var ns) ? ns : 0;
        for (int k = 1; k <= n; k++)
            variants.Add(new Variant { Size = r[$"size-{k}"].Trim(), Color = r[$"color-{k}"].Trim(), Type = r[$"flavour-model-{k}"].Trim(), Qty = (int)Math.Min(Fmt.Digits(r[$"quantity-{k}"]), 100000) });
        p.Name = r["name"].Trim();
        p.CategoryId = r["category"];
        p.Condition = r["condition"] == "Bekas" ? "Bekas" : "Baru";
        p.Price = price;
        p.Weight = Fmt.Digits(r["weight"]) is > 0 and var w ? (int)Math.Min(w, 100000) : 500;
        p.Description = r["description"];
        p.IsPo = r["is_po"] == "true";
        p.PoDays = p.IsPo ? (int)Math.Max(1, Math.Min(Fmt.Digits(r["po"]), 90)) : 0;
        p.IsReturnable = r["is_returnable"] == "true";
        p.ReturnPolicy = p.IsReturnable ? r["return_policy"] : "";
        p.Variants = variants;
        p.Stock = n == 0 ? (int)Math.Min(Fmt.Digits(r["quantity-1"]), 100000) : 0;
        p.FromSocmed = r["is_from_socmed"] == "true";
        var picts = Enumerable.Range(1, 5).Select(i => r.Files.GetValueOrDefault($"image{i}")).Where(f => f is { Length: > 0 })
            .Select(f => SaveImage($"products/{p.Id}", f)).ToList();
        if (picts.Count > 0) p.Picts = picts;
        return null;
    }

    Product Owned(Req r) => S.ProductById(r["product_id"]) is Product p && p.SellerId == r.User.Id ? p : null;

    static IResult NotFound(string msg) => Json(new JsonObject { ["status"] = 404, ["message"] = msg }, 404);

    void MapCatalog(WebApplication app)
    {
        Map(app, "/seller/add_product", Need(r =>
        {
            if (r.User.ShopName == "" || !r.User.IsActiveSeller) return Refused("Buka toko terlebih dahulu untuk menjual produk");
            var p = new Product { Id = Store.NewId(), SellerId = r.User.Id };
            var problem = FillProduct(p, r);
            if (problem != null) return Refused(problem);
            S.Products.Add(p);
            S.Say($"[product] {r.User.Email} added '{p.Name}' ({p.Id}) with {p.Picts.Count} picture(s)");
            return Ok("Produk berhasil ditambahkan");
        }));

        Map(app, "/seller/edit_product", Need(r =>
        {
            var p = Owned(r);
            if (p == null) return Refused("Produk tidak ditemukan");
            var copy = new Product { Id = p.Id, SellerId = p.SellerId, Picts = p.Picts };
            var problem = FillProduct(copy, r);
            if (problem != null) return Refused(problem);
            copy.Loves = p.Loves; copy.Created = p.Created; copy.IsActive = p.IsActive; copy.DiscountType = p.DiscountType; copy.DiscountNominal = p.DiscountNominal;
            S.Products[S.Products.IndexOf(p)] = copy;
            S.Say($"[product] {r.User.Email} edited '{copy.Name}' ({copy.Id})");
            return Ok("Produk berhasil diubah");
        }));

        Map(app, "/seller/product/list", Need(r => Ok("OK", Arr(S.Products.Where(p => p.SellerId == r.User.Id && !p.Deleted).OrderByDescending(p => p.Created)
            .Select(p => (JsonNode)new JsonObject
            {
                ["_id"] = p.Id, ["name"] = p.Name, ["sell_price"] = Fmt.Money(p.Price),
                ["is_active"] = p.IsActive, ["display_picts"] = Strs(p.Picts),
            })))));

        foreach (var (path, act) in new (string, Action<Product>)[] { ("delete", p => p.Deleted = true), ("activate", p => p.IsActive = true), ("deactivate", p => p.IsActive = false) })
            Map(app, "/seller/product/" + path, Need(r =>
            {
                var p = Owned(r);
                if (p == null) return Refused("Produk tidak ditemukan");
                act(p);
                return Ok("Produk berhasil di-" + path);
            }));

        Map(app, "/product/detail", r =>
        {
            var p = S.ProductById(r["product_id"].Trim());
            if (p == null || (!S.Visible(p) && p.SellerId != r.User?.Id && !S.Lines.Any(l => l.ProductId == p.Id))) return NotFound("Produk tidak ditemukan");
            return Ok("OK", DetailJson(p, r));
        });

        Map(app, "/product/toggle_love", Need(r =>
        {
            var p = S.ProductById(r["product_id"]);
            if (p == null) return Err("Produk tidak ditemukan");
            bool loved = p.Loves.Add(r.User.Id) || !p.Loves.Remove(r.User.Id);
            return Ok(loved ? "Produk disukai" : "Batal menyukai produk");
        }));

        Map(app, "/product/add_review", Need(r =>
        {
            var p = S.ProductById(r["product_id"]);
            if (p == null) return Err("Produk tidak ditemukan");
            int rating = int.TryParse(r["rating"], out var x) ? x : 0;
            if (rating is < 1 or > 5) return Err("Pilih rating 1 sampai 5");
            var line = S.LineById(r["transaction_product_id"]);
            var (can, firstLine) = CanReview(r.User, p.Id);
            if (line == null && can) line = S.LineById(firstLine);
            if (line == null || line.ProductId != p.Id || !Reviewable(line, r.User)) return Err("Kamu belum bisa mereview produk ini");
            var review = new Review { Id = Store.NewId(), ProductId = p.Id, SellerId = p.SellerId, UserId = r.User.Id, LineId = line.Id, Rating = rating, Message = r["review"].Trim() };
            S.Reviews.Add(review);
            line.Progress = 3; line.Updated = DateTime.UtcNow; line.UnreadSeller = true;
            S.Notify(p.SellerId, "review", r.User.Id, p.Id, $"{rating}/5: {review.Message}");
            return Ok("Review berhasil dikirim");
        }));

        Map(app, "/product/add_discussion", Need(r =>
        {
            var p = S.ProductById(r["product_id"]);
            if (p == null) return Err("Produk tidak ditemukan");
            var text = r["comment"].Trim();
            if (text == "") return Err("Komentar tidak boleh kosong");
            var d = new Discussion { Id = Store.NewId(), ProductId = p.Id, UserId = r.User.Id, Message = text };
            var others = r.User.Id == p.SellerId
                ? S.Discussions.Where(x => x.ProductId == p.Id && x.UserId != p.SellerId).Select(x => x.UserId).Distinct().ToList()
                : new List<string> { p.SellerId };
            S.Discussions.Add(d);
            foreach (var to in others) S.Notify(to, "discussion", r.User.Id, p.Id, text);
            return Ok("Komentar terkirim");
        }));

        Map(app, "/product/report", r =>
        {
            var p = S.ProductById(r["product_id"]);
            if (p == null) return Err("Produk tidak ditemukan");
            var content = r["content"].Trim();
            string name = r.User?.Fullname ?? r["name"].Trim(), email = r.User?.Email ?? r["email"].Trim();
            if (content == "") return Err("Isi laporan harus diisi");
            if (r.User == null && (name == "" || !ValidEmail(email))) return Err("Nama dan email harus diisi");
            S.Reports.Add(new Report { Id = Store.NewId(), ProductId = p.Id, UserId = r.User?.Id, Name = name, Email = email, Content = content });
            S.Notify(p.SellerId, "report_product", r.User?.Id ?? "", p.Id, content);
            S.Say($"[report] product {p.Id} by {email}: {content}");
            return Ok("Terima kasih, laporan kamu telah terkirim");
        });

        Map(app, "/product/category", r =>
        {
            var cat = r["category"].Trim();
            var set = S.Subtree(cat);
            return PList(Public.Where(p => cat == S.RootCategory || set.Contains(p.CategoryId)), r);
        });

        Map(app, "/promo/products", r =>
        {
            static string Slug(string n) => new string((n ?? "").Where(char.IsLetterOrDigit).ToArray()).ToLowerInvariant();
            var promo = S.Promos.FirstOrDefault(x => Slug(x.Name) == Slug(r["name"]));
            if (promo == null) return PList(Array.Empty<Product>(), r);
            return PList(Public.Where(p => promo.ProductIds.Contains(p.Id) || (promo.DiscountType >= 0 && p.DiscountType == promo.DiscountType)), r);
        });

        Map(app, "/product/filter", r =>
        {
            IEnumerable<Product> q = Public;
            var cat = r["category"].Trim();
            if (cat != "" && cat != S.RootCategory) { var set = S.Subtree(cat); q = q.Where(p => set.Contains(p.CategoryId)); }
            var loc = r["location"].Trim();
            if (loc != "")
                q = q.Where(p => S.UserById(p.SellerId)?.RegionId is string reg && (reg == loc || S.Regions.GetValueOrDefault(reg)?.ProvinceId == loc));
            if (double.TryParse(r["price_min"], NumberStyles.Float, CultureInfo.InvariantCulture, out var min)) q = q.Where(p => EffectivePrice(p) >= min);
            if (double.TryParse(r["price_max"], NumberStyles.Float, CultureInfo.InvariantCulture, out var max) && max > 0) q = q.Where(p => EffectivePrice(p) <= max);
            q = r["sort"] switch
            {
                "new" => q.OrderByDescending(p => p.Created),
                "price" => q.OrderBy(EffectivePrice),
                "price_desc" => q.OrderByDescending(EffectivePrice),
                _ => q.OrderByDescending(p => p.Loves.Count + Sold(p) + S.Discussions.Count(d => d.ProductId == p.Id)).ThenByDescending(p => p.Created),
            };
            return PList(q.ToList(), r);
        });

        Map(app, "/product/search_suggestion_product", r =>
        {
            var query = r["query"];
            return Ok("OK", new JsonObject
            {
                ["query"] = query,
                ["products"] = Arr(Search(query).Take(8).Select(p => (JsonNode)new JsonObject { ["_id"] = p.Id, ["name"] = p.Name })),
            });
        });

        Map(app, "/product/search_suggestion_seller", r =>
        {
            var query = r["query"];
            return Ok("OK", new JsonObject
            {
                ["query"] = query,
                ["sellers"] = Arr(Shops(query).Take(8).Select(u => (JsonNode)new JsonObject
                {
                    ["_id"] = u.Id, ["others"] = new JsonObject { ["shop_name"] = u.ShopName },
                })),
            });
        });

        Map(app, "/product/search_product", r => PList(Search(r["query"]), r));
        Map(app, "/product/search_seller", r =>
        {
            var ids = Shops(r["query"]).Select(u => u.Id).ToHashSet();
            return PList(Public.Where(p => ids.Contains(p.SellerId)), r);
        });

        Map(app, "/shop", r =>
        {
            var u = S.UserById(r["seller_id"].Trim());
            if (u == null) return NotFound("Toko tidak ditemukan");
            var products = S.Products.Where(p => p.SellerId == u.Id && S.Visible(p)).OrderByDescending(p => p.Created).ToList();
            var reviews = S.Reviews.Where(v => v.SellerId == u.Id).OrderByDescending(v => v.Time).ToList();
            var sold = S.Products.Where(p => p.SellerId == u.Id).Sum(Sold);
            return Ok("OK", new JsonObject
            {
                ["shop_name"] = u.ShopName, ["register_time"] = Fmt.Date(u.Registered),
                ["last_login"] = Fmt.Time(u.LastLogin), ["sold_product"] = sold.ToString(), ["description"] = u.Description, ["pict"] = u.Pict,
                ["final_review"] = reviews.Count == 0 ? "0" : ((int)Math.Round(reviews.Average(v => v.Rating))).ToString(),
                ["products"] = Arr(products.Select(p => (JsonNode)ListItem(p, r))),
                ["reviews"] = Arr(reviews.Select(v => (JsonNode)ReviewJson(v))),
            });
        });
    }

    IEnumerable<Product> Search(string query)
    {
        var words = (query ?? "").ToLowerInvariant().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return Array.Empty<Product>();
        return Public.Where(p => words.All(w => p.Name.ToLowerInvariant().Contains(w) || p.Description.ToLowerInvariant().Contains(w)))
            .OrderByDescending(p => words.Count(w => p.Name.ToLowerInvariant().Contains(w))).ToList();
    }

    IEnumerable<User> Shops(string query)
    {
        var q = (query ?? "").Trim();
        if (q == "") return Array.Empty<User>();
        return S.Users.Where(u => u.IsActiveSeller && u.ShopName != "" && u.ShopName.Contains(q, StringComparison.OrdinalIgnoreCase)).ToList();
    }
}
