/*
 * Drives the app end to end through App.Start and scripted App.Do steps: tap an object's method,
 * type into a field, press a key, wait, or load a scene with parameters. It then checks the result
 * through Engine lookups, the App.Screen text dump, App.Shows and files in the cache folders. It
 * covers category lists and their grid and column views, filters, promotions and search. It also
 * covers the product detail, review, report and shop pages. All tests share BackendServer.Store,
 * so changes to it are made under S.Lock.
 */
using System;
using System.IO;
using System.Linq;
using BackendReplacement;
using UnityEngine;
using UnityStandIn;
using Xunit;

public class CatalogueTests
{
	/// <summary>
	/// Ids of two seeded products. The asserts below expect Kemeja to show as Kemeja Batik Pria
	/// with sizes M, L and XL, and Sneakers to show as Sneakers Kanvas Putih.
	/// </summary>
	const string Kemeja = "54d0a1b2c3d4e5f602000001", Sneakers = "54d0a1b2c3d4e5f602000005";

	/// <summary>
	/// Read on each use. The store is one object shared by every test, which is why each change
	/// below takes S.Lock.
	/// </summary>
	static Store S => BackendServer.Store;

	// The tile (ProductN_Button) that shows a product name.
	static string Tile(string name)
	{
		// Relies on App.Screen holding one object per line, as path = text. First throws when no
		// tile shows the name, which fails the calling test at this point.
		string line = App.Screen.Split('\n').First(l => l.EndsWith("/Product0_Name_Text = " + name));
		// Cuts the line before the base image segment. A line
		// X/Product0_Base_Image/Product0_Name_Text = Tas Ransel Kanvas yields X, which the tests
		// extend with price, badge and button parts.
		return line.Substring(0, line.IndexOf("/Product0_Base_Image/"));
	}

	static User LogInNewBuyer()
	{
		// Creates a new account on each call, so the loves, questions and reviews a test makes
		// start from nothing and do not meet those of other tests.
		var u = App.NewUser("Uji Katalog");
		App.LogIn(u.Email);
		return u;
	}

	[Fact]
	public void LoadsHomeAndOpensACategoryThroughTheSameTable()
	{
		App.Start();
		// Category button 2 opens that category's list. The wait gives products and thumbnails
		// time to load before the header, price and cache file are checked.
		App.Do("tap Category_Button_2 GoToProduct", "wait 2");
		Assert.Equal("Tas & Aksesoris", Engine.TextOf("Product_Name_Text"));
		string tile = Tile("Tas Ransel Kanvas");
		// Prices carry a dot as thousands separator: 275000 shows as Rp 275.000.
		Assert.Equal("Rp 275.000", Engine.TextOf(tile + "/Product0_Base_Image/Product0_Price_Text"));
		Assert.NotNull(Engine.Find(tile + "/POPreloved_Container/PO"));
		// The thumbnail is kept in the temporary cache under the picture's own file name.
		Assert.True(File.Exists(Path.Combine(Application.temporaryCachePath, "ransel-1.png")));

		// One toggle switches from the grid to the column view.
		App.Do("tap Toggle_View_Button ToggleView");
		Assert.NotNull(Engine.Find("Products_Button_Column"));

		// A second toggle restores the grid, so the tile path found before the first toggle
		// resolves again for the tap.
		App.Do("tap Toggle_View_Button ToggleView", "tap " + tile + "/Product0_Button_Image GoToProductDetail");
		Assert.Equal("Tas Ransel Kanvas", Engine.TextOf("Product Detail/Product_Name_Text"));
	}

	[Fact]
	public void ThreeColumnViewNamesItsTilesOnTheFirstLoadAndAfterAToggle()
	{
		App.Start();
		// Toggling before the wait sets the column view before the list has loaded; this is the
		// first-load case.
		App.Do("tap Category_Button_2 GoToProduct", "tap Toggle_View_Button ToggleView", "wait 2");
		// The column view cuts names to their first 16 characters. Tas Ransel Kanvas becomes Tas
		// Ransel Kanva here, and Dress Bunga Preloved below becomes Dress Bunga Prel.
		Assert.Contains(App.Screen.Split('\n'), l => l.Contains("/Products_Button_Column/") && l.EndsWith("/Product0_Name_Text = Tas Ransel Kanva"));

		// Goes back and opens category 0, to try the toggle on a list that has already loaded.
		App.Do("key escape", "tap Category_Button_0 GoToProduct", "wait 2");
		var content = GameObject.Find("Product_Controller").GetComponent<Product_Controller>().scrollContent;
		// Height of the scroll content in the grid view, kept to compare after a round trip
		// through the column view.
		float height = content.sizeDelta.y;
		App.Do("tap Toggle_View_Button ToggleView", "wait 1");
		Assert.Contains(App.Screen.Split('\n'), l => l.Contains("/Products_Button_Column/") && l.EndsWith("/Product0_Name_Text = Dress Bunga Prel"));
		App.Do("tap Toggle_View_Button ToggleView", "wait 1");
		// Grid, then columns, then grid again must leave the content height exactly as it was.
		Assert.Equal(height, content.sizeDelta.y);
	}

	[Fact]
	public void AThumbnailThatFailsToLoadIsNotCached()
	{
		App.Start();
		// Takes its seller and category from Kemeja, so the new product is listed in category 0
		// next to it.
		var p = new Product { Id = Store.NewId(), SellerId = S.ProductById(Kemeja).SellerId, CategoryId = S.ProductById(Kemeja).CategoryId, Name = "Kemeja Tanpa Foto", Price = 90000, Stock = 1 };
		// Its only picture, hilang.png, is one the test expects to fail to load.
		p.Picts.Add("hilang.png");
		// Added under the lock and removed in the finally block, so the row is gone for other
		// tests even when an assert fails.
		lock (S.Lock) S.Products.Add(p);
		try
		{
			App.Do("tap Category_Button_0 GoToProduct", "wait 2");
			// The product is still listed although its thumbnail cannot load.
			App.Shows("Kemeja Tanpa Foto");
			// No file for the failed picture may appear in the temporary cache.
			Assert.False(File.Exists(Path.Combine(Application.temporaryCachePath, "hilang.png")));
		}
		finally { lock (S.Lock) S.Products.Remove(p); }
	}

	[Fact]
	public void BackspaceInTheSearchFieldOfAListKeepsTheList()
	{
		App.Start();
		// Opens the search header on a category list, types a term, then presses the back key.
		App.Do("tap Category_Button_2 GoToProduct", "wait 2", "tap Search ToggleSearchHeader", "type Search/searchText kemejax", "key backspace");
		// Together with the next assert, this requires the back key, while the search field is in
		// use, to neither leave the category nor change the typed text.
		Assert.Equal("Tas & Aksesoris", Engine.TextOf("Product_Name_Text"));
		Assert.Equal("kemejax", Engine.TextOf("Search/searchText"));
	}

	[Fact]
	public void SidebarOpensAndClosesOnAScreenTallerThan16To9()
	{
		// Runs the body with SCREEN_HEIGHT set to 1600, the tall screen this test needs.
		App.WithSetting("SCREEN_HEIGHT", "1600", () =>
		{
			App.Start();
			var menu = Engine.Find("Sidebar_Button").GetComponent<Sidebar_Button>().content.transform;
			App.Do("tap Sidebar_Button ShowAndHideSidebarMenu", "wait 1");
			// Open, the menu's x position is 4.49, compared to two decimal places; closed, it is
			// back at 0.
			Assert.Equal(4.49f, menu.position.x, 2);
			App.Do("tap Sidebar_Button ShowAndHideSidebarMenu", "wait 1");
			Assert.Equal(0f, menu.position.x);
			// Opens the menu again and closes it with HideSideBarMenu instead of the toggle; this
			// way must also return x to 0.
			App.Do("tap Sidebar_Button ShowAndHideSidebarMenu", "wait 1", "tap Sidebar_Button HideSideBarMenu", "wait 1");
			Assert.Equal(0f, menu.position.x);
		});
	}

	[Fact]
	public void FilterFromProductAndFromHomeShowsTheResults()
	{
		App.Start();
		// From category 0: cheapest first, province row 6, then region row 2 of that province,
		// sub-category row 3 and its sub-sub-category row 2. Then a price range of 100000 to
		// 200000, each value passed on by its change handler before the end-edit handler runs.
		App.Do("tap Category_Button_0 GoToProduct", "wait 2", "tap Filter_Button GoToFilter",
			"tap Filter_Controller/Harga_Termurah_Button AssignSortBy",
			"tap Filter_Controller/Provinsi_Dropdown_Button ShowDropDown", "tap Provinsi_6_Text_Button AssignToDropDownText",
			"tap Filter_Controller/Region/Region_Dropdown_Button ShowDropDown", "tap Region_2_Text_Button AssignToDropDownText",
			"tap Filter_Controller/Kategori_Dropdown_Button ShowDropDown", "tap SubCategory_3_Text_Button AssignToDropDownText",
			"tap Filter_Controller/SubKategori_Dropdown_Button ShowDropDown", "tap SubSubCategory_2_Text_Button AssignToDropDownText",
			"tap Filter_Controller OnInputFieldClicked", "type priceMinInputField 100000", "tap Filter_Controller onMinPriceValueChange",
			"type priceMaxInputField 200000", "tap Filter_Controller onMaxPriceValueChange", "tap Filter_Controller OnInputFieldEndEdit",
			"tap Filter_Apply_Button GoToProductFromFilter", "wait 2");
		// A filter opened from a category keeps that category's name as the header.
		Assert.Equal("Pakaian", Engine.TextOf("Product_Name_Text"));
		App.Shows("Kemeja Batik Pria");
		Assert.DoesNotContain("Dress Bunga", App.Screen);

		// Opened from Home, the filter has no category of its own, and only sub-category row 3 is
		// picked.
		App.Do("key escape", "tap Filter_Button GoToFilterFromHome", "tap Filter_Controller/Kategori_Dropdown_Button ShowDropDown",
			"tap SubCategory_3_Text_Button AssignToDropDownText", "tap Filter_Apply_Button GoToProductFromFilter", "wait 2");
		// Results reached from Home are headed Hasil Pencarian.
		Assert.Equal("Hasil Pencarian", Engine.TextOf("Product_Name_Text"));
		App.Shows("Sneakers Kanvas Putih");
		Assert.DoesNotContain("Kemeja Batik", App.Screen);
		App.Do("tap " + Tile("Sneakers Kanvas Putih") + "/Product0_Button_Image GoToProductDetail");
		Assert.Equal("Sneakers Kanvas Putih", Engine.TextOf("Product Detail/Product_Name_Text"));
		// Back from the detail returns to the filtered results, and back again returns to Home.
		App.Do("key escape");
		Assert.Equal("Hasil Pencarian", Engine.TextOf("Product_Name_Text"));
		App.Do("key escape");
		Assert.Equal("Home", Application.loadedLevelName);
	}

	[Fact]
	public void FilterInACategoryKeepsToItAndHomeOpensTheCategoryWholeAgain()
	{
		App.Start();
		// Only a minimum price of 100000 is set; the category comes from the list the filter was
		// opened on.
		App.Do("tap Category_Button_0 GoToProduct", "wait 2", "tap Filter_Button GoToFilter", "tap Filter_Controller OnInputFieldClicked",
			"type priceMinInputField 100000", "tap Filter_Controller onMinPriceValueChange", "tap Filter_Controller OnInputFieldEndEdit",
			"tap Filter_Apply_Button GoToProductFromFilter", "wait 2");
		App.Shows("Kemeja Batik Pria");
		Assert.DoesNotContain("Sneakers", App.Screen);
		// Opening the same category again from Home shows it whole, including Dress Bunga
		// Preloved.
		App.Do("key escape", "tap Category_Button_0 GoToProduct", "wait 2");
		App.Shows("Dress Bunga Preloved");
	}

	[Fact]
	public void FilterOfALinkedSubCategoryListsTheCategoriesAndKeepsToIt()
	{
		// The deep link, read by App.Start, opens search results for one sub-category.
		App.WithSetting("DEEPLINK_URL", "https://shop.example.test/search?categories[]=54a100000000000000000221", App.Start);
		App.Do("wait 2", "tap Filter_Button GoToFilter");
		// The filter's category dropdown then offers the sub-categories of those results.
		Assert.Equal("Pilih Sub-Kategori Hasil Pencarian", Engine.TextOf("Kategori_Text"));
		// Applying without changes keeps to the linked sub-category, so Sneakers shows and Kemeja
		// does not.
		App.Do("tap Filter_Apply_Button GoToProductFromFilter", "wait 2");
		App.Shows("Sneakers Kanvas Putih");
		Assert.DoesNotContain("Kemeja Batik", App.Screen);
	}

	[Fact]
	public void PromoBannerListsThePromotionUnderItsName()
	{
		App.Start();
		// A banner click with the promotion's name opens a list headed by that name.
		App.Do("tap Home_Controller OnBannerClicked \"Pilihan Minggu Ini\"", "wait 2");
		Assert.Equal("Pilihan Minggu Ini", Engine.TextOf("Product_Name_Text"));
		App.Shows("Kopi Arabika Gayo 250g");
		Assert.DoesNotContain("Sneakers", App.Screen);
	}

	[Fact]
	public void SearchSuggestsOpensAndListsResultsOrNone()
	{
		App.Start();
		// Typing kemeja and asking for suggestions lists the matching product.
		App.Do("tap Search ToggleSearchHeader", "tap Search SelectSearchType false", "type Search/searchText kemeja", "tap Search ToGetSearchSuggestion");
		App.Shows("Kemeja Batik Pria");
		// A product suggestion is tapped by the product's id and opens that product's detail.
		App.Do("tap Search OnClickSuggestionButton " + Kemeja);
		Assert.Equal("Kemeja Batik Pria", Engine.TextOf("Product Detail/Product_Name_Text"));

		// A term with no match is echoed in noResult/Text_3. A term with matches then opens the
		// results list.
		App.Do("key escape", "type Search/searchText zzqx", "tap Search OnClickSearchButton");
		Assert.Equal("zzqx", Engine.TextOf("noResult/Text_3"));
		App.Do("type Search/searchText kanvas", "tap Search OnClickSearchButton", "wait 2");
		Assert.Equal("Hasil Pencarian", Engine.TextOf("Product_Name_Text"));
		App.Shows("Tas Ransel Kanvas");

		// On the results list the search box is under Search_Controller. The suggestion id is the
		// seeded seller's, the same one used in the review test, so its shop page opens.
		App.Do("tap Search_Controller ToggleSearchHeader true", "type Search_Controller/searchText sinta", "tap Search_Controller ToGetSearchSuggestion",
			"tap Search_Controller OnClickSuggestionButton 54c0a1b2c3d4e5f601000001");
		Assert.Equal("Toko Sinta", Engine.TextOf("shopNameText"));
	}

	[Fact]
	public void NoSearchResultShowsTheWordsAsTyped()
	{
		App.Start();
		// Two words, one with no match, are echoed as typed, space included.
		App.Do("tap Search ToggleSearchHeader", "tap Search SelectSearchType false", "type Search/searchText kopi zzqx", "tap Search OnClickSearchButton");
		Assert.Equal("kopi zzqx", Engine.TextOf("noResult/Text_3"));
		// The category list's own search box does the same, including a non-ASCII letter.
		App.Do("tap Category_Button_0 GoToProduct", "wait 2", "tap Search_Controller ToggleSearchHeader false",
			"type Search_Controller/searchText kaos café", "tap Search_Controller OnClickSearchButton");
		Assert.Equal("kaos café", Engine.TextOf("Search_Controller/noResult/Text_3"));
	}

	[Fact]
	public void LoveDiscussionAndReportOfAUser()
	{
		App.Start();
		var u = LogInNewBuyer();
		// The new user is added to Kemeja's loves before the page loads, so the page opens as
		// loved.
		lock (S.Lock) S.ProductById(Kemeja).Loves.Add(u.Id);
		App.Do("load \"Product Detail\" {ID:" + Kemeja + ",tab:description}");
		// Baselines are read from the page, since the counts depend on the shared seed and on
		// earlier tests.
		int loves = int.Parse(Engine.TextOf("Love_Counter_Number")), comments = int.Parse(Engine.TextOf("Comment_Counter_Number"));
		// Size labels are the Base_Text lines under the size column, in the order shown.
		Assert.Equal(new[] { "M", "L", "XL" }, Engine.Show("variationColumn/Ukuran").Split('\n').Where(l => l.Contains("/Base_Text = ")).Select(l => l.Split(" = ")[1]));

		string secret = u.Secret;
		// Clearing the user's secret and every session makes the server refuse the next call.
		lock (S.Lock) { u.Secret = ""; S.Sessions.Clear(); }
		App.Do("tap Product_Detail_Controller OnLoveBoxClicked");
		// A refused unlove leaves the count and the loved icon as they were.
		Assert.Equal(loves.ToString(), Engine.TextOf("Love_Counter_Number"));
		Assert.NotNull(Engine.Find("Product_Detail_Controller/love"));
		// With the secret back, the same session works again, and the next unlove lowers the count
		// by one.
		lock (S.Lock) u.Secret = secret;

		App.Do("tap Product_Detail_Controller OnLoveBoxClicked");
		Assert.Equal((loves - 1).ToString(), Engine.TextOf("Love_Counter_Number"));
		Assert.NotNull(Engine.Find("Product_Detail_Controller/loveInactive"));

		// The user id makes the question unique, so App.Shows matches only this run's text.
		string question = "Ada ukuran S? " + u.Id;
		App.Do("tap Product_Detail_Controller OnTambahKomentarClicked");
		Assert.Equal("Toko Sinta", Engine.TextOf("shopNameAddDiscussionText"));
		Assert.Equal("Kemeja Batik Pria", Engine.TextOf("productNameAddDiscussionText"));
		App.Do("type addQuestionInputField " + question, "tap Product_Detail_Controller OnKirimQuestionClicked");
		App.Shows(question);
		// Sending a question raises the comment count by one.
		Assert.Equal((comments + 1).ToString(), Engine.TextOf("Comment_Counter_Number"));

		// A signed-in user's report fills only the first content field; the guest test below also
		// needs a name and an email.
		App.Do("tap Product_Detail_Controller OnActionDotsClicked", "tap Product_Detail_Controller OnReportButtonClicked",
			"type Report_Content_1_Input_Field Barang palsu", "tap Product_Detail_Controller OnKirimReportClicked");
		App.Shows("Terima kasih, laporan Kamu telah terkirim. :)");
		// The report is stored with the user's id and the typed content.
		lock (S.Lock) Assert.Contains(S.Reports, r => r.UserId == u.Id && r.Content == "Barang palsu");
	}

	[Fact]
	public void VariationsWithAFragranceStillListEverySize()
	{
		App.Start();
		// Gives every Kemeja variant a fragrance; the size list must still show all three sizes.
		lock (S.Lock) foreach (var v in S.ProductById(Kemeja).Variants) v.Fragrance = "Melati";
		try
		{
			App.Do("load \"Product Detail\" {ID:" + Kemeja + ",tab:description}");
			Assert.Equal(new[] { "M", "L", "XL" }, Engine.Show("variationColumn/Ukuran").Split('\n').Where(l => l.Contains("/Base_Text = ")).Select(l => l.Split(" = ")[1]));
		}
		finally { lock (S.Lock) foreach (var v in S.ProductById(Kemeja).Variants) v.Fragrance = ""; }
	}

	[Fact]
	public void BackspaceInAQuestionKeepsTheProductAndTheText()
	{
		App.Start();
		LogInNewBuyer();
		// Presses the back key while a question is being written; the product page and the typed
		// text must both stay.
		App.Do("load \"Product Detail\" {ID:" + Kemeja + ",tab:description}", "tap Product_Detail_Controller OnTambahKomentarClicked",
			"type addQuestionInputField Ada warna lain", "key backspace");
		Assert.Equal("Kemeja Batik Pria", Engine.TextOf("Product Detail/Product_Name_Text"));
		Assert.Equal("Ada warna lain", Engine.TextOf("addQuestionInputField"));
	}

	[Fact]
	public void ReviewAfterAPaidPurchaseShowsOnTheShopPage()
	{
		App.Start();
		var u = LogInNewBuyer();
		// A paid order for one Sneakers from the seeded seller, which lets the new user add a
		// review.
		var tx = new Tx { Id = Store.NewId(), UserId = u.Id, State = "paid" };
		lock (S.Lock)
		{
			S.Txs.Add(tx);
			S.Lines.Add(new Line { Id = Store.NewId(), TxId = tx.Id, ProductId = Sneakers, SellerId = "54c0a1b2c3d4e5f601000001", Qty = 1 });
		}
		string review = "Nyaman dipakai " + u.Id;
		App.Do("load \"Product Detail\" {ID:" + Sneakers + ",tab:description}", "tap Product_Detail_Controller OnTambahReviewClicked");
		Assert.Equal("Sneakers Kanvas Putih", Engine.TextOf("productNameAddReviewText"));
		// Four stars and a text; sending returns to the product page.
		App.Do("tap Product_Detail_Controller OnStarClicked 4", "type addReviewInputField " + review, "tap Product_Detail_Controller OnKirimClicked");
		Assert.Equal("Sneakers Kanvas Putih", Engine.TextOf("Product_Name_Text"));
		lock (S.Lock) Assert.Contains(S.Reviews, v => v.UserId == u.Id && v.Rating == 4);

		// The user name on the product page opens the seller's shop page, which lists the new
		// review.
		App.Do("tap Product_Detail_Controller OnUserNameClicked", "wait 2");
		Assert.Equal("Toko Sinta", Engine.TextOf("shopNameText"));
		App.Shows(review);
		// The reviewer's default avatar is saved under persistentDataPath as
		// users_{id}_default.png.
		Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "users_" + u.Id + "_default.png")));
		// A product on the shop page is tapped by its id and opens its detail.
		App.Do("tap " + Kemeja + " OnProductButtonClick");
		Assert.Equal("Kemeja Batik Pria", Engine.TextOf("Product_Name_Text"));
	}

	[Fact]
	public void AShopPictureThatFailsToLoadIsNotCached()
	{
		App.Start();
		var seller = App.NewUser("Penjual Uji");
		// Set under the lock after the user is created. hilang.png is a picture the test expects
		// to fail to load.
		lock (S.Lock) { seller.ShopName = "Toko Uji"; seller.Pict = "hilang.png"; }
		App.Do("load \"Shop Page\" {ID:" + seller.Id + "}", "wait 2");
		Assert.Equal("Toko Uji", Engine.TextOf("shopNameText"));
		// The shop page still shows its name, and no {id}.jpg is cached for the failed picture.
		Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, seller.Id + ".jpg")));
	}

	[Fact]
	public void GuestOpensALinkedProductReportsAndIsSentToLogin()
	{
		App.Start();
		// A guest reaches the product through the deep-link handler and opens the review tab,
		// which still offers the add-review button.
		App.Do("tap DeepLink_Controller GoToProductDetail " + Sneakers, "tap Product_Detail_Controller OnReviewTabClicked");
		Assert.Equal("Sneakers Kanvas Putih", Engine.TextOf("Product_Name_Text"));
		Assert.NotNull(Engine.Find("Product_Detail_Controller/tambahReviewButton"));

		// A GUID makes the content unique to this run.
		string content = "Foto tidak sesuai " + Guid.NewGuid();
		// A guest report takes a name and content. Sending without an email shows the error; once
		// an email is typed, the report is stored.
		App.Do("tap Product_Detail_Controller OnActionDotsClicked", "tap Product_Detail_Controller OnReportButtonClicked",
			"type Report_Name_Input_Field Tamu", "type Report_Content_2_Input_Field " + content, "tap Product_Detail_Controller OnKirimReportClicked");
		App.Shows("Email tidak boleh kosong");
		App.Do("type Report_Email_Input_Field tamu@contoh.test", "tap Product_Detail_Controller OnKirimReportClicked");
		App.Shows("Terima kasih, laporan Kamu telah terkirim. :)");
		lock (S.Lock) Assert.Contains(S.Reports, r => r.Email == "tamu@contoh.test" && r.Content == content);

		// Loving needs an account, so the guest is sent to the login screen.
		App.Do("tap Product_Detail_Controller OnLoveBoxClicked");
		Assert.NotNull(Engine.Find("Login_Controller"));
	}
}
