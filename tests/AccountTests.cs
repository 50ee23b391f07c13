// Accounts: register, log in (e-mail, Facebook), push registration, create a shop, Akun Saya, login redirect.
using System;
using System.Threading;
using BackendReplacement;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

/// <summary>
/// Each test drives the app with App.Do command strings ("load", "tap Controller Method arg", "type
/// field text", "key", "wait"). It then checks the loaded scene, PlayerPrefs and the user records
/// held by BackendServer.Store. App.Start is called at the top of every test, and again partway
/// through a test when a second scenario follows.
/// </summary>
public class AccountTests
{
	/// <summary>
	/// Looks the user up while holding Store.Lock, the same lock every other direct store access in
	/// these tests takes, and returns whatever UserByEmail yields for that address.
	/// </summary>
	static User UserOf(string email) { lock (BackendServer.Store.Lock) return BackendServer.Store.UserByEmail(email); }

	/// <summary>
	/// Fills and submits the register form so that it succeeds, then returns the e-mail used, so
	/// callers can find the new user with UserOf.
	/// </summary>
	static string Register(string email = null)
	{
		// With no argument, a GUID-based address is used, so each call registers an account no
		// earlier run has taken; passing an existing address instead triggers the duplicate
		// refusal checked below.
		email ??= "akun-" + Guid.NewGuid().ToString("N") + "@example.test";
		// Password and confirmation must match, and the terms checklist must be ticked before
		// OnRegisterClicked; the next test shows each of these gaps producing a toast instead of
		// opening Home.
		App.Do("load Login", "tap Login_Controller GoToRegisterFromLogin", "type username " + email, "type fullname Akun Baru",
			"type password rahasia1", "type confirmPassword rahasia1", "tap Register_Controller ToggleChecklist", "tap Register_Controller OnRegisterClicked");
		return email;
	}

	[Fact]
	public void EmptyPasswordIsRefusedWithItsToast()
	{
		App.Start();
		// Only the username is typed, so the password field is empty when login is tapped.
		App.Do("load Login", "type username pembeli@example.test", "tap Login_Controller OnLoginClicked");
		App.Shows("Username & Password tidak boleh kosong");
		// PlayerPrefs.GetInt returns 0 for a missing key, so this passes both when IsLoggedIn was
		// never written and when it was written as 0.
		Assert.Equal(0, PlayerPrefs.GetInt("IsLoggedIn"));
	}

	[Fact]
	public void RegisterStoresTheUserOpensHomeAndRefusesTheSameEmail()
	{
		App.Start();
		string email = "akun-" + Guid.NewGuid().ToString("N") + "@example.test";
		// The confirmation deliberately differs from the password (rahasia2 against rahasia1), so
		// the first submit is refused with the mismatch toast.
		App.Do("load Login", "tap Login_Controller GoToRegisterFromLogin", "type username " + email, "type fullname Akun Baru",
			"type password rahasia1", "type confirmPassword rahasia2", "tap Register_Controller OnRegisterClicked");
		App.Shows("Maaf password sama confirm password belum sama");
		// Only the confirmation is retyped. The other fields keep the values typed above, so the
		// next refusal can only come from the unticked terms checklist.
		App.Do("type confirmPassword rahasia1", "tap Register_Controller OnRegisterClicked");
		App.Shows("Pastikan kamu menyetujui syarat dan ketentuan");
		App.Do("tap Register_Controller ToggleChecklist", "tap Register_Controller OnRegisterClicked");
		Assert.Equal("Home", Application.loadedLevelName);
		// A successful registration saves the store's Id for the new user under "User Regular ID",
		// and the typed full name under "Fullname".
		Assert.Equal(UserOf(email).Id, PlayerPrefs.GetString("User Regular ID"));
		Assert.Equal("Akun Baru", PlayerPrefs.GetString("Fullname"));

		// The app is started again, but the store still holds the user created above. Registering
		// the same address is therefore refused by the server with "Email sudah terdaftar".
		App.Start();
		Register(email);
		App.Shows("Email sudah terdaftar");
	}

	[Fact]
	public void BackspaceWhileTypingKeepsTheRegisterFormAndEscapeClosesIt()
	{
		App.Start();
		// The field is typed through the controller path, and then backspace is pressed while the
		// form is open.
		App.Do("load Login", "tap Login_Controller GoToRegisterFromLogin", "type Register_Controller/username akun@example.test", "key backspace");
		// The full address is still there, so backspace neither deleted a character nor closed the
		// overlay. Escape, by contrast, removes the Register object.
		Assert.Equal("akun@example.test", Engine.TextOf("Register/Register_Controller/username"));
		App.Do("key escape");
		Assert.Null(Engine.Find("Register"));
	}

	[Fact]
	public void EmailLoginSavesTheUserAndAWrongPasswordShowsTheServerMessage()
	{
		App.Start();
		// The wrong password makes the server's own message appear as a toast, and the scene stays
		// on Login.
		App.Do("load Login", "type username toko@example.test", "type password salah", "tap Login_Controller OnLoginClicked");
		App.Shows("Email atau password salah");
		Assert.Equal("Login", Application.loadedLevelName);
		App.Do("type password rahasia123", "tap Login_Controller OnLoginClicked");
		Assert.Equal("Home", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("IsLoggedIn"));
		// A successful login copies fields of the user record into PlayerPrefs, here the shop name
		// and the first shipping id stored under "Shipping ID 1".
		Assert.Equal("Toko Sinta", PlayerPrefs.GetString("Shop Name"));
		Assert.Equal("54087faabaede1be0b000001", PlayerPrefs.GetString("Shipping ID 1"));
	}

	[Fact]
	public void FacebookLoginOpensHomeAsThatIdentityAndAFailureShowsItsToast()
	{
		// The tick count gives a Facebook user id unique to this run, and the e-mail is derived
		// from it, so the login creates a fresh user rather than reusing one.
		string id = DateTime.UtcNow.Ticks.ToString(), email = "fb-" + id + "@example.test";
		// Both settings are in force during the lambda. The assertions show that the app's
		// Facebook login uses them as its identity: the stored user has this e-mail and FbId equal
		// to id.
		App.WithSetting("FACEBOOK_EMAIL", email, () => App.WithSetting("FACEBOOK_USER_ID", id, () =>
		{
			App.Start();
			App.Do("load Login", "tap Login_Controller OnLoginWithFacebookClicked");
			Assert.Equal("Home", Application.loadedLevelName);
			Assert.Equal((UserOf(email).Id, id), (PlayerPrefs.GetString("User Regular ID"), UserOf(email).FbId));

			App.Start();
			// For the second attempt only, FACEBOOK_TOKEN is set to a single space. That login
			// fails, shows the generic toast and leaves IsLoggedIn at 0.
			App.WithSetting("FACEBOOK_TOKEN", " ", () => App.Do("load Login", "tap Login_Controller OnLoginWithFacebookClicked"));
			App.Shows("Ada masalah dengan login. Mohon coba lagi ya :)");
			Assert.Equal(0, PlayerPrefs.GetInt("IsLoggedIn"));
		}));
	}

	[Fact]
	public void LoginSendsTheGcmRegistrationId()
	{
		// A GUID-based device id means that finding it in Devices can only come from this login's
		// request.
		string device = "device-" + Guid.NewGuid().ToString("N");
		App.WithSetting("GCM_REGISTRATION_ID", device, () =>
		{
			App.Start();
			App.LogIn("pembeli@example.test");
		});
		// the request outlives the Login scene that started it: wait for it in real time
		Assert.True(SpinWait.SpinUntil(() => UserOf("pembeli@example.test").Devices.Contains(device), 5000));
	}

	[Fact]
	public void CreateShopFromTheAddButton()
	{
		App.Start();
		string email = Register();
		App.Do("tap Add_Button ShowToggledMenu", "tap Shop_Info_Controller OnProvinsiClicked",
			"tap Shop_Info_Controller OnProvinsiDropdownContentClicked \"Jawa Timur_7_533f812d6d07364195779447\"",
			"tap Shop_Info_Controller OnRegionClicked", "tap Shop_Info_Controller OnRegionDropdownContentClicked \"Malang_2_53a6b9630ceb958f78000052\"",
			"tap Shop_Info_Controller OnShippingOptionsClicked 54087faabaede1be0b000001_0",
			"type namaShopInputField Toko " + email, "type nomorHapeInputField 081355556666", "tap Shop_Info_Controller OnKirimVerifikasiClicked",
			"type kodeVerifikasiInputField 000000", "tap Shop_Info_Controller OnApplyClicked");
		// The fixed code 000000 is refused, and the form stays open for a retry.
		App.Shows("Kode verifikasi salah");
		// OnKirimVerifikasiClicked has left a PhoneCode on the stored user, and typing that code
		// lets OnApplyClicked succeed.
		App.Do("type kodeVerifikasiInputField " + UserOf(email).PhoneCode, "tap Shop_Info_Controller OnApplyClicked");
		App.Shows("Toko berhasil dibuat!");
		Assert.Equal("53a6b9630ceb958f78000052", PlayerPrefs.GetString("Region ID"));
		Assert.Equal("Toko " + email, UserOf(email).ShopName);
		// After the wait, the Shop Info overlay is gone, and the Add button's menu toggles open
		// again on the next tap.
		App.Do("wait 2.5");
		Assert.Null(Engine.Find("Shop Info"));
		App.Do("tap Add_Button ShowToggledMenu");
		Assert.NotNull(Engine.Find("Add_Button/toggled"));
	}

	[Fact]
	public void AkunSayaSavesTheProfileWithANewPictureAndTogglesSellerStatus()
	{
		App.Start();
		string email = Register();
		// Seller activation is confirmed before any shop data is saved, and it fails with
		// "Aktivasi Akun Gagal". After the save below, the same two taps succeed.
		App.Do("tap Home_Controller OnCameraClicked", "key escape", "load \"Akun Saya\"", "tap Akun_Saya_Controller onClickToggleActivation", "tap Akun_Saya_Controller onClickToggleActivateKonfirmasi");
		App.Shows("Aktivasi Akun Gagal");
		App.Do("type namaShopInputField Toko Akun", "type noHpInputField 081377778888", "tap Akun_Saya_Controller onClickShipping 1",
			"tap Akun_Saya_Controller onClickSimpanData");
		// After saving, Region_Text and the stored RegionId hold the values in this tuple,
		// although no region was picked in this form yet.
		Assert.Equal(("Jakarta Pusat", "53a6b9630ceb958f78000027"), (Engine.TextOf("Region_Text"), UserOf(email).RegionId));
		App.Do("wait 3", "tap Akun_Saya_Controller OnRegionClicked", "tap Akun_Saya_Controller OnProvinsiClicked",
			"tap Akun_Saya_Controller OnProvinsiDropdownContentClicked \"Bali_1_533f812d6d07364195779441\"");
		// Picking the province alone already changes Region_Text to Denpasar, before any region
		// entry is chosen.
		Assert.Equal("Denpasar", Engine.TextOf("Akun_Saya_Controller/Region_Text"));
		App.Do("tap Akun_Saya_Controller OnRegionClicked",
			"tap Akun_Saya_Controller OnRegionDropdownContentClicked \"Badung_2_53a6b9630ceb958f78000062\"",
			"tap Akun_Saya_Controller onClickUploadFoto", "tap Akun_Saya_Controller onClickCamera", "tap Akun_Saya_Controller onClickSimpanData");
		App.Shows("Penyimpanan Data Sukses");
		// The camera picture replaces the profile image, and its texture is 640 pixels wide.
		Assert.Equal(640, Engine.Find("Akun_Saya_Controller/profPictImg").GetComponent<Image>().sprite.texture.width);
		var user = UserOf(email);
		Assert.Equal(("Toko Akun", "53a6b9630ceb958f78000062", "5405c038ace83c4304ec0caf"), (user.ShopName, user.RegionId, user.ShippingIds[0]));
		// Saving with a new picture uploads it: Pict no longer holds default.png, and the same
		// value is mirrored to "Profile Picture Url".
		Assert.NotEqual("default.png", user.Pict);
		Assert.Equal(user.Pict, PlayerPrefs.GetString("Profile Picture Url"));
		Assert.Equal("53a6b9630ceb958f78000062", PlayerPrefs.GetString("Region ID"));

		// Each toggle goes through the confirm tap. The first toggle activates the seller and sets
		// "Seller Active" to the string "true"; the second deactivates it.
		App.Do("tap Akun_Saya_Controller onClickToggleActivation", "tap Akun_Saya_Controller onClickToggleActivateKonfirmasi");
		App.Shows("Aktivasi Akun Sukses");
		Assert.Equal("true", PlayerPrefs.GetString("Seller Active"));
		Assert.True(UserOf(email).IsActiveSeller);
		App.Do("tap Akun_Saya_Controller onClickToggleActivation", "tap Akun_Saya_Controller onClickToggleActivateKonfirmasi");
		App.Shows("Deaktivasi Akun Sukses");
		Assert.False(UserOf(email).IsActiveSeller);
	}

	[Fact]
	public void AkunSayaKeepsTypedTextOnBackspaceAndNeitherShowsNorUploadsAPictureThatFailedToLoad()
	{
		App.Start();
		var u = App.NewUser("Akun Tanpa Foto");
		// The user's Pict is changed under the store lock to a file name that has no image, so
		// loading the profile picture fails.
		lock (BackendServer.Store.Lock) u.Pict = "hilang.png";
		App.LogIn(u.Email);
		// Backspace on the Akun Saya scene neither leaves the scene nor changes the typed shop
		// name.
		App.Do("load \"Akun Saya\"", "type namaShopInputField Toko Foto", "key backspace");
		Assert.Equal(("Akun Saya", "Toko Foto"), (Application.loadedLevelName, Engine.TextOf("namaShopInputField")));
		// The picture that failed to load leaves the Image with no sprite.
		Assert.Null(Engine.Find("Akun_Saya_Controller/profPictImg").GetComponent<Image>().sprite);
		App.Do("type noHpInputField 081377779999", "tap Akun_Saya_Controller onClickShipping 0", "tap Akun_Saya_Controller onClickSimpanData");
		App.Shows("Penyimpanan Data Sukses");
		// Saving without a loaded picture keeps the stored Pict unchanged, so nothing was uploaded
		// in its place.
		Assert.Equal("hilang.png", UserOf(u.Email).Pict);
	}

	[Fact]
	public void AkunSayaLinksTwitterInstagramFacebookAndUnlinksOne()
	{
		// A fresh Facebook user id lets the Facebook link below create its own identity.
		App.WithSetting("FACEBOOK_USER_ID", DateTime.UtcNow.Ticks.ToString(), () =>
		{
			App.Start();
			string email = Register();
			// Each onClickSocmed tap on an unlinked network links it. The resulting token is
			// stored both on the user record and in PlayerPrefs.
			App.Do("load \"Akun Saya\"", "tap Akun_Saya_Controller onClickSocmed Twitter", "tap Akun_Saya_Controller onClickSocmed Instagram",
				"tap Akun_Saya_Controller onClickSocmed Facebook");
			var user = UserOf(email);
			Assert.Equal(user.TwitterToken, PlayerPrefs.GetString("Twitter Access Token"));
			Assert.Equal(user.InstagramToken, PlayerPrefs.GetString("Instagram Access Token"));
			Assert.Equal(user.FbToken, PlayerPrefs.GetString("FB Access Token"));
			Assert.All(new[] { user.TwitterToken, user.InstagramToken, user.FbToken }, token => Assert.NotEqual("", token));
			Assert.Equal(user.InstagramUsername, Engine.TextOf("Instagram_Text"));

			// Tapping an already linked network and then confirming logs out of that network only.
			// The Instagram token is blanked in both places, while the Twitter token stays set.
			App.Do("tap Akun_Saya_Controller onClickSocmed Instagram", "tap Akun_Saya_Controller onClickLogoutConfirm");
			App.Shows("Logout Sukses");
			Assert.Equal("LOGIN INSTAGRAM", Engine.TextOf("Instagram_Text"));
			Assert.Equal(("", ""), (UserOf(email).InstagramToken, PlayerPrefs.GetString("Instagram Access Token")));
			Assert.NotEqual("", UserOf(email).TwitterToken);

			// The name is taken from the snapshot read before any unlinking. Reloading the scene
			// shows it again on Facebook_Text, and after the unlink it appears nowhere on screen.
			string facebookName = user.FbUsername;
			App.Do("load \"Akun Saya\"");
			Assert.Equal(facebookName, Engine.TextOf("Facebook_Text"));
			App.Do("tap Akun_Saya_Controller onClickSocmed Facebook", "tap Akun_Saya_Controller onClickLogoutConfirm");
			Assert.Equal("LOGIN FACEBOOK", Engine.TextOf("Facebook_Text"));
			Assert.DoesNotContain(facebookName, App.Screen);
		});
	}

	[Fact]
	public void GuestOnProductDetailComesBackToThatProductAfterLogin()
	{
		App.Start();
		// A guest taps add-review, and the Login overlay opens on top of Product Detail.
		App.Do("load \"Product Detail\" {ID:54d0a1b2c3d4e5f602000004}", "tap Product_Detail_Controller OnTambahReviewClicked");
		Assert.Equal("Login", Engine.Find("Login")?.name);
		App.Do("type username pembeli@example.test", "type password rahasia123", "tap Login_Controller OnLoginClicked");
		// After logging in, the app returns to Product Detail with the same ID parameter, and that
		// product's name is shown.
		Assert.Equal("Product Detail", Application.loadedLevelName);
		Assert.Equal("54d0a1b2c3d4e5f602000004", GameObject.Find("All_Controller").GetComponent<All_Controller>().GetParams()["ID"].Value);
		App.Shows("Kopi Arabika Gayo");

		// A login opened as an overlay is closed when its next overlay opens: Back returns to the product.
		App.Start();
		App.Do("load \"Product Detail\" {ID:54d0a1b2c3d4e5f602000004}", "tap Product_Detail_Controller OnDirectMessageClicked", "type username pembeli@example.test",
			"type password rahasia123", "tap Login_Controller OnLoginClicked", "key escape");
		Assert.Null(Engine.Find("Login"));
		App.Shows("Kopi Arabika Gayo");
	}
}
