/*
 * Checks the signed-in dashboards: sold and bought transaction lists with their status colours and
 * detail page, inbox messages raised through the backend's HTTP endpoints, withdrawals against a
 * shop's balance, and deep links opened at start or on resume. Sales and inbox tests build their
 * own seller, buyer and inactive product. Withdrawal and deep-link tests use the seeded shop
 * account and the seeded order. Store writes take S.Lock and log reads take S.Log.
 */
using System;
using System.Linq;
using System.Net.Http;
using BackendReplacement;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

public class DashboardTests
{
	/// <summary>
	/// Ids of a seeded product, a seeded transaction and a seeded transaction line, used as
	/// deep-link targets.
	/// </summary>
	const string Kopi = "54d0a1b2c3d4e5f602000004", SeedTx = "54e0a1b2c3d4e5f603000001", SeedLine = "54f0a1b2c3d4e5f604000001";
	static Store S => BackendServer.Store;
	/// <summary>
	/// Looked up on each use rather than kept, since App.Start and scene loads run between uses.
	/// </summary>
	static All_Controller All => GameObject.Find("All_Controller").GetComponent<All_Controller>();

	/// <summary>
	/// Both helpers return colour text, so a UI colour is compared with a 0 to 255 triple through
	/// ToString. Rgb(255, 130, 38) first builds Color(1, 130/255, 38/255, 1).
	/// </summary>
	static string Colour(string path) => Engine.Find(path).GetComponent<Text>().color.ToString();

	static string Rgb(int r, int g, int b) => new Color(r / 255f, g / 255f, b / 255f, 1f).ToString();

	// An unlisted product of a fresh user, so that the shared seed data stays as it is.
	static Product NewProduct(User seller)
	{
		// Inactive and owned by a fresh seller. Its one picture is stored as a 60 by 60 PNG, the
		// width the bought row's image is checked against.
		var p = new Product { Id = Store.NewId(), SellerId = seller.Id, Name = "Teko Keramik", Price = 85000, IsActive = false, Picts = { "teko.png" } };
		lock (S.Lock) { S.Products.Add(p); S.Images[$"products/{p.Id}/teko.png"] = Png.Make(60, 60, p.Id); }
		return p;
	}

	// A paid order of one product from seller to buyer; returns its line id.
	static string Sale(User seller, User buyer, Product product)
	{
		// The line id returned names the row in both lists and becomes the detail page's ID.
		string line = Store.NewId(), tx = Store.NewId();
		lock (S.Lock)
		{
			// Paid state, which the lists show as a status starting with Dibayar.
			S.Txs.Add(new Tx { Id = tx, UserId = buyer.Id, State = "paid", OrderTime = DateTime.UtcNow });
			S.Lines.Add(new Line { Id = line, TxId = tx, ProductId = product.Id, SellerId = seller.Id, Qty = 1, Price = 85000 });
		}
		return line;
	}

	[Fact]
	public void SellerSeesTheSaleAndBuyerThePurchaseThenOpensItsDetail()
	{
		User seller = App.NewUser("Sari Seller"), buyer = App.NewUser("Dedi Pembeli");
		var product = NewProduct(seller);
		string line = Sale(seller, buyer, product);
		App.Start();
		App.LogIn(seller.Email);
		App.Do("load Transaksi");
		// Rows sit under the list, named by line id, and each text is two children down.
		string sold = "Sold_List/" + line + "/Child 0/Child 0/Transaction_Item_Text_";
		Assert.Equal("Teko Keramik", Engine.TextOf(sold + "Name"));
		Assert.Equal("Rp 85.000", Engine.TextOf(sold + "Price"));
		Assert.StartsWith("Dibayar | ", Engine.TextOf(sold + "Status"));
		// The seller sees the paid status in RGB 255, 130, 38; the buyer below sees it in RGB 133,
		// 225, 184.
		Assert.Equal(Rgb(255, 130, 38), Colour(sold + "Status"));
		// A sale is listed for the seller only, and a purchase for the buyer only.
		Assert.Null(Engine.Find("Bought_List/" + line));

		// Starts again before signing in as the buyer.
		App.Start();
		App.LogIn(buyer.Email);
		App.Do("load Transaksi");
		string bought = "Bought_List/" + line + "/Child 0/Child 0/Transaction_Item_Text_Status";
		Assert.StartsWith("Dibayar | ", Engine.TextOf(bought));
		Assert.Equal(Rgb(133, 225, 184), Colour(bought));
		// A width of 60 shows that the product picture was downloaded into the row.
		Assert.Equal(60, Engine.Find(line + "/Child 0/Produk_Item_Image").GetComponent<Image>().sprite.texture.width);
		Assert.Null(Engine.Find("Sold_List/" + line));

		// Opening a row passes the line id as the detail page's ID. Back closes the detail and
		// returns to the list.
		App.Do("tap Transaksi_Controller onSelectTransasction " + line);
		Assert.NotNull(Engine.Find("Detail Transaksi"));
		Assert.Equal(line, All.GetParams()["ID"].Value);
		App.Do("tap Back_Button BackFromDetailTransaksi");
		Assert.Null(Engine.Find("Detail Transaksi"));
		Assert.Equal("Transaksi", All.GetSceneName());
		Assert.NotNull(Engine.Find("Bought_List/" + line));
	}

	[Fact]
	public void APurchaseWhosePictureFailsToDownloadKeepsItsBlankImage()
	{
		User seller = App.NewUser("Sari Seller"), buyer = App.NewUser("Dedi Pembeli");
		var product = NewProduct(seller);
		string line = Sale(seller, buyer, product);
		// Removing the stored image makes the download fail. The row still shows the name, and its
		// image has no sprite; the ?. also lets the check pass when the image object is absent.
		lock (S.Lock) S.Images.Remove($"products/{product.Id}/teko.png");
		App.Start();
		App.LogIn(buyer.Email);
		App.Do("load Transaksi");
		Assert.Equal("Teko Keramik", Engine.TextOf("Bought_List/" + line + "/Child 0/Child 0/Transaction_Item_Text_Name"));
		Assert.Null(Engine.Find(line + "/Child 0/Produk_Item_Image")?.GetComponent<Image>().sprite);
	}

	[Fact]
	public void InboxShowsDiscussionAndReportMessagesOpensOneAndGoesBack()
	{
		var seller = App.NewUser("Sari Seller");
		var product = NewProduct(seller);
		App.Start();
		// HttpClient's default handler keeps cookies, so the login posted first carries over to
		// the discussion and report posts.
		var web = new HttpClient { BaseAddress = new Uri(App.Server) };
		// EnsureSuccessStatusCode throws on any non-success answer, failing the test at the post
		// that went wrong.
		void Post(string path, params (string, string)[] form) =>
			web.PostAsync(path, new FormUrlEncodedContent(form.Select(f => new System.Collections.Generic.KeyValuePair<string, string>(f.Item1, f.Item2)))).Result.EnsureSuccessStatusCode();
		Post("/user/login", ("email", "pembeli@example.test"), ("password", "rahasia123"));
		Post("/product/add_discussion", ("product_id", product.Id), ("comment", "Masih ada?"));
		Post("/product/report", ("product_id", product.Id), ("content", "Foto tidak sesuai"));
		string discussion, report;
		lock (S.Lock)
		{
			// Single needs exactly one message of each category for the fresh seller, which the
			// two posts provide.
			discussion = S.Inbox.Single(m => m.RecipientId == seller.Id && m.Category == "discussion").Id;
			report = S.Inbox.Single(m => m.RecipientId == seller.Id && m.Category == "report_product").Id;
		}
		App.LogIn(seller.Email);
		App.Do("load Inbox");
		// Each inbox row is named by message id, and its texts sit two children down.
		string row = discussion + "/Child 0/Child 0/";
		Assert.Equal("Budi Pembeli", Engine.TextOf(row + "sender_name"));
		Assert.Equal("DISCUSSION", Engine.TextOf(row + "category"));
		Assert.Equal("Teko Keramik", Engine.TextOf(row + "category_name"));
		Assert.Equal("Masih ada?", Engine.TextOf(row + "content"));
		Assert.NotEqual("", Engine.TextOf(row + "date"));
		// A discussion row's background is RGB 253, 189, 138, and its profile picture is 110
		// pixels wide.
		Assert.Equal(Rgb(253, 189, 138), Engine.Find(discussion + "/Child 0").GetComponent<Image>().color.ToString());
		Assert.Equal(110, Engine.Find(discussion + "/Child 0/Profpic_Mask/Child 0").GetComponent<Image>().sprite.texture.width);
		Assert.Equal("REPORT_PRODUCT", Engine.TextOf(report + "/Child 0/Child 0/category"));
		Assert.Equal("Foto tidak sesuai", Engine.TextOf(report + "/Child 0/Child 0/content"));

		App.Do("tap Inbox_Controller onSelectMessage " + discussion);
		Assert.NotNull(Engine.Find("Inbox Detail"));
		// The detail page receives the message id as its message parameter. Back returns to Inbox
		// with the row still there.
		Assert.Equal(discussion, All.GetParams()["message"].Value);
		App.Do("tap Back_Button BackFromInboxDetail");
		Assert.Null(Engine.Find("Inbox Detail"));
		Assert.Equal("Inbox", All.GetSceneName());
		Assert.Equal("Masih ada?", Engine.TextOf(row + "content"));
		App.Do("tap Inbox_Controller OnLanjutBelanjaClicked");
		Assert.Equal("Home", Application.loadedLevelName);
	}

	/// <summary>
	/// Read from the store on each use, so it reflects a withdrawal as soon as the server books it.
	/// </summary>
	static long Balance => S.UserByEmail("toko@example.test").Balance;

	/// <summary>
	/// Fills each field of the withdrawal form in turn, then submits with the given password and
	/// amount.
	/// </summary>
	static void Withdraw(string password, string amount) => App.Do("type bankKamuInputField BCA", "type nomorRekeningInputField 0123456789",
		"type rekeningAtasNamaInputField Sinta", "type passwordAkunSylelinInputField " + password, "type jumlahPenarikanInputField " + amount,
		"key backspace", "tap Tarik_Uang_Controller OnTarikTunaiClicked");

	const string Saldo = "Saldo_AlleNo_Text";

	[Fact]
	public void WithdrawalWithinTheBalanceLowersTheBalanceShown()
	{
		App.Start();
		App.LogIn("toko@example.test");
		App.Do("load \"Tarik Uang\"");
		long before = Balance;
		// Fmt.Money writes the amount with dot separators, so 50000 shows as Rp 50.000.
		Assert.Equal("Rp " + Fmt.Money(before), Engine.TextOf(Saldo));
		Withdraw("rahasia123", "50000");
		App.Shows("Penarikan Rp 50.000 sedang diproses");
		Assert.Equal(before - 50000, Balance);
		// The server logs each withdrawal, and the last entry must name the bank and account
		// typed.
		lock (S.Log) Assert.EndsWith("to BCA 0123456789", S.Log.Last(l => l.StartsWith("[withdraw]")));
		Assert.Equal("Rp " + Fmt.Money(before - 50000), Engine.TextOf(Saldo));
	}

	[Fact]
	public void WithdrawalAboveTheBalanceOrNotANumberIsRefused()
	{
		App.Start();
		App.LogIn("toko@example.test");
		App.Do("load \"Tarik Uang\"");
		long before = Balance;
		// One more than the balance is refused as too much, and 50rb as not a number, shown in the
		// field's placeholder. Neither changes the balance or its text.
		Withdraw("rahasia123", (before + 1).ToString());
		App.Shows("Saldo tidak cukup");
		Withdraw("rahasia123", "50rb");
		Assert.Equal("Jumlah penarikan harus berupa angka", Engine.TextOf("jumlahPenarikanInputField/Placeholder"));
		Assert.Equal(before, Balance);
		Assert.Equal("Rp " + Fmt.Money(before), Engine.TextOf(Saldo));
	}

	const string Site = "https://shop.example.test";

	[Fact]
	public void DeepLinkAtStartOpensTheProductTheOrderOrLoginForAGuestOnce()
	{
		// DEEPLINK_URL is read when App.Start runs; the finally block clears it so later tests
		// start without a link.
		try
		{
			// A product link ends with the product id after its name, and the ID parameter takes
			// that id.
			Environment.SetEnvironmentVariable("DEEPLINK_URL", Site + "/p/kopi-arabika-gayo-250g-" + Kopi);
			App.Start();
			Assert.Equal(Kopi, All.GetParams()["ID"].Value);
			App.Shows("Kopi Arabika Gayo 250g");
			// An order link opens the seeded order, which holds a review.
			Environment.SetEnvironmentVariable("DEEPLINK_URL", Site + "/order?transaction_id=" + SeedTx);
			App.Start();
			App.Shows("diterimaDireview(Clone)/Value/Review = Kopinya wangi, pengiriman cepat.");
			// A dashboard link opened by a guest shows Login and keeps the linked scene as next.
			// Loading Home afterwards must not bring Login back.
			Environment.SetEnvironmentVariable("DEEPLINK_URL", Site + "/dashboard/withdraw");
			App.Start();
			Assert.NotNull(Engine.Find("Login"));
			Assert.Equal("Tarik Uang", All.GetParams()["next"].Value);
			App.Do("load Home");
			Assert.Null(Engine.Find("Login"));
		}
		finally { Environment.SetEnvironmentVariable("DEEPLINK_URL", null); }
	}

	[Fact]
	public void DeepLinkOnResumeOpensEachLinkedScreen()
	{
		App.Start();
		App.LogIn("toko@example.test");
		// Loads Home, sets the link and simulates the app resuming from pause, then clears the
		// link even when that step throws.
		void Resume(string link)
		{
			App.Do("load Home");
			Environment.SetEnvironmentVariable("DEEPLINK_URL", Site + link);
			try { App.Do("tap DeepLink_Controller OnApplicationPause False"); }
			finally { Environment.SetEnvironmentVariable("DEEPLINK_URL", null); }
		}
		// A fragment after the id does not stop the product from opening.
		Resume("/p/kopi-arabika-gayo-250g-" + Kopi + "#tabs-3");
		Assert.Equal(Kopi, All.GetParams()["ID"].Value);
		Resume("/search?categories[]=54a100000000000000000121");
		Assert.Equal("Product", Application.loadedLevelName);
		Assert.Equal("54a100000000000000000121", All.GetParams()["category"].Value);
		Resume("/order?transaction_id=" + SeedTx);
		Assert.Equal("Status Order", Application.loadedLevelName);
		App.Shows(SeedTx);
		Resume("/konfirmasi_pembayaran?transaction_id=" + SeedTx);
		Assert.NotNull(Engine.Find("Konfirmasi Pembayaran"));
		App.Shows(SeedTx);
		// An acceptance link names the transaction line id and opens the transaction detail.
		Resume("/konfirmasi_penerimaan/transaction_product_id=" + SeedLine);
		Assert.Equal("Detail Transaksi", Application.loadedLevelName);
		// Each dashboard path opens its own scene.
		foreach (var (link, scene) in new[] { ("withdraw", "Tarik Uang"), ("inbox", "Inbox"), ("transaction", "Transaksi") })
		{
			Resume("/dashboard/" + link);
			Assert.Equal(scene, Application.loadedLevelName);
		}
		// The sell link opens Home with the add menu toggled open.
		Resume("/dashboard/product/sell");
		Assert.Equal("Home", Application.loadedLevelName);
		Assert.NotNull(Engine.Find("Add_Button/toggled"));
	}
}
