// Seller jobs: add a product from the camera (with shares), manage "Produk Saya", the e-mail gate, and products
// pulled from Instagram, Twitter and Facebook.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using BackendReplacement;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

public class SellerTests
{
	/// <summary>
	/// Names of the camera form and social-media form controllers, used both as tap targets and as
	/// path roots.
	/// </summary>
	const string Camera = "Add_Product_Camera_Controller", Socmed = "Add_Product_Socmed_Controller";
	/// <summary>
	/// This property hides the Store type inside the class, so static members of the type must be
	/// written in full, as in BackendReplacement.Store.NewId.
	/// </summary>
	static Store Store => BackendServer.Store;

	/// <summary>
	/// A kind plus the first eight hex digits of a new GUID, so ProductNamed's Single finds exactly
	/// one match.
	/// </summary>
	static string NewName(string kind) => kind + " " + Guid.NewGuid().ToString("N").Substring(0, 8);

	// toko with no social network linked (a pull or a share signs in), so each test starts from the same state.
	static void LoginAsSeller()
	{
		// One chained assignment clears all three tokens under the lock.
		lock (Store.Lock) { var toko = Store.UserByEmail("toko@example.test"); toko.TwitterToken = toko.InstagramToken = toko.FbToken = ""; }
		App.LogIn("toko@example.test");
	}

	// Home's add menu → camera → the form with name, price and a category row.
	static void StartCameraProduct(string name, string price) => App.Do("tap Add_Button ShowToggledMenu", "tap Home_Controller OnCameraClicked",
		"type Nama_Barang_Input_Field " + name, "type Harga_Input_Field " + price, "type Deskripsi_Input_Field Batik tulis",
		$"tap {Camera} OnCategoryDropdownClicked", $"tap {Camera} OnCategoryDropdownContentClicked Kemeja_54a100000000000000000121");

	// Opens a dropdown of the camera form with its button and taps one of its rows.
	static string[] Pick(string dropdown, string row) => new[] { $"tap {Camera}/{dropdown}_Dropdown_Button ShowDropDown", $"tap {Camera}/{dropdown}_Dropdown/{row} AssignToDropDownText" };

	/// <summary>
	/// Single throws when no product, or more than one, has the name.
	/// </summary>
	static Product ProductNamed(string name) { lock (Store.Lock) return Store.Products.Single(p => p.Name == name); }

	/// <summary>
	/// Sums the photos in every Facebook album whose name ends with a space and the given word.
	/// </summary>
	static int PhotosIn(string album) { lock (Store.Lock) return Store.FbAlbums.Where(a => a.Name.EndsWith(" " + album)).Sum(a => a.Photos.Count); }

	/// <summary>
	/// Path of a product's row in Produk Saya, found by its id.
	/// </summary>
	static string Row(Product p, string part) => $"{p.Id}/Produk_Item_Base/{part}";

	[Fact]
	public void CameraProductIsUploadedSharedAndListed()
	{
		string name = NewName("Kemeja");
		App.Start();
		LoginAsSeller();
		// Counted before the shares, because earlier tests may already have left photos in the
		// same albums.
		int photos = PhotosIn("Kemeja");
		StartCameraProduct(name, "150000");
		App.Do(Pick("Kondisi", "Kondisi_Preloved"));
		App.Do(Pick("Berat", "Berat_1000"));
		App.Do(Pick("PreOrder", "PreOrder_Ya"));
		App.Do(Pick("Lama_Barang", "Lama_Barang_3"));
		// Picking a row closes the dropdown it came from.
		Assert.Null(Engine.Find(Camera + "/Lama_Barang_Dropdown"));
		// Takes a picture, then turns the single stock into two size rows: M with 5 and L with 3.
		App.Do($"tap {Camera} AssignID 1", $"tap {Camera} ShowDialogConfirmation", $"tap {Camera} CameraButtonPressed",
			$"tap {Camera} FromSingleToMultipleVariety 0", "type Ukuran_1_Input_Field M", "type Stok_1_Input_Field 5",
			$"tap {Camera} AddVariation", "type Ukuran_2_Input_Field L", "type Stok_2_Input_Field 3");
		// Each share is tapped with its own button path, followed by a wait.
		foreach (var net in new[] { "Facebook", "Twitter", "Instagram" })
			App.Do($"tap {Camera} On{net}ShareClicked {Camera}/Share/{net}_Base_Button", "wait 1");
		App.Do($"tap {Camera} OnUploadBarangClicked", "wait 2");

		var p = ProductNamed(name);
		// Preloved is stored as Bekas, weight row 1000 as 1000, PO Ya as true, row 3 as 3 days,
		// and the product has two pictures.
		Assert.Equal(("54a100000000000000000121", "Bekas", 1000, true, 3, 2), (p.CategoryId, p.Condition, p.Weight, p.IsPo, p.PoDays, p.Picts.Count));
		Assert.Equal(new[] { "M:5", "L:3" }, p.Variants.Select(v => v.Size + ":" + v.Qty));
		Assert.Equal("Produk Saya", Application.loadedLevelName);
		Assert.Equal("Rp 150.000", Engine.TextOf(Row(p, "Produk_Item_Info/Produk_Item_Text_Price")));
		// The row's thumbnail is the uploaded picture, 640 pixels wide.
		Assert.Equal(640, Engine.Find(Row(p, "Produk_Item_Image")).GetComponent<Image>().sprite.texture.width);
		// The Facebook share adds two photos to the matching albums.
		Assert.Equal(photos + 2, PhotosIn("Kemeja"));
		// The tweet starts with the name, the shop name and the price written as Rp150.000, and it
		// carries media ids.
		lock (Store.Lock) Assert.Contains(Store.Tweets, t => t.Text.StartsWith(name + " Toko Sinta Rp150.000") && t.MediaIds != "");
		// The Instagram share keeps its text in the InstagramShare component on All_Controller.
		Assert.StartsWith(name, Engine.Find("All_Controller").GetComponent<InstagramShare>().sharedText);
	}

	[Fact]
	public void IncompleteProductIsNotUploaded()
	{
		App.Start();
		LoginAsSeller();
		// With no category chosen, the upload is refused with a message.
		App.Do("tap Add_Button ShowToggledMenu", "tap Home_Controller OnCameraClicked", "type Nama_Barang_Input_Field Kemeja Tanpa Kategori",
			"type Harga_Input_Field 150000", $"tap {Camera} OnUploadBarangClicked");
		App.Shows("Kategori tidak boleh kosong");
		// Once a category is chosen, a price typed with a dot is rejected as not a number, shown
		// in the placeholder, while the chosen category stays.
		App.Do($"tap {Camera} OnCategoryDropdownClicked", $"tap {Camera} OnCategoryDropdownContentClicked Kaos_54a100000000000000000122",
			"type Harga_Input_Field 150.000", $"tap {Camera} OnUploadBarangClicked");
		Assert.Equal("Harga harus berupa angka", Engine.Find("Harga_Input_Field").GetComponent<InputField>().placeholder.GetComponent<Text>().text);
		Assert.Equal("Kaos", Engine.TextOf(Camera + "/categoryChosenText"));
		// A zero price is refused too: the form stays open with its name, and no product of that
		// name is stored.
		App.Do("type Harga_Input_Field 0", $"tap {Camera} OnUploadBarangClicked");
		Assert.Equal("Add Product - Camera", Application.loadedLevelName);
		Assert.Equal("Kemeja Tanpa Kategori", Engine.TextOf("Nama_Barang_Input_Field"));
		lock (Store.Lock) Assert.DoesNotContain(Store.Products, p => p.Name == "Kemeja Tanpa Kategori");
	}

	[Fact]
	public void ReturnPolicyPickedTwiceMakesRoomForItsTermsOnce()
	{
		App.Start();
		LoginAsSeller();
		StartCameraProduct(NewName("Kemeja"), "150000");
		var form = Engine.Find("Add Product - Camera").GetComponent<RectTransform>();
		// Form height before a return policy is chosen.
		float height = form.sizeDelta.y;
		App.Do(Pick("Return_Policy", "Return_Policy_Ya"));
		App.Do(Pick("Return_Policy", "Return_Policy_Ya"));
		// Choosing Ya a second time adds no more room, so the form is exactly 366 taller. Choosing
		// Tidak then takes that room away again.
		Assert.Equal(height + 366, form.sizeDelta.y);
		App.Do(Pick("Return_Policy", "Return_Policy_Tidak"));
		Assert.Equal(height, form.sizeDelta.y);
	}

	[Fact]
	public void MyProductsAreDeactivatedActivatedEditedAndDeleted()
	{
		string name = NewName("Kemeja"), other = NewName("Kemeja");
		App.Start();
		LoginAsSeller();
		StartCameraProduct(name, "150000");
		// A new camera form shows the first tutorial but not the share one; tapping it moves on to
		// the share tutorial.
		Assert.Equal((true, false), (Engine.Find(Camera + "/tutorial") != null, Engine.Find(Camera + "/tutorialShare") != null));
		App.Do($"tap {Camera} OnTutorialClicked");
		Assert.Equal((false, true), (Engine.Find(Camera + "/tutorial") != null, Engine.Find(Camera + "/tutorialShare") != null));
		App.Do($"tap {Camera} OnTutorialClicked2", $"tap {Camera} FromSingleToMultipleVariety 0", "type Ukuran_1_Input_Field M", "type Stok_1_Input_Field 2", $"tap {Camera} OnUploadBarangClicked");
		var p = ProductNamed(name);

		// Tapping an inactive product stays on Produk Saya, and its row then offers Aktifkan.
		App.Do($"tap Produk_Saya_Controller onDeactivateProduct {p.Id}", $"tap Produk_Saya_Controller onProductClick {p.Id}");
		Assert.False(p.IsActive);
		Assert.Equal("Aktifkan", Engine.TextOf(Row(p, "Produk_Item_Info/Activate_Button")));
		Assert.Equal("Produk Saya", Application.loadedLevelName);
		// Once active again, a tap opens its detail.
		App.Do($"tap Produk_Saya_Controller onActivateProduct {p.Id}", $"tap Produk_Saya_Controller onProductClick {p.Id}");
		Assert.True(p.IsActive);
		App.Shows("Product Detail/Product_Name_Text = " + name);

		// Edit opens the camera form without the tutorial, filled from the product: price as plain
		// digits, size M and category Kemeja.
		App.Do("key escape", $"tap Produk_Saya_Controller onEditProduct {p.Id}");
		Assert.Null(Engine.Find(Camera + "/tutorial"));
		Assert.Equal((name, "150000", "M", "Kemeja"), (Engine.TextOf("Nama_Barang_Input_Field"), Engine.TextOf("Harga_Input_Field"), Engine.TextOf("Ukuran_1_Input_Field"), Engine.TextOf(Camera + "/categoryChosenText")));
		// Saving with a new name and price keeps one picture and the M:2 size row.
		App.Do("type Nama_Barang_Input_Field " + other, "type Harga_Input_Field 99000", $"tap {Camera} OnUploadBarangClicked");
		p = ProductNamed(other);
		Assert.Equal((99000L, 1, "M:2"), (p.Price, p.Picts.Count, p.Variants.Single().Size + ":" + p.Variants.Single().Qty));
		Assert.Equal("Rp 99.000", Engine.TextOf(Row(p, "Produk_Item_Info/Produk_Item_Text_Price")));

		// Deleting marks the product Deleted and removes its row.
		App.Do($"tap Produk_Saya_Controller onDeleteProduct {p.Id}");
		Assert.True(p.Deleted);
		Assert.Null(Engine.Find(p.Id));

		// Add product from Produk Saya goes to Home with the add menu open.
		App.Do("tap Produk_Saya_Controller GoToAddProduct");
		Assert.NotNull(Engine.Find("Add_Button/toggled"));
	}

	// A picture the server cannot send (404) is left out of the edit form, not shown or uploaded as a broken one.
	[Fact]
	public void EditLeavesOutAPictureThatFailedToLoad()
	{
		string name = NewName("Kemeja");
		App.Start();
		LoginAsSeller();
		StartCameraProduct(name, "150000");
		App.Do($"tap {Camera} OnUploadBarangClicked");
		var p = ProductNamed(name);
		// Inserted first, so the failed picture takes slot 0 and the real one takes slot 1.
		lock (Store.Lock) p.Picts.Insert(0, "hilang.png");

		App.Do($"tap Produk_Saya_Controller onEditProduct {p.Id}", "wait 1");
		var form = Engine.Find(Camera).GetComponent<Add_Product_Camera_Controller>();
		// Slot 0 stays empty while slot 1 holds the 640 pixel picture, and saving keeps only that
		// one.
		Assert.Null(form.takenImage[0]);
		Assert.Equal(640, form.takenImage[1].texture.width);
		App.Do($"tap {Camera} OnUploadBarangClicked");
		Assert.Single(ProductNamed(name).Picts);
	}

	[Fact]
	public void MyProductsStayAsTheyWereWhenTheSessionHasExpired()
	{
		const string Tas = "54d0a1b2c3d4e5f602000002";
		App.Start();
		LoginAsSeller();
		App.Do("load \"Produk Saya\"");
		User toko; string secret;
		// Clearing the secret and every session makes the server refuse both taps; the secret is
		// put back once they have run.
		lock (Store.Lock) { toko = Store.UserByEmail("toko@example.test"); secret = toko.Secret; toko.Secret = ""; Store.Sessions.Clear(); }
		App.Do($"tap Produk_Saya_Controller onDeactivateProduct {Tas}", $"tap Produk_Saya_Controller onDeleteProduct {Tas}");
		lock (Store.Lock) toko.Secret = secret;
		// The row still offers Nonaktifkan, a connection message shows, and the store keeps the
		// product active and not deleted.
		Assert.Equal("Nonaktifkan", Engine.TextOf(Tas + "/Produk_Item_Base/Produk_Item_Info/Deactivate_Button"));
		App.Shows("Ada masalah dengan koneksi Kamu. :)");
		lock (Store.Lock) Assert.Equal((true, false), (Store.ProductById(Tas).IsActive, Store.ProductById(Tas).Deleted));
	}

	[Fact]
	public void AThumbnailTheServerLacksLeavesTheRowPictureAsItWas()
	{
		const string Tas = "54d0a1b2c3d4e5f602000002", Picture = "products/" + Tas + "/ransel-1.png";
		App.Start();
		LoginAsSeller();
		byte[] image;
		// Removed only for the page load and put back after it, so the seeded product keeps its
		// picture for other tests. The row image is left without a sprite.
		lock (Store.Lock) Store.Images.Remove(Picture, out image);
		App.Do("load \"Produk Saya\"", "wait 1");
		lock (Store.Lock) Store.Images[Picture] = image;
		Assert.Null(Engine.Find(Tas + "/Produk_Item_Base/Produk_Item_Image").GetComponent<Image>().sprite);
	}

	[Fact]
	public void AFailedEmailCheckShowsTheErrorNotTheVerifyWindow()
	{
		App.Start();
		var u = App.NewUser("Penjual Baru");
		// Marked unverified, then the session is broken, so the e-mail check itself fails.
		u.EmailVerified = false;
		App.LogIn(u.Email);
		lock (Store.Lock) { u.Secret = ""; Store.Sessions.Clear(); }
		App.Do("load \"Produk Saya\"");
		// A failed check shows the connection message instead of the verify window.
		Assert.Null(Engine.Find("Produk_Saya_Controller/verifikasiAkunWindow"));
		App.Shows("Ada masalah dengan koneksi Kamu. :)");
	}

	[Fact]
	public async Task UnverifiedEmailGatesMyProductsUntilTheLinkIsOpened()
	{
		// A fresh address on each run, so registration never meets an existing account.
		string email = "penjual-" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.test";
		App.Start();
		App.Do("load Register", "type Register_Controller/username " + email, "type Register_Controller/password rahasia123",
			"type Register_Controller/confirmPassword rahasia123", "type Register_Controller/fullname Penjual Baru",
			"tap Register_Controller ToggleChecklist", "tap Register_Controller OnRegisterClicked", "load \"Produk Saya\"");
		// A new unverified seller sees the verify window with the address in it.
		Assert.Equal(email, Engine.TextOf("Produk_Saya_Controller/verifikasiAkunWindow/Email_Text"));
		App.Do("tap Produk_Saya_Controller onSendEmailVerification");
		App.Shows("Email verifikasi sudah dikirim ke " + email);

		string link;
		// Mail is written to the store's log. The link is the text after verify link: in the last
		// mail sent to the address.
		lock (Store.Log) link = Store.Log.Last(l => l.StartsWith("[mail] to " + email)).Split("verify link: ")[1];
		// Opening the link with a plain client verifies the address.
		await new HttpClient().GetStringAsync(link);
		App.Do("load \"Produk Saya\"");
		Assert.Null(Engine.Find("Produk_Saya_Controller/verifikasiAkunWindow"));
		// Once verified, the page shows the empty-list message and no product rows.
		App.Shows("Kamu belum punya produk");
		Assert.Null(Engine.Find("Produk_Saya_Controller/content/Produk_Item"));
	}

	[Fact]
	public void InstagramPhotosBecomeTwoProducts()
	{
		string first = NewName("Kaos"), second = NewName("Tas");
		// Path prefixes of the photo strip and of the product groups below it.
		const string Strip = "Canvas/Thumbnails/Thumbnail_Mask_", Group = "Canvas/ScrollView/Content/Produk_";
		App.Start();
		LoginAsSeller();
		// Pull Instagram opens with its first tutorial only.
		App.Do("tap Add_Button ShowToggledMenu", "tap Home_Controller OnPullInstagramClicked", "wait 1");
		Assert.Equal((true, false), (Engine.Find("Pull_Instagram_Controller/tutorialPull1") != null, Engine.Find("Pull_Instagram_Controller/tutorialPull2") != null));
		App.Do("tap Pull_Instagram_Controller OnImportFotoClicked");
		// Import with no grouped photo is refused.
		App.Shows("Foto produk kamu masih kosong");
		// Photos 1 and 2 go into group 1, whose name grows from 1_-1 to 1_-1_0 after the first
		// photo; photo 3 goes into group 2. A third, empty group then appears.
		foreach (var (photo, slot) in new[] { (1, "1_-1/Produk_Thumbnails/Thumbnails_Mask_1"), (2, "1_-1_0/Produk_Thumbnails/Thumbnails_Mask_2"), (3, "2_-1/Produk_Thumbnails/Thumbnails_Mask_1") })
			App.Do($"tap Pull_Instagram_Controller onThumbnailDown {Strip}{photo}/Thumbnail_Image", $"tap Pull_Instagram_Controller OnThumbnailBelowDrop {Group}{slot}/Thumbnails",
				$"tap Pull_Instagram_Controller onThumbnailEndDrag {Strip}{photo}/Thumbnail_Image");
		App.Shows("PRODUK #3");
		App.Do("tap Pull_Instagram_Controller OnImportFotoClicked");
		// Import opens the social form on Produk 1 of the two groups.
		App.Shows("headerText = Produk 1");
		// The Twitter share is chosen for this import.
		App.Do($"tap {Socmed} OnTwitterShareClicked {Socmed}/Share/Twitter_Base_Button", "wait 1");

		App.Do("type Nama_Barang_Input_Field " + first, "type Harga_Input_Field 85000", $"tap {Socmed} OnCategoryDropdownClicked",
			$"tap {Socmed} OnCategoryDropdownContentClicked Kaos_54a100000000000000000122", $"tap {Socmed} FromSingleToMultipleVariety 0");
		// Each tuple holds a dropdown's method part, its content object and the row to pick.
		foreach (var (dropdown, content, row) in new[] { ("Condition", "condition", "Bekas_Condition"), ("Weight", "weight", "Weight_1000"), ("PreOrder", "preOrder", "PreOrder_Ya"),
			("ProvisioningTime", "provisioningTime", "Provisioning_Time_7"), ("ReturnPolicy", "returnPolicy", "Return_Policy_Tidak") })
			App.Do($"tap {Socmed} On{dropdown}DropdownClicked", $"tap {Socmed} On{dropdown}DropdownContentClicked {Socmed}/{content}DropdownContent/{row}");
		App.Do($"type {Socmed}/size1/Ukuran_1_Input_Field L", $"type {Socmed}/stock1/Stok_1_Input_Field 4", $"tap {Socmed} OnUploadBarangClicked");
		// Upload moves on to Produk 2, with the category and stock fields reset.
		App.Shows("headerText = Produk 2");
		Assert.Equal(("Pilih Kategori", ""), (Engine.TextOf(Socmed + "/categoryChosenText"), Engine.TextOf(Socmed + "/stock1/Stok_1_Input_Field")));
		App.Do("type Nama_Barang_Input_Field " + second, "type Harga_Input_Field 120000", $"tap {Socmed} OnCategoryDropdownClicked",
			$"tap {Socmed} OnCategoryDropdownContentClicked Ransel_54a100000000000000000312", $"tap {Socmed} OnUploadBarangClicked", "wait 1");

		var (a, b) = (ProductNamed(first), ProductNamed(second));
		// Group 1 gave two pictures and the L:4 size row. Group 2 gave one picture and no size
		// rows, so its stock is 1.
		Assert.Equal((true, 2, "L:4"), (a.FromSocmed, a.Picts.Count, a.Variants.Single().Size + ":" + a.Variants.Single().Qty));
		Assert.Equal(("Bekas", 1000, true, 7), (a.Condition, a.Weight, a.IsPo, a.PoDays));
		Assert.Equal((true, 1, 1, "54a100000000000000000312"), (b.FromSocmed, b.Picts.Count, b.Stock, b.CategoryId));
		Assert.Equal("Produk Saya", Application.loadedLevelName);
		App.Shows(second);
		// Only the first product's tweet is checked.
		lock (Store.Lock) Assert.Contains(Store.Tweets, t => t.Text.StartsWith(first + " "));
		// No Instagram share was chosen, so its text stays empty.
		Assert.Equal("", Engine.Find("All_Controller").GetComponent<InstagramShare>().sharedText);
	}

	/// <summary>
	/// The tap prefix ends with a space, so a method name follows it directly.
	/// </summary>
	const string Ig = "tap Pull_Instagram_Controller ", IgStrip = "Canvas/Thumbnails/Thumbnail_Mask_", IgGroup = "Canvas/ScrollView/Content/Produk_";

	// A new seller whose linked Instagram account holds these photos, on Pull Instagram.
	static void PullInstagram(params string[] media)
	{
		var u = App.NewUser("Penjual Instagram");
		lock (Store.Lock)
		{
			// Id, username and token all come from one new id, so each seller links an account of
			// its own.
			u.InstagramId = BackendReplacement.Store.NewId(); u.InstagramUsername = "ig_" + u.InstagramId; u.InstagramToken = "ig-token-" + u.InstagramId;
			Store.Social.Add(new SocialAccount { Network = "instagram", Id = u.InstagramId, Username = u.InstagramUsername, Media = media.ToList() });
		}
		App.LogIn(u.Email);
		App.Do("load \"Pull Instagram\"", "wait 1");
	}

	/// <summary>
	/// IgPhotos(3) gives ig-1.png, ig-2.png and ig-3.png.
	/// </summary>
	static string[] IgPhotos(int count) => Enumerable.Range(1, count).Select(i => $"ig-{i}.png").ToArray();

	/// <summary>
	/// Slot("1_-1", 1) is the thumbnails object of slot 1 in group Produk_1_-1.
	/// </summary>
	static string Slot(string group, int mask) => $"{IgGroup}{group}/Produk_Thumbnails/Thumbnails_Mask_{mask}/Thumbnails";

	/// <summary>
	/// A drag from the strip into a group slot: press, drop on the slot, end the drag.
	/// </summary>
	static string[] StripToGroup(int photo, string slot) => new[] { $"{Ig}onThumbnailDown {IgStrip}{photo}/Thumbnail_Image", $"{Ig}OnThumbnailBelowDrop {slot}", $"{Ig}onThumbnailEndDrag {IgStrip}{photo}/Thumbnail_Image" };

	/// <summary>
	/// A drag that starts on a group slot and ends with the given drop method on the target.
	/// </summary>
	static string[] GroupTo(string slot, string method, string target) => new[] { $"{Ig}OnThumbnailBelowDown {slot}", $"{Ig}{method} {target}" };

	/// <summary>
	/// A strip photo counts as shown when its image is enabled.
	/// </summary>
	static bool OnStrip(int photo) => Engine.Find($"{IgStrip}{photo}/Thumbnail_Image").GetComponent<Image>().enabled;

	[Fact]
	public void InstagramStripShowsNextOnlyWhileMorePhotosFollow()
	{
		const string Next = "Canvas/Thumbnails/Next_Thumbnails";
		App.Start();
		PullInstagram(IgPhotos(5));
		// Five photos fit one strip page, so there is no Next.
		Assert.Null(Engine.Find(Next));
		App.Start();
		PullInstagram(IgPhotos(6));
		// With six photos, Next is there after paging forward and back.
		App.Do(Ig + "OnNextClicked", Ig + "OnPrevClicked");
		Assert.NotNull(Engine.Find(Next));
	}

	[Fact]
	public void InstagramPhotoThatFailsToDownloadIsNotCached()
	{
		string gone = "ig-gone-" + Guid.NewGuid().ToString("N");
		App.Start();
		PullInstagram("ig-1.png", gone + ".png");
		// Each downloaded photo is cached as Original_Instagram_{name}.jpg, and the missing one
		// leaves no file.
		bool Cached(string media) => File.Exists(Path.Combine(Application.persistentDataPath, "Original_Instagram_" + media + ".jpg"));
		Assert.Equal((true, false), (Cached("ig-1"), Cached(gone)));
	}

	[Fact]
	public void InstagramGroupsHoldEachPhotoOnceWithOneEmptyGroupBelow()
	{
		App.Start();
		PullInstagram(IgPhotos(6));
		// Photo 1 into group 1, back to the strip and into group 1 again: group 2 still waits below.
		App.Do(StripToGroup(1, Slot("1_-1", 1)));
		// Photo 1 is dragged out of group 1, by then named 1_-1_0, back onto its strip image.
		App.Do(GroupTo(Slot("1_-1_0", 1), "OnThumbnailDrop", IgStrip + "1/Thumbnail_Image"));
		App.Do(StripToGroup(1, Slot("1_-1", 1)));
		// No PRODUK #3 means taking the photo back and dropping it again made no extra group.
		Assert.DoesNotContain("PRODUK #3", App.Screen);

		// Group 1 filled; its fifth photo moves to group 2 and leaves its slot.
		foreach (var (photo, group) in new[] { (2, "1_-1_0"), (3, "1_-1_0_1"), (4, "1_-1_0_1_2"), (5, "1_-1_0_1_2_3") })
			App.Do(StripToGroup(photo, Slot(group, photo)));
		// Each photo adds one suffix to the group's name, so photo k is dropped into the name
		// reached after k - 1 photos. Five photos give 1_-1_0_1_2_3_4, the name dragged from here.
		App.Do(GroupTo(Slot("1_-1_0_1_2_3_4", 5), "OnThumbnailBelowDrop", Slot("2_-1", 1)));
		// The group name is one suffix shorter afterwards, and slot 5 shows the controller's
		// default sprite.
		Assert.Equal(Engine.Find("Pull_Instagram_Controller").GetComponent<Pull_Instagram_Controller>().defaultSpriteForThumbnail,
			Engine.Find(Slot("1_-1_0_1_2_3", 5) + "/Image").GetComponent<Image>().sprite);
	}

	// Six photos pulled, photo 1 in group 1, then photo 2 dropped on it: the two swap.
	static void SwapStripPhotoTwoWithGroupPhotoOne()
	{
		App.Start();
		PullInstagram(IgPhotos(6));
		App.Do(StripToGroup(1, Slot("1_-1", 1)));
		// Photo 2 is dropped onto slot 1 of group 1, which already holds photo 1.
		App.Do(StripToGroup(2, Slot("1_-1_0", 1)));
	}

	[Fact]
	public void InstagramPhotoSwappedIntoAGroupLeavesTheStripAndGoesBack()
	{
		// The strip, shown again, lists photo 1 only.
		SwapStripPhotoTwoWithGroupPhotoOne();
		// Paging forward and back redraws the strip.
		App.Do(Ig + "OnNextClicked", Ig + "OnPrevClicked");
		Assert.Equal((true, false), (OnStrip(1), OnStrip(2)));
		// Dragged back onto its strip image, photo 2 shows again, and group 1 stays under its
		// empty name 1_-1.
		App.Do(GroupTo(Slot("1_-1_0", 1), "OnThumbnailDrop", IgStrip + "2/Thumbnail_Image"));
		Assert.True(OnStrip(2));
		Assert.NotNull(Engine.Find(IgGroup + "1_-1"));
	}

	[Fact]
	public void InstagramPhotoSwappedBackToTheStripKeepsItsIndex()
	{
		// Photo 1, swapped out to the strip's second slot, goes on into group 2.
		SwapStripPhotoTwoWithGroupPhotoOne();
		// Photo 1 now sits in the strip's second slot. Dragging it from there into group 2 leaves
		// neither strip slot shown after a redraw.
		App.Do(StripToGroup(2, Slot("2_-1", 1)));
		App.Do(Ig + "OnNextClicked", Ig + "OnPrevClicked");
		Assert.Equal((false, false), (OnStrip(1), OnStrip(2)));
	}

	[Fact]
	public void TwitterAndFacebookMediaAreListedForImport()
	{
		App.Start();
		LoginAsSeller();
		// A Twitter pull: strip photo 2 goes into group 1, then import.
		App.Do("tap Add_Button ShowToggledMenu", "tap Home_Controller OnPullTwitterClicked", "wait 1",
			"tap Pull_Twitter_Controller onThumbnailDown Canvas/Thumbnails/Thumbnail_Mask_2/Thumbnail_Image",
			"tap Pull_Twitter_Controller OnThumbnailBelowDrop Canvas/ScrollView/Content/Produk_1_-1/Produk_Thumbnails/Thumbnails_Mask_1/Thumbnails",
			"tap Pull_Twitter_Controller OnImportFotoClicked");
		// The form gets the 320 pixel picture. A Facebook share is offered, but not a Twitter one,
		// since that is the source.
		Assert.Equal(320, Engine.Find(Socmed).GetComponent<Add_Product_Socmed_Controller>().takenImage[0].texture.width);
		Assert.NotNull(Engine.Find(Socmed + "/Share/Facebook_Base_Button"));
		Assert.Null(Engine.Find(Socmed + "/Share/Twitter_Base_Button"));

		// A Facebook pull first needs an album, picked by its thumbnail.
		App.Do("key escape", "tap Pull_Twitter_Controller Back", "tap Home_Controller OnPullFacebookClicked", "wait 1",
			"tap Pull_Facebook_Album_Controller OnThumbnailClicked Thumbnail_1_110000000000001/Button",
			"tap Pull_Facebook_Controller onThumbnailDown Canvas/Thumbnails/Thumbnail_Mask_3/Thumbnail_Image",
			"tap Pull_Facebook_Controller OnThumbnailBelowDrop Canvas/ScrollView/Content/Produk_1_-1/Produk_Thumbnails/Thumbnails_Mask_1/Thumbnails",
			"tap Pull_Facebook_Controller OnImportFotoClicked");
		Assert.Equal(320, Engine.Find(Socmed).GetComponent<Add_Product_Socmed_Controller>().takenImage[0].texture.width);
		// After a Facebook import, the Facebook share is not offered.
		Assert.Null(Engine.Find(Socmed + "/Share/Facebook_Base_Button"));
	}

	// Seven pictures on the social stand-in; the seventh (on the second page) has no image file yet, so its download fails.
	static List<string> SevenMedia(string prefix)
	{
		// Names such as tw-<eight hex digits>-1.png, unique per run. Only the first six get 320 by
		// 320 images.
		var files = Enumerable.Range(1, 7).Select(k => $"{prefix}-{Guid.NewGuid().ToString("N").Substring(0, 8)}-{k}.png").ToList();
		lock (Store.Lock) foreach (var f in files.Take(6)) Store.Images["social/" + f] = Png.Make(320, 320, f);
		return files;
	}

	// Next to the last page and back (Next shows again); the failed picture is not cached and is fetched on the next
	// visit. Then the first page's five photos fill group 1 and its first photo moves to group 2: group 1's fifth slot empties.
	static void PageAndRegroup(string controller, string network, List<string> files, Sprite blank)
	{
		const string Next = "Canvas/Thumbnails/Next_Thumbnails", Content = "Canvas/ScrollView/Content/";
		// Cache file of the seventh picture, named from its file name without the extension.
		string failed = Path.Combine(Application.persistentDataPath, $"Original_{network}_{Path.GetFileNameWithoutExtension(files[6])}.jpg");
		App.Do($"tap {controller} OnNextClicked");
		Assert.Null(Engine.Find(Next));
		Assert.False(File.Exists(failed));
		App.Do($"tap {controller} OnPrevClicked");
		Assert.NotNull(Engine.Find(Next));
		// Adding the seventh image now lets the next visit to its page fetch and cache it.
		lock (Store.Lock) Store.Images["social/" + files[6]] = Png.Make(320, 320, files[6]);
		App.Do($"tap {controller} OnNextClicked", $"tap {controller} OnPrevClicked");
		Assert.True(File.Exists(failed));
		string full = "Produk_1_-1";
		// k is raised before the suffix is added, so each pass appends _(k - 1). The name is
		// Produk_1_-1_0 after the first photo and Produk_1_-1_0_1_2_3_4 after the fifth; photo k
		// lands in slot k of the name it has at that moment.
		for (int k = 1; k <= 5; k++, full += "_" + (k - 2))
			App.Do($"tap {controller} onThumbnailDown Canvas/Thumbnails/Thumbnail_Mask_{k}/Thumbnail_Image",
				$"tap {controller} OnThumbnailBelowDrop {Content}{full}/Produk_Thumbnails/Thumbnails_Mask_{k}/Thumbnails");
		// The photo in slot 1 of the full group moves to group 2.
		App.Do($"tap {controller} OnThumbnailBelowDown {Content}{full}/Produk_Thumbnails/Thumbnails_Mask_1/Thumbnails",
			$"tap {controller} OnThumbnailBelowDrop {Content}Produk_2_-1/Produk_Thumbnails/Thumbnails_Mask_1/Thumbnails");
		// The group, now one suffix shorter, must hold in slot 5 the very sprite object passed in
		// as blank.
		Assert.Same(blank, Engine.Find($"{Content}Produk_1_-1_0_1_2_3/Produk_Thumbnails/Thumbnails_Mask_5/Thumbnails/Image").GetComponent<Image>().sprite);
	}

	[Fact]
	public void TwitterMediaPageBackAndForthAndLeaveAFullGroup()
	{
		App.Start();
		var files = SevenMedia("tw");
		string name = "tw_" + Guid.NewGuid().ToString("N").Substring(0, 8);
		// A Twitter account under a random name holds the seven pictures.
		lock (Store.Lock) Store.Social.Add(new SocialAccount { Network = "twitter", Id = name, Username = name, Media = files });
		LoginAsSeller();
		// The screen-name setting applies only while the pull opens.
		App.WithSetting("TWITTER_SCREEN_NAME", name, () => App.Do("tap Add_Button ShowToggledMenu", "tap Home_Controller OnPullTwitterClicked", "wait 1"));
		PageAndRegroup("Pull_Twitter_Controller", "Twitter", files, Engine.Find("Pull_Twitter_Controller").GetComponent<Pull_Twitter_Controller>().defaultSpriteForThumbnail);
	}

	[Fact]
	public void FacebookMediaPageBackAndForthAndLeaveAFullGroup()
	{
		App.Start();
		// The clock's ticks make the album id unique.
		var album = new FbAlbum { Id = "12" + DateTime.UtcNow.Ticks, Name = "Album Uji", FbId = "100000000000001", Token = "fb-token-100000000000001", Photos = SevenMedia("fb") };
		int number;
		// Counts this account's albums that have photos, this one included; the count is the
		// number in the album thumbnail's name.
		lock (Store.Lock) { Store.FbAlbums.Add(album); number = Store.FbAlbums.Count(a => (a.FbId == album.FbId || a.Token == album.Token) && a.Photos.Count > 0); }
		LoginAsSeller();
		App.Do("tap Add_Button ShowToggledMenu", "tap Home_Controller OnPullFacebookClicked", "wait 1",
			$"tap Pull_Facebook_Album_Controller OnThumbnailClicked Thumbnail_{number}_{album.Id}/Button");
		PageAndRegroup("Pull_Facebook_Controller", "Facebook", album.Photos, Engine.Find("Pull_Facebook_Controller").GetComponent<Pull_Facebook_Controller>().defaultSpriteForThumbnail);
	}
}
