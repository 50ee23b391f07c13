// Seller jobs: add a product from the camera (with shares), manage "Produk Saya", the e-mail gate, and products
// pulled from Instagram, Twitter and Facebook.
using System;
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
	const string Camera = "Add_Product_Camera_Controller", Socmed = "Add_Product_Socmed_Controller";
	static Store Store => BackendServer.Store;

	static string NewName(string kind) => kind + " " + Guid.NewGuid().ToString("N").Substring(0, 8);

	// toko with no social network linked (a pull or a share signs in), so each test starts from the same state.
	static void LoginAsSeller()
	{
		lock (Store.Lock) { var toko = Store.UserByEmail("toko@example.test"); toko.TwitterToken = toko.InstagramToken = toko.FbToken = ""; }
		App.LogIn("toko@example.test");
	}

	// Home's add menu → camera → the form with name, price and a category row.
	static void StartCameraProduct(string name, string price) => App.Do("tap Add_Button ShowToggledMenu", "tap Home_Controller OnCameraClicked",
		"type Nama_Barang_Input_Field " + name, "type Harga_Input_Field " + price, "type Deskripsi_Input_Field Batik tulis",
		$"tap {Camera} OnCategoryDropdownClicked", $"tap {Camera} OnCategoryDropdownContentClicked Kemeja_54a100000000000000000121");

	// Opens a dropdown of the camera form with its button and taps one of its rows.
	static string[] Pick(string dropdown, string row) => new[] { $"tap {Camera}/{dropdown}_Dropdown_Button ShowDropDown", $"tap {Camera}/{dropdown}_Dropdown/{row} AssignToDropDownText" };

	static Product ProductNamed(string name) { lock (Store.Lock) return Store.Products.Single(p => p.Name == name); }

	static int PhotosIn(string album) { lock (Store.Lock) return Store.FbAlbums.Where(a => a.Name.EndsWith(" " + album)).Sum(a => a.Photos.Count); }

	static string Row(Product p, string part) => $"{p.Id}/Produk_Item_Base/{part}";

	[Fact]
	public void CameraProductIsUploadedSharedAndListed()
	{
		string name = NewName("Kemeja");
		App.Start();
		LoginAsSeller();
		int photos = PhotosIn("Kemeja");
		StartCameraProduct(name, "150000");
		App.Do(Pick("Kondisi", "Kondisi_Preloved"));
		App.Do(Pick("Berat", "Berat_1000"));
		App.Do(Pick("PreOrder", "PreOrder_Ya"));
		App.Do(Pick("Lama_Barang", "Lama_Barang_3"));
		Assert.Null(Engine.Find(Camera + "/Lama_Barang_Dropdown"));
		App.Do($"tap {Camera} AssignID 1", $"tap {Camera} ShowDialogConfirmation", $"tap {Camera} CameraButtonPressed",
			$"tap {Camera} FromSingleToMultipleVariety 0", "type Ukuran_1_Input_Field M", "type Stok_1_Input_Field 5",
			$"tap {Camera} AddVariation", "type Ukuran_2_Input_Field L", "type Stok_2_Input_Field 3");
		foreach (var net in new[] { "Facebook", "Twitter", "Instagram" })
			App.Do($"tap {Camera} On{net}ShareClicked {Camera}/Share/{net}_Base_Button", "wait 1");
		App.Do($"tap {Camera} OnUploadBarangClicked", "wait 2");

		var p = ProductNamed(name);
		Assert.Equal(("54a100000000000000000121", "Bekas", 1000, true, 3, 2), (p.CategoryId, p.Condition, p.Weight, p.IsPo, p.PoDays, p.Picts.Count));
		Assert.Equal(new[] { "M:5", "L:3" }, p.Variants.Select(v => v.Size + ":" + v.Qty));
		Assert.Equal("Produk Saya", Application.loadedLevelName);
		Assert.Equal("Rp 150.000", Engine.TextOf(Row(p, "Produk_Item_Info/Produk_Item_Text_Price")));
		Assert.Equal(640, Engine.Find(Row(p, "Produk_Item_Image")).GetComponent<Image>().sprite.texture.width);
		Assert.Equal(photos + 2, PhotosIn("Kemeja"));
		lock (Store.Lock) Assert.Contains(Store.Tweets, t => t.Text.StartsWith(name + " Toko Sinta Rp150.000") && t.MediaIds != "");
		Assert.StartsWith(name, Engine.Find("All_Controller").GetComponent<InstagramShare>().sharedText);
	}

	[Fact]
	public void IncompleteProductIsNotUploaded()
	{
		App.Start();
		LoginAsSeller();
		App.Do("tap Add_Button ShowToggledMenu", "tap Home_Controller OnCameraClicked", "type Nama_Barang_Input_Field Kemeja Tanpa Kategori",
			"type Harga_Input_Field 150000", $"tap {Camera} OnUploadBarangClicked");
		App.Shows("Kategori tidak boleh kosong");
		App.Do($"tap {Camera} OnCategoryDropdownClicked", $"tap {Camera} OnCategoryDropdownContentClicked Kaos_54a100000000000000000122",
			"type Harga_Input_Field 150.000", $"tap {Camera} OnUploadBarangClicked");
		Assert.Equal("Harga harus berupa angka", Engine.Find("Harga_Input_Field").GetComponent<InputField>().placeholder.GetComponent<Text>().text);
		Assert.Equal("Kaos", Engine.TextOf(Camera + "/categoryChosenText"));
		lock (Store.Lock) Assert.DoesNotContain(Store.Products, p => p.Name == "Kemeja Tanpa Kategori");
	}

	[Fact]
	public void ReturnPolicyPickedTwiceMakesRoomForItsTermsOnce()
	{
		App.Start();
		LoginAsSeller();
		StartCameraProduct(NewName("Kemeja"), "150000");
		var form = Engine.Find("Add Product - Camera").GetComponent<RectTransform>();
		float height = form.sizeDelta.y;
		App.Do(Pick("Return_Policy", "Return_Policy_Ya"));
		App.Do(Pick("Return_Policy", "Return_Policy_Ya"));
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
		Assert.Equal((true, false), (Engine.Find(Camera + "/tutorial") != null, Engine.Find(Camera + "/tutorialShare") != null));
		App.Do($"tap {Camera} OnTutorialClicked");
		Assert.Equal((false, true), (Engine.Find(Camera + "/tutorial") != null, Engine.Find(Camera + "/tutorialShare") != null));
		App.Do($"tap {Camera} OnTutorialClicked2", $"tap {Camera} FromSingleToMultipleVariety 0", "type Ukuran_1_Input_Field M", "type Stok_1_Input_Field 2", $"tap {Camera} OnUploadBarangClicked");
		var p = ProductNamed(name);

		App.Do($"tap Produk_Saya_Controller onDeactivateProduct {p.Id}", $"tap Produk_Saya_Controller onProductClick {p.Id}");
		Assert.False(p.IsActive);
		Assert.Equal("Aktifkan", Engine.TextOf(Row(p, "Produk_Item_Info/Activate_Button")));
		Assert.Equal("Produk Saya", Application.loadedLevelName);
		App.Do($"tap Produk_Saya_Controller onActivateProduct {p.Id}", $"tap Produk_Saya_Controller onProductClick {p.Id}");
		Assert.True(p.IsActive);
		App.Shows("Product Detail/Product_Name_Text = " + name);

		App.Do("key escape", $"tap Produk_Saya_Controller onEditProduct {p.Id}");
		Assert.Null(Engine.Find(Camera + "/tutorial"));
		Assert.Equal((name, "150000", "M", "Kemeja"), (Engine.TextOf("Nama_Barang_Input_Field"), Engine.TextOf("Harga_Input_Field"), Engine.TextOf("Ukuran_1_Input_Field"), Engine.TextOf(Camera + "/categoryChosenText")));
		App.Do("type Nama_Barang_Input_Field " + other, "type Harga_Input_Field 99000", $"tap {Camera} OnUploadBarangClicked");
		p = ProductNamed(other);
		Assert.Equal((99000L, 1, "M:2"), (p.Price, p.Picts.Count, p.Variants.Single().Size + ":" + p.Variants.Single().Qty));
		Assert.Equal("Rp 99.000", Engine.TextOf(Row(p, "Produk_Item_Info/Produk_Item_Text_Price")));

		App.Do($"tap Produk_Saya_Controller onDeleteProduct {p.Id}");
		Assert.True(p.Deleted);
		Assert.Null(Engine.Find(p.Id));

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
		lock (Store.Lock) p.Picts.Insert(0, "hilang.png");

		App.Do($"tap Produk_Saya_Controller onEditProduct {p.Id}", "wait 1");
		var form = Engine.Find(Camera).GetComponent<Add_Product_Camera_Controller>();
		Assert.Null(form.takenImage[0]);
		Assert.Equal(640, form.takenImage[1].texture.width);
		App.Do($"tap {Camera} OnUploadBarangClicked");
		Assert.Single(ProductNamed(name).Picts);
	}

	[Fact]
	public async Task UnverifiedEmailGatesMyProductsUntilTheLinkIsOpened()
	{
		string email = "penjual-" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.test";
		App.Start();
		App.Do("load Register", "type Register_Controller/username " + email, "type Register_Controller/password rahasia123",
			"type Register_Controller/confirmPassword rahasia123", "type Register_Controller/fullname Penjual Baru",
			"tap Register_Controller ToggleChecklist", "tap Register_Controller OnRegisterClicked", "load \"Produk Saya\"");
		Assert.Equal(email, Engine.TextOf("Produk_Saya_Controller/verifikasiAkunWindow/Email_Text"));
		App.Do("tap Produk_Saya_Controller onSendEmailVerification");
		App.Shows("Email verifikasi sudah dikirim ke " + email);

		string link;
		lock (Store.Log) link = Store.Log.Last(l => l.StartsWith("[mail] to " + email)).Split("verify link: ")[1];
		await new HttpClient().GetStringAsync(link);
		App.Do("load \"Produk Saya\"");
		Assert.Null(Engine.Find("Produk_Saya_Controller/verifikasiAkunWindow"));
		App.Shows("Kamu belum punya produk");
	}

	[Fact]
	public void InstagramPhotosBecomeTwoProducts()
	{
		string first = NewName("Kaos"), second = NewName("Tas");
		const string Strip = "Canvas/Thumbnails/Thumbnail_Mask_", Group = "Canvas/ScrollView/Content/Produk_";
		App.Start();
		LoginAsSeller();
		App.Do("tap Add_Button ShowToggledMenu", "tap Home_Controller OnPullInstagramClicked", "wait 1");
		Assert.Equal((true, false), (Engine.Find("Pull_Instagram_Controller/tutorialPull1") != null, Engine.Find("Pull_Instagram_Controller/tutorialPull2") != null));
		App.Do("tap Pull_Instagram_Controller OnImportFotoClicked");
		App.Shows("Foto produk kamu masih kosong");
		foreach (var (photo, slot) in new[] { (1, "1_-1/Produk_Thumbnails/Thumbnails_Mask_1"), (2, "1_-1_0/Produk_Thumbnails/Thumbnails_Mask_2"), (3, "2_-1/Produk_Thumbnails/Thumbnails_Mask_1") })
			App.Do($"tap Pull_Instagram_Controller onThumbnailDown {Strip}{photo}/Thumbnail_Image", $"tap Pull_Instagram_Controller OnThumbnailBelowDrop {Group}{slot}/Thumbnails",
				$"tap Pull_Instagram_Controller onThumbnailEndDrag {Strip}{photo}/Thumbnail_Image");
		App.Shows("PRODUK #3");
		App.Do("tap Pull_Instagram_Controller OnImportFotoClicked");
		App.Shows("headerText = Produk 1");
		App.Do($"tap {Socmed} OnTwitterShareClicked {Socmed}/Share/Twitter_Base_Button", "wait 1");

		App.Do("type Nama_Barang_Input_Field " + first, "type Harga_Input_Field 85000", $"tap {Socmed} OnCategoryDropdownClicked",
			$"tap {Socmed} OnCategoryDropdownContentClicked Kaos_54a100000000000000000122", $"tap {Socmed} FromSingleToMultipleVariety 0");
		foreach (var (dropdown, content, row) in new[] { ("Condition", "condition", "Bekas_Condition"), ("Weight", "weight", "Weight_1000"), ("PreOrder", "preOrder", "PreOrder_Ya"),
			("ProvisioningTime", "provisioningTime", "Provisioning_Time_7"), ("ReturnPolicy", "returnPolicy", "Return_Policy_Tidak") })
			App.Do($"tap {Socmed} On{dropdown}DropdownClicked", $"tap {Socmed} On{dropdown}DropdownContentClicked {Socmed}/{content}DropdownContent/{row}");
		App.Do($"type {Socmed}/size1/Ukuran_1_Input_Field L", $"type {Socmed}/stock1/Stok_1_Input_Field 4", $"tap {Socmed} OnUploadBarangClicked");
		App.Shows("headerText = Produk 2");
		Assert.Equal(("Pilih Kategori", ""), (Engine.TextOf(Socmed + "/categoryChosenText"), Engine.TextOf(Socmed + "/stock1/Stok_1_Input_Field")));
		App.Do("type Nama_Barang_Input_Field " + second, "type Harga_Input_Field 120000", $"tap {Socmed} OnCategoryDropdownClicked",
			$"tap {Socmed} OnCategoryDropdownContentClicked Ransel_54a100000000000000000312", $"tap {Socmed} OnUploadBarangClicked", "wait 1");

		var (a, b) = (ProductNamed(first), ProductNamed(second));
		Assert.Equal((true, 2, "L:4"), (a.FromSocmed, a.Picts.Count, a.Variants.Single().Size + ":" + a.Variants.Single().Qty));
		Assert.Equal(("Bekas", 1000, true, 7), (a.Condition, a.Weight, a.IsPo, a.PoDays));
		Assert.Equal((true, 1, 1, "54a100000000000000000312"), (b.FromSocmed, b.Picts.Count, b.Stock, b.CategoryId));
		Assert.Equal("Produk Saya", Application.loadedLevelName);
		App.Shows(second);
		lock (Store.Lock) Assert.Contains(Store.Tweets, t => t.Text.StartsWith(first + " "));
		Assert.Equal("", Engine.Find("All_Controller").GetComponent<InstagramShare>().sharedText);
	}

	[Fact]
	public void TwitterAndFacebookMediaAreListedForImport()
	{
		App.Start();
		LoginAsSeller();
		App.Do("tap Add_Button ShowToggledMenu", "tap Home_Controller OnPullTwitterClicked", "wait 1",
			"tap Pull_Twitter_Controller onThumbnailDown Canvas/Thumbnails/Thumbnail_Mask_2/Thumbnail_Image",
			"tap Pull_Twitter_Controller OnThumbnailBelowDrop Canvas/ScrollView/Content/Produk_1_-1/Produk_Thumbnails/Thumbnails_Mask_1/Thumbnails",
			"tap Pull_Twitter_Controller OnImportFotoClicked");
		Assert.Equal(320, Engine.Find(Socmed).GetComponent<Add_Product_Socmed_Controller>().takenImage[0].texture.width);
		Assert.NotNull(Engine.Find(Socmed + "/Share/Facebook_Base_Button"));
		Assert.Null(Engine.Find(Socmed + "/Share/Twitter_Base_Button"));

		App.Do("key escape", "tap Pull_Twitter_Controller Back", "tap Home_Controller OnPullFacebookClicked", "wait 1",
			"tap Pull_Facebook_Album_Controller OnThumbnailClicked Thumbnail_1_110000000000001/Button",
			"tap Pull_Facebook_Controller onThumbnailDown Canvas/Thumbnails/Thumbnail_Mask_3/Thumbnail_Image",
			"tap Pull_Facebook_Controller OnThumbnailBelowDrop Canvas/ScrollView/Content/Produk_1_-1/Produk_Thumbnails/Thumbnails_Mask_1/Thumbnails",
			"tap Pull_Facebook_Controller OnImportFotoClicked");
		Assert.Equal(320, Engine.Find(Socmed).GetComponent<Add_Product_Socmed_Controller>().takenImage[0].texture.width);
		Assert.Null(Engine.Find(Socmed + "/Share/Facebook_Base_Button"));
	}
}
