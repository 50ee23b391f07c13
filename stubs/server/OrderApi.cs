// Backend replacement stand-in: cart, shipping prices, vouchers, checkout, payment, order tracking, transactions and inbox (E35-E45).
using System.Text.Json;
using System.Text.Json.Nodes;

namespace BackendReplacement;

public partial class Api
{
    const string DefaultRegion = "53a6b9630ceb958f78000027";

    static JsonArray ParseArray(string text)
    {
        foreach (var candidate in new[] { text, Uri.UnescapeDataString(text ?? "") })
            try { if (JsonNode.Parse(candidate ?? "") is JsonArray a) return a; } catch (JsonException) { }
        return new JsonArray();
    }

    static string Str(JsonNode n, string key) => n?[key] is JsonValue v ? v.ToString() : "";

    static Variant FeatureOf(JsonNode item) => new()
    {
        Size = Str(item?["feature"], "size"), Color = Str(item?["feature"], "color"), Fragrance = Str(item?["feature"], "fragrance"),
        Flavour = Str(item?["feature"], "flavour"), Type = Str(item?["feature"], "type"),
    };

    List<Courier> CouriersOf(User seller) =>
        seller.ShippingIds.Select(S.CourierById).Where(c => c != null).DefaultIfEmpty(S.Couriers[0]).ToList();

    List<Line> BuildLines(Tx t, JsonArray items)
    {
        var lines = new List<Line>();
        foreach (var item in items)
        {
            var p = S.ProductById(Str(item, "product_id"));
            if (p == null || !S.Visible(p)) continue;
            var seller = S.UserById(p.SellerId);
            var couriers = CouriersOf(seller);
            var ship = couriers.FirstOrDefault(c => c.Id == Str(item, "shipping_id")) ?? couriers[0];
            var l = new Line
            {
                Id = Store.NewId(), TxId = t.Id, ProductId = p.Id, SellerId = p.SellerId, Feature = FeatureOf(item),
                Qty = (int)Math.Clamp(Fmt.Digits(Str(item, "quantities")), 1, 1000), Price = p.Price, Discount = p.UnitDiscount, Weight = p.Weight,
                FreeShip = p.FreeShip, ShippingId = ship.Id, Note = Str(item, "message"),
            };
            l.Rate1kg = S.Rate(ship.Id, seller.RegionId, t.RegionId);
            lines.Add(l);
        }
        S.Lines.RemoveAll(x => x.TxId == t.Id);
        S.Lines.AddRange(lines);
        return lines;
    }

    bool MayUse(Tx t, Req r) => t != null && (t.UserId == null || t.UserId == r.User?.Id);

    long VoucherDiscount(Voucher v, long amount) =>
        v.Type == "percent" ? Math.Min(amount * v.Value / 100, v.Max > 0 ? v.Max : long.MaxValue) : Math.Min(v.Value, amount);

    Voucher FindVoucher(string serial) => S.Vouchers.FirstOrDefault(v => string.Equals(v.Serial, (serial ?? "").Trim(), StringComparison.OrdinalIgnoreCase));

    long Gross(Tx t) => S.Subtotal(S.LinesOf(t)) + S.SellerShipping(S.LinesOf(t));

    static string MethodName(string m) => m switch { "rb-kleocoin" => "KleoCoin", "rb-cc" => "Kartu Kredit", _ => "Transfer Bank" };

    static int BuyerProgress(Tx t, Line l) => t.State switch
    {
        "ordered" => 1,
        "confirming" => 2,
        "expired" => -2,
        _ => l.Progress switch { 0 => 3, 1 => 4, 2 => 5, 3 => 6, -1 => -1, _ => -3 },
    };

    string ProductName(string id) => S.Products.FirstOrDefault(p => p.Id == id)?.Name ?? "";

    void MapOrders(WebApplication app)
    {
        Map(app, "/transaction/cartDetail", r =>
        {
            var t = r.User == null ? null : S.Txs.LastOrDefault(x => x.UserId == r.User.Id && x.State == "cart");
            if (t == null) { t = new Tx { Id = Store.NewId(), UserId = r.User?.Id, ShoppingId = Store.Hex(12) }; S.Txs.Add(t); }
            if (!S.Regions.ContainsKey(t.RegionId)) t.RegionId = S.Regions.ContainsKey(r.User?.RegionId ?? "") ? r.User.RegionId : DefaultRegion;
            t.VoucherDiscount = 0;
            var lines = BuildLines(t, ParseArray(r["cart_items"]));
            var groups = lines.GroupBy(l => l.SellerId).Select(g =>
            {
                var seller = S.UserById(g.Key);
                var couriers = CouriersOf(seller);
                long rate = S.Rate(couriers[0].Id, seller.RegionId, t.RegionId);
                long all = rate * (long)Math.Ceiling(g.Sum(l => l.Qty * l.Weight) / 1000.0);
                long paid = g.Any(l => l.FreeShip) ? 0 : all;
                return (JsonNode)new JsonObject
                {
                    ["seller_id"] = seller.Id, ["seller_name"] = seller.ShopName, ["region_from"] = S.Regions.GetValueOrDefault(seller.RegionId)?.Name ?? "",
                    ["shipping"] = Arr(couriers.Select(c => (JsonNode)new JsonObject { ["_id"] = c.Id, ["name"] = c.Name })),
                    ["default_shipping_price_1_kg"] = rate, ["default_shipping_price"] = all, ["default_shipping_price_discounted"] = paid,
                    ["products"] = Arr(g.Select(l =>
                    {
                        var p = S.ProductById(l.ProductId);
                        return (JsonNode)new JsonObject
                        {
                            ["_id"] = p.Id, ["name"] = p.Name, ["quantities"] = l.Qty.ToString(), ["price"] = l.Price, ["discount"] = l.Discount,
                            ["max_qty"] = S.Available(p, l.Feature).ToString(), ["display_pict"] = p.Picts.FirstOrDefault() ?? "",
                            ["weight_estimation"] = l.Weight, ["n_sizes"] = p.Variants.Count,
                            ["feature"] = new JsonObject { ["size"] = l.Feature.Size, ["color"] = l.Feature.Color, ["fragrance"] = l.Feature.Fragrance, ["flavour"] = l.Feature.Flavour, ["type"] = l.Feature.Type },
                        };
                    })),
                };
            });
            return Json(new JsonObject
            {
                ["status"] = "success",
                ["cart_details"] = new JsonObject { ["transaction_id"] = t.Id, ["shopping_id"] = t.ShoppingId, ["detail_by_seller"] = Arr(groups) },
            });
        });

        Map(app, "/transaction/getShippingPriceBySeller", r =>
        {
            var data = ParseArray(r["array_shipping_info"]).Select(item =>
            {
                var seller = S.UserById(Str(item, "seller_id"));
                string ship = Str(item, "shipping_id"), target = Str(item, "target_region_id");
                long price = seller == null || S.CourierById(ship) == null ? 0 : S.Rate(ship, seller.RegionId, target);
                return (JsonNode)new JsonObject { ["shipping_id"] = ship, ["seller_id"] = Str(item, "seller_id"), ["shipping_price_1_kg"] = price.ToString() };
            });
            return Ok("OK", Arr(data.ToList()));
        });

        Map(app, "/transaction/updateCartDetail", r =>
        {
            var t = S.TxById(r["transaction_id"].Trim());
            var fields = new JsonObject
            {
                ["shipping_phone"] = r.User?.ShipPhone ?? "", ["shipping_postal_code"] = r.User?.ShipPostal ?? "",
                ["shipping_address"] = r.User?.ShipAddress ?? "", ["kleocoin_balance"] = r.User?.Kleocoin ?? 0,
            };
            if (!MayUse(t, r) || t.State != "cart") return Json(fields.Merge("status", "error").Merge("message", "Transaksi tidak ditemukan"));
            if (r.User != null) t.UserId = r.User.Id;
            if (S.Regions.ContainsKey(r["region_id"].Trim())) t.RegionId = r["region_id"].Trim();
            BuildLines(t, ParseArray(r["cart_items"]));
            return Json(fields.Merge("status", "success").Merge("message", "Keranjang disimpan"));
        });

        Map(app, "/transaction/applyVoucher", r =>
        {
            var t = S.TxById(r["transaction_id"].Trim());
            IResult Fail(string m) => Json(new JsonObject { ["status"] = "error", ["success"] = false, ["message"] = m, ["discount"] = 0 });
            if (!MayUse(t, r) || t.State != "cart") return Fail("Transaksi tidak ditemukan");
            if (!S.LinesOf(t).Any()) return Fail("Keranjang belanja kosong");
            var v = FindVoucher(r["voucher_serial"]);
            if (v == null) return Fail("Kode voucher tidak ditemukan");
            long discount = VoucherDiscount(v, Gross(t));
            return Json(new JsonObject { ["status"] = "success", ["success"] = true, ["message"] = $"Voucher {v.Serial} dipakai: potongan Rp {Fmt.Money(discount)}", ["discount"] = discount });
        });

        Map(app, "/transaction/checkout", r =>
        {
            var t = S.TxById(r["transaction_id"].Trim());
            IResult Fail(string m) => Json(new JsonObject { ["status"] = "error", ["success"] = false, ["message"] = m, ["error.veritrans.message"] = m, ["redirect_url"] = "" });
            if (t == null || t.State != "cart") return Fail("Transaksi tidak ditemukan");
            if (t.UserId != null && t.UserId != r.User?.Id) return Fail("Transaksi tidak ditemukan");
            if (t.UserId == null && r.User == null && r["shopping_id"].Trim() != t.ShoppingId) return Fail("Shopping ID tidak cocok");
            var lines = S.LinesOf(t).ToList();
            if (lines.Count == 0) return Fail("Keranjang belanja kosong");
            string method = r["payment_method"].Trim();
            if (method is not ("rb-transfer" or "rb-kleocoin" or "rb-cc")) return Fail("Pilih cara pembayaran");
            if (r["payment_name"].Trim() == "" || r["payment_address"].Trim() == "" || r["payment_phone"].Trim() == "" || !ValidEmail(r["payment_email"].Trim()))
                return Fail("Lengkapi nama, alamat, email dan nomor HP");
            if (method == "rb-kleocoin" && r.User == null) return Fail("Login untuk membayar dengan KleoCoin");
            foreach (var l in lines)
            {
                var p = S.ProductById(l.ProductId);
                if (p == null || !S.Visible(p)) return Fail($"Produk {ProductName(l.ProductId)} tidak tersedia lagi");
                if (S.Available(p, l.Feature) < lines.Where(x => x.ProductId == l.ProductId && Store.MatchVariant(p, x.Feature) == Store.MatchVariant(p, l.Feature)).Sum(x => x.Qty))
                    return Fail($"Stok {p.Name} tidak cukup");
            }
            long gross = Gross(t), discount = 0;
            var serial = r["voucher_serial"].Trim();
            if (serial != "")
            {
                var v = FindVoucher(serial);
                if (v == null) return Fail("Kode voucher tidak ditemukan");
                discount = VoucherDiscount(v, gross);
            }
            long total = Math.Max(0, gross - discount);
            if (method == "rb-kleocoin" && r.User.Kleocoin < total) return Fail($"Saldo KleoCoin tidak cukup (Rp {Fmt.Money(r.User.Kleocoin)})");
            if (r.User != null) t.UserId = r.User.Id;
            t.VoucherDiscount = discount; t.Total = total; t.PayMethod = method;
            t.PayAddress = r["payment_address"].Trim(); t.PayPostal = r["payment_postal_code"].Trim();
            t.PayEmail = r["payment_email"].Trim(); t.PayPhone = r["payment_phone"].Trim();
            t.State = "ordered"; t.OrderTime = DateTime.UtcNow;
            foreach (var l in lines) { S.TakeStock(l, 1); l.UnreadSeller = true; l.Updated = DateTime.UtcNow; }
            if (r.User != null) { r.User.ShipAddress = t.PayAddress; r.User.ShipPhone = t.PayPhone; r.User.ShipPostal = t.PayPostal; }
            string redirect = "", message = "Pesanan berhasil dibuat. Silakan transfer Rp " + Fmt.Money(total);
            if (method == "rb-kleocoin") { r.User.Kleocoin -= total; S.MarkPaid(t); message = "Pembayaran dengan KleoCoin berhasil"; }
            if (method == "rb-cc") { redirect = $"{r.Base}/payment/cc/{t.Id}"; message = "Lanjutkan pembayaran kartu kredit"; }
            S.Say($"[order] {t.Id} by {t.PayEmail}: {lines.Count} line(s), total Rp {Fmt.Money(total)}, {method}");
            return Json(new JsonObject
            {
                ["status"] = "success", ["success"] = true, ["message"] = message, ["redirect_url"] = redirect,
            });
        });

        app.MapGet("/payment/cc/{id}", (string id) =>
        {
            lock (S.Lock)
            {
                var t = S.TxById(id);
                if (t == null || t.PayMethod != "rb-cc" || t.State is "cart" or "expired") return Html("Pembayaran gagal", "Transaksi tidak ditemukan.");
                S.MarkPaid(t);
                return Html("Pembayaran berhasil", $"Pembayaran kartu kredit untuk pesanan {t.Id} sebesar Rp {Fmt.Money(t.Total)} berhasil.");
            }
        });

        Map(app, "/transaction/transaction_ids_by_user", Need(r =>
        {
            foreach (var t in S.Txs.Where(x => x.UserId == r.User.Id)) S.Expire(t);
            return Ok("OK", Strs(S.Txs.Where(t => t.UserId == r.User.Id && t.State is "ordered" or "confirming" && t.PayMethod == "rb-transfer")
                .OrderByDescending(t => t.OrderTime).Select(t => t.Id)));
        }));

        Map(app, "/transaction/konfirmasi_pembayaran", r =>
        {
            var t = S.TxById(r["transaction_id"].Trim());
            if (t == null || t.State == "cart" || (t.UserId != null && r.User != null && t.UserId != r.User.Id)) return Err("Nomor pesanan tidak ditemukan");
            S.Expire(t);
            if (t.State == "expired") return Err("Pesanan sudah kedaluwarsa");
            if (t.State == "paid") return Err("Pesanan ini sudah dibayar");
            if (r["source_bank"].Trim() == "" || r["name"].Trim() == "" || Fmt.Digits(r["nominal"]) <= 0) return Err("Lengkapi data transfer");
            t.TargetBank = r["target_bank"].Trim(); t.SourceBank = r["source_bank"].Trim(); t.ConfName = r["name"].Trim(); t.Nominal = r["nominal"].Trim();
            t.ConfirmTime = DateTime.UtcNow; t.State = "confirming";
            foreach (var l in S.LinesOf(t)) l.UnreadBuyer = true;
            S.Say($"[payment] confirmation for {t.Id}: {t.ConfName} via {t.SourceBank} to {t.TargetBank}, Rp {t.Nominal}");
            return Ok("Konfirmasi pembayaran untuk pesanan " + t.Id + " sudah kami terima");
        });

        Map(app, "/transaction/tp_ids_product_name_by_user", Need(r => Ok("OK", Arr(
            S.Lines.Where(l => S.TxById(l.TxId) is Tx t && t.UserId == r.User.Id && t.State != "cart").OrderByDescending(l => S.TxById(l.TxId).OrderTime)
                .Select(l => (JsonNode)new JsonObject { ["transaction_product_id"] = l.Id, ["product_name"] = ProductName(l.ProductId) })))));

        Map(app, "/transaction/status_order", r =>
        {
            var id = r["transaction_id"].Trim();
            var one = S.LineById(id) ?? S.Lines.FirstOrDefault(l => l.Resi != "" && l.Resi == id);
            var t = one != null ? S.TxById(one.TxId) : S.TxById(id);
            if (t == null || t.State == "cart") return Json(new JsonObject { ["status"] = 400, ["message"] = "Pesanan tidak ditemukan" });
            S.Expire(t);
            var lines = S.LinesOf(t).Where(l => one == null || l == one).ToList();
            foreach (var l in lines) l.UnreadBuyer = false;
            var data = new JsonObject
            {
                ["id"] = t.Id, ["progress"] = t.State switch { "ordered" => 1, "confirming" => 2, "paid" => 3, _ => -1 },
                ["order_time"] = t.OrderTime.HasValue ? Fmt.Time(t.OrderTime.Value) : "", ["total_price"] = "Rp " + Fmt.Money(t.Total),
                ["payment_method"] = MethodName(t.PayMethod),
                ["payment_time"] = t.PaidTime.HasValue ? Fmt.Time(t.PaidTime.Value) : t.ConfirmTime.HasValue ? Fmt.Time(t.ConfirmTime.Value) : "",
                ["target_bank"] = t.TargetBank, ["source_bank"] = t.SourceBank, ["name"] = t.ConfName, ["nominal"] = t.Nominal,
                ["payment_status"] = t.State == "paid" ? "verified" : t.State == "confirming" ? "pending" : "",
                ["confirmation_time"] = t.ConfirmTime.HasValue ? Fmt.Time(t.ConfirmTime.Value) : "",
                ["is_progress_zero"] = t.State == "paid" && lines.All(l => l.Progress == 0),
                ["transaction_products"] = Arr(lines.Select(l =>
                {
                    var c = S.CourierById(l.ShippingId);
                    var review = S.Reviews.FirstOrDefault(v => v.LineId == l.Id);
                    return (JsonNode)new JsonObject
                    {
                        ["_id"] = l.Id, ["product_name"] = ProductName(l.ProductId),
                        ["progress"] = t.State == "paid" ? l.Progress : 0, ["shipping"] = c?.Name ?? "", ["shipping_package"] = "REG",
                        ["resi_number"] = l.Resi, ["update_time"] = Fmt.Time(l.Updated),
                        ["shipping_time_min"] = (c?.DaysMin ?? 2).ToString(), ["shipping_time_max"] = (c?.DaysMax ?? 4).ToString(),
                        ["review"] = review?.Message ?? "", ["rating"] = review?.Rating ?? 0, ["rejection_reason"] = l.RejectReason,
                    };
                })),
            };
            return Json(new JsonObject { ["status"] = "success", ["message"] = "OK", ["data"] = data });
        });

        Map(app, "/seller/transaction", Need(r =>
        {
            JsonNode Item(Line l, Tx t, bool buyer)
            {
                var p = S.Products.FirstOrDefault(x => x.Id == l.ProductId);
                return new JsonObject
                {
                    ["transaction_product_id"] = l.Id, ["product_id"] = l.ProductId, ["product_name"] = p?.Name ?? "",
                    ["transaction_product_price_formatted"] = Fmt.Money((l.Price - l.Discount) * l.Qty),
                    ["progress"] = BuyerProgress(t, l), ["isUnread"] = buyer ? l.UnreadBuyer : l.UnreadSeller,
                    ["time_from_now"] = Fmt.Ago(l.Updated > (t.OrderTime ?? t.Created) ? l.Updated : t.OrderTime ?? t.Created),
                    ["product_display_pict"] = p?.Picts.FirstOrDefault() ?? "",
                };
            }
            var all = S.Lines.Select(l => (l, t: S.TxById(l.TxId))).Where(x => x.t != null && x.t.State != "cart").OrderByDescending(x => x.t.OrderTime).ToList();
            foreach (var x in all) S.Expire(x.t);
            return Ok("OK", new JsonObject
            {
                ["bought_list"] = Arr(all.Where(x => x.t.UserId == r.User.Id).Select(x => Item(x.l, x.t, true))),
                ["sold_list"] = Arr(all.Where(x => x.l.SellerId == r.User.Id).Select(x => Item(x.l, x.t, false))),
            });
        }));

        Map(app, "/seller/inbox", Need(r =>
        {
            var mine = S.Inbox.Where(m => m.RecipientId == r.User.Id).OrderByDescending(m => m.Time).ToList();
            var list = Arr(mine.Select(m =>
            {
                var sender = S.UserById(m.SenderId);
                return (JsonNode)new JsonObject
                {
                    ["message"] = new JsonObject { ["_id"] = m.Id, ["category"] = m.Category, ["is_read"] = m.IsRead },
                    ["details"] = new JsonObject
                    {
                        ["sender_id"] = m.SenderId, ["sender_name"] = sender?.Fullname ?? "Tamu", ["sender_pict"] = sender?.Pict ?? "default.png",
                        ["time"] = Fmt.Time(m.Time), ["product_name"] = ProductName(m.ProductId),
                        ["user_name"] = sender?.Fullname ?? "Tamu", ["content"] = m.Content,
                    },
                };
            }));
            var counts = new JsonObject { ["all"] = mine.Count };
            foreach (var m in mine) m.IsRead = true;
            return Ok("OK", new JsonObject { ["counts"] = counts, ["messages"] = list });
        }));

        Map(app, "/admin/verify_payment", r =>
        {
            if (S.TxById(r["transaction_id"]) is not Tx t || t.State is not ("ordered" or "confirming")) return Err("Transaksi tidak bisa diverifikasi");
            S.MarkPaid(t);
            return Ok("Pembayaran " + t.Id + " diverifikasi");
        });

        Map(app, "/admin/line", r =>
        {
            var l = S.LineById(r["transaction_product_id"]);
            if (l == null || S.TxById(l.TxId)?.State != "paid" || !int.TryParse(r["progress"], out var prog) || prog is < -2 or > 3) return Err("Baris pesanan tidak bisa diubah");
            l.Progress = prog; l.Updated = DateTime.UtcNow; l.UnreadBuyer = true;
            if (r["resi"] != "") l.Resi = r["resi"];
            if (r["reason"] != "") l.RejectReason = r["reason"];
            return Ok("Status diperbarui");
        });
    }
}

