/*
 * Tests the buyer's path from Product Detail through the Keranjang Belanja cart and
 * Shipping_Payment to Konfirmasi, and on to payment confirmation and order status. Assertions
 * compare on-screen text with values recomputed from BackendServer.Store, read under its lock. The
 * helper Order logs in, puts two Kopi in the cart and pays with the given button, returning the
 * saved Transaction ID. PathOf finds a dropdown entry by its shown text. It scans Engine.Show
 * lines of the form `path = text`, takes the part before " = " and quotes it so the path stays a
 * single argument. If no line matches, First throws and the test fails.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using BackendReplacement;
using UnityEngine;
using UnityStandIn;
using Xunit;

public class BuyingTests
{
	/// <summary>
	/// These product and region ids come from the backend's data. The assertions rely on Kemeja
	/// costing 120000.
	/// </summary>
	const string Kemeja = "54d0a1b2c3d4e5f602000001", Kopi = "54d0a1b2c3d4e5f602000004", Bogor = "53a6b9630ceb958f78000033";
	/// <summary>
	/// Each prefix ends in a space, so a method name and its argument can be appended directly.
	/// </summary>
	const string Cart = "tap Keranjang_Belanja_Controller ", Pay = "tap Shipping_Payment_Controller ";
	static Store S => BackendServer.Store;
	static User Pembeli => S.UserByEmail("pembeli@example.test");

	/// <summary>
	/// Formats an amount the way the screens show it, so totals can be compared as strings.
	/// </summary>
	static string Rp(long v) => "Rp" + Fmt.Money(v);

	static void Login() => App.LogIn("pembeli@example.test");

	// The path (quoted) of the active object under `under` that shows `text`.
	static string PathOf(string under, string text) => "\"" + Engine.Show(under).Split('\n').First(l => l.EndsWith(" = " + text)).Split(" = ")[0] + "\"";

	// Logged in, two Kopi in the cart, checked out with the given payment button; returns the order number.
	static string Order(string button, string method)
	{
		Login();
		// Tapping OnBeliClicked twice gives a quantity of 2. The payment button's full path is
		// passed as the argument of the chosen payment method.
		App.Do($"load \"Product Detail\" {{ID:{Kopi}}}", "tap Product_Detail_Controller OnBeliClicked", "tap Product_Detail_Controller OnBeliClicked",
			"tap Product_Detail_Controller OnCheckoutClicked", Cart + "OnCheckoutClicked",
			Pay + method + " Shipping_Payment_Controller/scrollView/ScrollContent/Cara_Pembayaran/" + button, Pay + "OnBeliBayarClicked");
		// Checkout saves the new order's id under "Transaction ID".
		return PlayerPrefs.GetString("Transaction ID");
	}

	[Fact]
	public void CartKeepsVariationQuantityNoteAndCourierAfterKeluar()
	{
		App.Start();
		Login();
		App.Do($"load \"Product Detail\" {{ID:{Kemeja}}}");
		// The same variation is added twice, and the cart shows it as a single row with quantity
		// 2.
		for (int i = 0; i < 2; i++)
			App.Do("tap Product_Detail_Controller OnBeliClicked", "tap Product_Detail_Controller OnVariationButtonClicked chooseVariationScrollContent/Variation_Button_2", "tap Product_Detail_Controller OnPilihClicked");
		App.Do("tap Product_Detail_Controller OnCheckoutClicked");
		Assert.Equal("2", Engine.TextOf("Seller_1/Product_1/Jumlah_IF/Jumlah_Input_Field"));
		App.Do(Cart + "OnProvinsiClicked");
		App.Do(Cart + "OnProvinsiDropdownContentClicked " + PathOf("Provinsi_ScrollContent", "Jawa Barat"), Cart + "OnRegionClicked");
		App.Do(Cart + "OnRegionDropdownContentClicked " + PathOf("Region_ScrollContent", "Bogor"), Cart + "OnKurirClicked Seller_1/Kurir/Kurir_DD/Kurir_Button_1");
		string max = Engine.TextOf("Seller_1/Product_1/Max_Quantity_Text");
		// A quantity of 99 exceeds the stock limit. Ending the edit shows a toast naming the limit
		// and puts the limit back in the field.
		App.Do("type Seller_1/Product_1/Jumlah_IF/Jumlah_Input_Field 99", Cart + "OnEndEditJumlahInputField Seller_1/Product_1/Jumlah_IF/Text");
		App.Shows("Toast_Text = Maksimal kuantitas Kemeja Batik Pria adalah " + max);
		Assert.Equal(max, Engine.TextOf("Seller_1/Product_1/Jumlah_IF/Jumlah_Input_Field"));
		// The note contains quotes. Backspace while editing it changes nothing, and adding it
		// clears the warning.
		App.Do(Cart + "OnKurirDropdownContentClicked " + PathOf("Kurir_ScrollContent", "TIKI"), "type Seller_1/Product_1/Jumlah_IF/Jumlah_Input_Field 3", Cart + "OnCatatanClicked Seller_1/Product_1/Catatan_Button",
			"type catatanStringInputField Bungkus \"kado\"", "key backspace", Cart + "OnTambahkanNoteClicked");
		Assert.Null(Engine.Find("Keranjang_Belanja_Controller/warning"));
		long rate;
		// The expected rate is for shipping id 5405c038ace83c4304ec0caf, from the seller's region
		// to Bogor. For example, a rate of 20000 gives a total of Rp for 3×120000+20000 = 380000.
		lock (S.Lock) rate = S.Rate("5405c038ace83c4304ec0caf", S.UserById(S.ProductById(Kemeja).SellerId).RegionId, Bogor);
		Assert.Equal(Rp(rate), Engine.TextOf("Seller_1/Kurir/Ongkos_Kurir_Text"));
		Assert.Equal(Rp(3 * 120000 + rate), Engine.TextOf("totalHargaBawahText"));

		// Leaving the cart saves it to the server. Exactly one line of this transaction holds
		// quantity 3, the quoted note and size L.
		App.Do(Cart + "OnKeluarClicked");
		Assert.NotNull(Engine.Find("Product_Detail_Controller"));
		lock (S.Lock)
		{
			var line = Assert.Single(S.Lines, l => l.TxId == PlayerPrefs.GetString("Transaction ID"));
			Assert.Equal((3, "Bungkus \"kado\"", "L"), (line.Qty, line.Note, line.Feature.Size));
		}
		// Adding again with the default variation increases the same row to 4 instead of creating
		// a second row.
		App.Do("tap Product_Detail_Controller OnBeliClicked", "tap Product_Detail_Controller OnPilihClicked", "tap Product_Detail_Controller OnCheckoutClicked");
		Assert.Equal("4", Engine.TextOf("Seller_1/Product_1/Jumlah_IF/Jumlah_Input_Field"));
		Assert.Null(Engine.Find("Seller_1/Product_2"));
	}

	[Fact]
	public void CartOfAPunctuatedNameWithInchSizesOpensAndDeletesAndSavesEachRowUnderItsOwnKey()
	{
		App.Start();
		Login();
		var p = new Product { Id = Store.NewId(), SellerId = S.UserByEmail("kopi@example.test").Id, Name = "Tas Laptop & Tablet; Kanvas", Price = 20000,
			Variants = { new Variant { Size = "13\"", Qty = 5 }, new Variant { Size = "14\"", Qty = 5 } }, Picts = { "sabun.png" } };
		// The product and its image are added under the lock, so its picture can be downloaded.
		lock (S.Lock) { S.Products.Add(p); S.Images[$"products/{p.Id}/sabun.png"] = Png.Make(60, 60, p.Id); }
		App.Do($"load \"Product Detail\" {{ID:{p.Id}}}");
		foreach (int v in new[] { 1, 2 })
			App.Do("tap Product_Detail_Controller OnBeliClicked", $"tap Product_Detail_Controller OnVariationButtonClicked chooseVariationScrollContent/Variation_Button_{v}", "tap Product_Detail_Controller OnPilihClicked");
		App.Do("tap Product_Detail_Controller OnCheckoutClicked");
		Assert.Equal("Tas Laptop & Tablet; Kanvas", Engine.TextOf("Seller_1/Product_2/Product_Name_Text"));
		// Ending the edit with an empty quantity resets the field to 1.
		App.Do("type Seller_1/Product_1/Jumlah_IF/Jumlah_Input_Field ", Cart + "OnEndEditJumlahInputField Seller_1/Product_1/Jumlah_IF/Text");
		Assert.Equal("1", Engine.TextOf("Seller_1/Product_1/Jumlah_IF/Jumlah_Input_Field"));
		App.Do(Cart + "OnDeleteClicked Seller_1/Product_2/Hapus_Button", "type Seller_1/Product_1/Jumlah_IF/Jumlah_Input_Field 3", Cart + "OnKeluarClicked");
		// The key is built from the product id, the name and a size, followed by ";;". Each
		// variation row is stored under its own key.
		string key = $"Cart;{p.Id};Tas Laptop & Tablet; Kanvas;2;";
		// The kept row is saved with quantity 3, and the deleted row's key is removed.
		Assert.Equal(3, PlayerPrefs.GetInt(key + "13\";;"));
		Assert.False(PlayerPrefs.HasKey(key + "14\";;"));
		App.Do("tap Product_Detail_Controller OnCheckoutClicked", Cart + "OnCheckoutClicked",
			Pay + "OnBankTransferClicked Shipping_Payment_Controller/scrollView/ScrollContent/Cara_Pembayaran/Transfer_Base_Button", Pay + "OnBeliBayarClicked", "tap Konfirmasi_Controller Back");
		// Placing the order removes that row's key.
		Assert.False(PlayerPrefs.HasKey(key + "13\";;"));
	}

	[Fact]
	public void BankTransferCheckoutWithVoucherPlacesTheOrder()
	{
		App.Start();
		Login();
		int stock;
		// The stock is read before checkout, so the decrease by the two units bought can be
		// checked afterwards.
		lock (S.Lock) stock = S.ProductById(Kopi).Stock;
		App.Do($"load \"Product Detail\" {{ID:{Kopi}}}", "tap Product_Detail_Controller OnBeliClicked", "tap Product_Detail_Controller OnBeliClicked",
			"tap Product_Detail_Controller OnCheckoutClicked", Cart + "OnCheckoutClicked");
		// The address field starts out with the buyer's stored ShipAddress.
		Assert.Equal(Pembeli.ShipAddress, Engine.TextOf("Shipping_Payment_Controller/alamatInputField"));
		App.Do("type voucherInputField DISKON50", "key backspace", Pay + "OnApplyClicked");
		string total = Engine.TextOf("Footer_Tabel/Section_3/Total_Harga_Text");
		App.Do(Pay + "OnBankTransferClicked Shipping_Payment_Controller/scrollView/ScrollContent/Cara_Pembayaran/Transfer_Base_Button", Pay + "OnBeliBayarClicked");

		string id = PlayerPrefs.GetString("Transaction ID");
		// The three Konfirmasi fields, in order, show the order id, the total seen on the payment
		// page and the method name.
		Assert.Equal(new[] { id, total, "Bank Transfer" }, new[] { "nomorOrderText", "totalPembayaranText", "metodePembayaranText" }.Select(t => Engine.TextOf("Konfirmasi_Controller/" + t)));
		lock (S.Lock)
		{
			var tx = S.TxById(id);
			// The voucher is stored as a 50000 discount, and the displayed total equals the
			// transaction's Total.
			Assert.Equal(("ordered", 50000L, Rp(tx.Total)), (tx.State, tx.VoucherDiscount, total));
			Assert.Equal(stock - 2, S.ProductById(Kopi).Stock);
		}
	}

	[Fact]
	public void KleoCoinCheckoutAfterATransferOneShowsItsOwnOrderAndPaysFromTheBalance()
	{
		App.Start();
		Order("Transfer_Base_Button", "OnBankTransferClicked");
		// Escape closes the first order's confirmation. The second escape steps back from the
		// payment page to the cart, which then shows only the new Kemeja.
		App.Do("key escape", $"load \"Product Detail\" {{ID:{Kemeja}}}", "tap Product_Detail_Controller OnBeliClicked", "tap Product_Detail_Controller OnPilihClicked",
			"tap Product_Detail_Controller OnCheckoutClicked", Cart + "OnCheckoutClicked", "key escape");
		Assert.Equal("Kemeja Batik Pria", Engine.TextOf("Seller_1/Product_1/Product_Name_Text"));
		// The balance is read before paying, so the deduction of exactly Total can be checked.
		long balance = Pembeli.Kleocoin;
		App.Do(Cart + "OnCheckoutClicked", Pay + "OnKleoCoinClicked Shipping_Payment_Controller/scrollView/ScrollContent/Cara_Pembayaran/KleoCoin_Base_Button", Pay + "OnBeliBayarClicked");
		string id = PlayerPrefs.GetString("Transaction ID");
		lock (S.Lock) Assert.Equal(("paid", balance - S.TxById(id).Total), (S.TxById(id).State, Pembeli.Kleocoin));
		Assert.Equal(new[] { id, "KleoCoin", Rp(S.TxById(id).Total) }, new[] { "nomorOrderText", "metodePembayaranText", "totalPembayaranText" }.Select(t => Engine.TextOf("Konfirmasi_Controller/" + t)));
	}

	[Fact]
	public void ASellerWithAFreeShippingItemShipsFreeInTheCartAndInTheOrder()
	{
		App.Start();
		Login();
		// DiscountType 1 on a second item from Kemeja's seller makes that seller's shipping free.
		var free = new Product { Id = Store.NewId(), SellerId = S.ProductById(Kemeja).SellerId, CategoryId = S.ProductById(Kemeja).CategoryId, Name = "Kaos Gratis Ongkir", Price = 50000, Stock = 5, Weight = 800, DiscountType = 1 };
		lock (S.Lock) S.Products.Add(free);
		App.Do($"load \"Product Detail\" {{ID:{Kemeja}}}", "tap Product_Detail_Controller OnBeliClicked", "tap Product_Detail_Controller OnPilihClicked",
			$"load \"Product Detail\" {{ID:{free.Id}}}", "tap Product_Detail_Controller OnBeliClicked", "tap Product_Detail_Controller OnCheckoutClicked");
		Assert.Equal("Free Shipping", Engine.TextOf("Seller_1/Kurir/Ongkos_Kurir_Text"));
		// The total is just the two prices, with no courier cost, and the transaction Total
		// matches.
		Assert.Equal(Rp(120000 + 50000), Engine.TextOf("totalHargaBawahText"));
		App.Do(Cart + "OnCheckoutClicked", Pay + "OnBankTransferClicked Shipping_Payment_Controller/scrollView/ScrollContent/Cara_Pembayaran/Transfer_Base_Button", Pay + "OnBeliBayarClicked");
		Assert.Equal(Rp(120000 + 50000), Engine.TextOf("Konfirmasi_Controller/totalPembayaranText"));
		lock (S.Lock) Assert.Equal(120000 + 50000, S.TxById(PlayerPrefs.GetString("Transaction ID")).Total);
	}

	[Fact]
	public void ACartThumbnailThatFailsToDownloadIsNotCached()
	{
		App.Start();
		Login();
		var teh = new Product { Id = Store.NewId(), SellerId = S.ProductById(Kopi).SellerId, CategoryId = S.ProductById(Kopi).CategoryId, Name = "Teh Hijau", Price = 40000, Stock = 5, Weight = 100, Picts = { "teh.png" } };
		lock (S.Lock) S.Products.Add(teh);
		App.Do($"load \"Product Detail\" {{ID:{teh.Id}}}", "tap Product_Detail_Controller OnBeliClicked", "tap Product_Detail_Controller OnCheckoutClicked");
		Assert.Equal("Teh Hijau", Engine.TextOf("Seller_1/Product_1/Product_Name_Text"));
		// The cart still lists the product, but no thumbnail file is written for it.
		Assert.False(System.IO.File.Exists(Application.persistentDataPath + "/Thumbnail_" + teh.Id + ".jpg"));
	}

	[Fact]
	public void CardCheckoutGoesThroughThePaymentPageToKonfirmasi()
	{
		App.Start();
		string id = Order("CC_Base_Button", "OnCreditCardClicked");
		Assert.Equal(id, Engine.TextOf("Konfirmasi_Controller/nomorOrderText"));
		Assert.Equal("Kartu Kredit", Engine.TextOf("Konfirmasi_Controller/metodePembayaranText"));
		lock (S.Lock) Assert.Equal("paid", S.TxById(id).State);
	}

	[Fact]
	public void PaymentConfirmationAfterCheckoutGoesHomeWithTheServersMessage()
	{
		App.Start();
		string id = Order("Transfer_Base_Button", "OnBankTransferClicked");
		// The log size is remembered, so only errors logged after this point are checked.
		int logged = Engine.Log.Count;
		App.Do("tap Konfirmasi_Controller GoToKonfirmasiPembayaran");
		Assert.Equal(id, Engine.TextOf("orderIDChosenText"));
		App.Do("tap Konfirmasi_Pembayaran_Controller OnKeRekeningClicked", "tap Konfirmasi_Pembayaran_Controller OnKeRekeningDropdownContentClicked keRekeningDropdown/BCA",
			"type rekeningBankAndaInputField Mandiri", "key backspace", "type rekeningAtasNamaInputField Budi Pembeli", "type nominalTransferInputField 100000",
			"tap Konfirmasi_Pembayaran_Controller OnKirimKonfirmasiClicked");
		App.Shows("Home/Toast(Clone)/Toast_Text = Konfirmasi pembayaran untuk pesanan " + id);
		Assert.DoesNotContain(Engine.Log.Skip(logged), l => l.StartsWith("[error]"));
		// The chosen bank and the typed source bank are stored in lowercase, and the order moves
		// to "confirming".
		lock (S.Lock) Assert.Equal(("confirming", "bca", "mandiri"), (S.TxById(id).State, S.TxById(id).TargetBank, S.TxById(id).SourceBank));
		string next = Order("Transfer_Base_Button", "OnBankTransferClicked");
		// With a newer order placed, Konfirmasi Pembayaran preselects that newer order's id.
		App.Do("tap Konfirmasi_Controller Back", "load \"Konfirmasi Pembayaran\"");
		Assert.Equal(next, Engine.TextOf("orderIDChosenText"));
	}

	[Fact]
	public async Task OrderStatusShowsPendingThenPaidAndTheServersMessageForAnUnknownId()
	{
		App.Start();
		string id = Order("Transfer_Base_Button", "OnBankTransferClicked");
		var http = new HttpClient();
		// The payment confirmation is posted straight to the server, as a separate client, before
		// the app starts again and logs in.
		await http.PostAsync(App.Server + "/transaction/konfirmasi_pembayaran", new FormUrlEncodedContent(new Dictionary<string, string>
			{ ["transaction_id"] = id, ["target_bank"] = "bca", ["source_bank"] = "bni", ["name"] = "Budi", ["nominal"] = "100000" }));
		App.Start();
		Login();
		App.Do("load \"Status Order\"", "tap Status_Order_Controller OnOrderIDClicked");
		string line;
		lock (S.Lock) line = S.Lines.First(l => l.TxId == id).Id;
		App.Do("tap Status_Order_Controller OnOrderIDDropdownContentClicked Order_ID_ScrollContent/" + line);
		// After confirmation the status screen still shows pending; only the admin verification
		// below changes it to verified.
		App.Shows("dibayarStatus(Clone)/Value/Status = pending");
		await http.GetStringAsync(App.Server + "/admin/verify_payment?transaction_id=" + id);
		App.Do("tap Status_Order_Controller OnCekStatusClicked");
		App.Shows("dibayarStatusWaktu(Clone)/Value/Status = verified");
		Assert.DoesNotContain("= pending", App.Screen);
		// Setting progress 1 with a receipt number moves the line to shipped, and progress 2 moves
		// it to received.
		await http.GetStringAsync(App.Server + "/admin/line?progress=1&resi=JNE123&transaction_product_id=" + line);
		App.Do("tap Status_Order_Controller OnCekStatusClicked");
		App.Shows("dikirimDikirim(Clone)/Value/Transaksi = " + line);
		App.Shows("dikirimDikirim(Clone)/Value/Resi_Pengiriman = JNE123");
		await http.GetStringAsync(App.Server + "/admin/line?progress=2&transaction_product_id=" + line);
		App.Do("tap Status_Order_Controller OnCekStatusClicked");
		App.Shows("diterimaDiterima(Clone)/Value/Transaksi = " + line);
		// Checking an unknown typed id shows the "not found" toast.
		App.Do("tap Status_Order_Controller onTogleOrderId", "type Order_ID_Input_Field 000000000000000000000000", "key backspace", "tap Status_Order_Controller OnCekStatusClicked");
		App.Shows("Toast_Text = Pesanan tidak ditemukan");
		// After the toast's time has passed, toggling back to the dropdown and checking again
		// shows the chosen line once more.
		App.Do("wait 3", "tap Status_Order_Controller onTogleOrderId", "tap Status_Order_Controller OnCekStatusClicked");
		Assert.DoesNotContain("Pesanan tidak ditemukan", App.Screen);
		App.Shows("diterimaDiterima(Clone)/Value/Transaksi = " + line);
	}

	[Fact]
	public void CheckoutRefusesAMissingNameAndShowsAWrongVouchersMessage()
	{
		App.Start();
		// The buyer is not logged in. The unknown voucher is refused, and no voucher line is added
		// to the order.
		App.Do($"load \"Product Detail\" {{ID:{Kopi}}}", "tap Product_Detail_Controller OnBeliClicked", "tap Product_Detail_Controller OnCheckoutClicked", Cart + "OnCheckoutClicked",
			"type voucherInputField NGAWUR", Pay + "OnApplyClicked");
		App.Shows("toast/Toast_Text = Kode voucher tidak ditemukan");
		Assert.DoesNotContain("Voucher(NGAWUR)", App.Screen);
		App.Do(Pay + "OnBeliBayarClicked");
		// Buying with an empty name writes the error into the field's placeholder and does not
		// open Konfirmasi.
		App.Shows("namaInputField/Placeholder = Nama tidak boleh kosong");
		Assert.Null(Engine.Find("Konfirmasi_Controller"));
	}
}
