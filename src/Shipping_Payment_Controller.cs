/*
 * Drives a checkout screen that is built from the shopping cart controller found under
 * All_Controller. On start it fills the buyer form and a confirmation table from that controller,
 * and each frame it copies the input fields into string fields. Validation and both web requests
 * read those string fields, not the inputs. Applying a voucher sends a form POST; a successful
 * reply reveals discount rows and a reduced total in the table footer. The buy button validates
 * the form, then posts the checkout and, depending on the reply, opens a web view on a returned
 * redirect URL or loads the Konfirmasi scene additively.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityScript.Lang;
using UnityEngine.UI;
using Boo.Lang;
using SimpleJSON;
using System;
using System.Text;
using Holoville.HOTween;



[System.Serializable]
public partial class Shipping_Payment_Controller : MonoBehaviour
{
	/// <summary>
	/// Shown together with shadow while the checkout request is in flight, and hidden by both the
	/// error and the success branch.
	/// </summary>
	public GameObject loadingIcon;
	public GameObject shadow;
	public GameObject scrollView;
	/// <summary>
	/// Template row, cloned once per visible cart item; its parent also holds Footer_Tabel, which
	/// the total and voucher code reach through it, so it stays in that parent after being hidden.
	/// </summary>
	public GameObject confirmationDummy;
	/// <summary>
	/// Receives the ShowAndLoadWebview message with the redirect URL from a successful checkout.
	/// </summary>
	public GameObject uniWebView;
	public GameObject toast;
	public Text provinsiText;
	public Text regionText;
	public Text kleoCoinText;
	public string provinsiString;
	public string regionString;
	public string namaString;
	public string emailString;
	public string nomorHPString;
	public string alamatString;
	public string kodePosString;
	public string voucherString;
	/// <summary>
	/// Sent as payment_method: Start sets "rb-transfer", the three click handlers switch between
	/// "rb-transfer", "rb-cc" and "rb-kleocoin", and the checkout failure branch compares it with
	/// "rb-cc".
	/// </summary>
	public string caraPembayaranString;
	public InputField namaInputField;
	public InputField emailInputField;
	public InputField nomorHPInputField;
	public InputField alamatInputField;
	public InputField kodePosInputField;
	public InputField voucherInputField;
	/// <summary>
	/// Null entries are skipped by CloseAllDropdown.
	/// </summary>
	public GameObject[] dropdownList;
	public InputField[] inputFieldList;
	/// <summary>
	/// Holds both the selected and unselected icon objects; DeactivateAllRadio tells them apart
	/// only by the name "Selected_Icon".
	/// </summary>
	public GameObject[] radioList;
	public GoogleAnalyticsV3 googleAnalytics;
	/// <summary>
	/// Set to true only by a successful voucher reply and never reset here; the checkout sends the
	/// voucher serial only while it is true.
	/// </summary>
	public bool isVoucherApplied;
	private All_Controller allController;
	private Keranjang_Belanja_Controller keranjangBelanjaController;

	/// <summary>
	/// Needs a scene object named All_Controller with a child at "Keranjang
	/// Belanja/Keranjang_Belanja_Controller", because every later step reads the cart state from
	/// that controller.
	/// </summary>
	public virtual  void Start()
	{
		allController = (All_Controller)GameObject.Find("All_Controller").GetComponent(typeof(All_Controller));
		keranjangBelanjaController = (Keranjang_Belanja_Controller)allController.gameObject.transform.Find("Keranjang Belanja/Keranjang_Belanja_Controller").gameObject.GetComponent(typeof(Keranjang_Belanja_Controller));
		namaInputField.text = PlayerPrefs.GetString("Fullname");
		emailInputField.text = PlayerPrefs.GetString("Email");
		nomorHPInputField.text = keranjangBelanjaController.phoneNumber;
		print("HP: " + keranjangBelanjaController.phoneNumber);
		alamatInputField.text = keranjangBelanjaController.address;
		kodePosInputField.text = keranjangBelanjaController.postalCode;
		// The default method matches the bank transfer button, so checkout works without any radio
		// click.
		caraPembayaranString = "rb-transfer";
		kleoCoinText.text = "Saldo KleoCoin: " + keranjangBelanjaController.saldoKleoCoin.ToString("C", CultureInfo.CreateSpecificCulture("id-ID"));
		provinsiText.text = "Provinsi: " + keranjangBelanjaController.provinsiChosenText.text;
		provinsiString = keranjangBelanjaController.provinsiString;
		regionText.text = "Kota/Kab.: " + keranjangBelanjaController.regionChosenText.text;
		regionString = keranjangBelanjaController.regionString;
		// Guests cannot pick KleoCoin; the same pref makes the checkout add shopping_id.
		if (PlayerPrefs.GetInt("IsLoggedIn") == 0)
		{
			scrollView.transform.Find("ScrollContent").transform.Find("Cara_Pembayaran").transform.Find("KleoCoin_Base_Button").gameObject.SetActive(false);
		}
		SetKonfirmasiPemesanan();
		this.googleAnalytics.LogScreen("Checkout");
	}

	/// <summary>
	/// The copies made here are what VerifyField and both requests read, so they hold the field
	/// text as of the last frame.
	/// </summary>
	public virtual  void Update()
	{
		namaString = namaInputField.text;
		emailString = emailInputField.text;
		nomorHPString = nomorHPInputField.text;
		alamatString = alamatInputField.text;
		kodePosString = kodePosInputField.text;
		voucherString = voucherInputField.text;
		if (Input.GetKeyDown("escape"))
		{
			Back();
		}
	}

	/// <summary>
	/// Destroys this screen's parent, then treats All_Controller's first child as the previous
	/// screen: it reactivates that child and detaches it to the scene root.
	/// </summary>
	public virtual  void Back()
	{
		UnityEngine.Object.Destroy(this.gameObject.transform.parent.gameObject);
		GameObject previousScreen = allController.transform.GetChild(0).gameObject;
		previousScreen.SetActive(true);
		previousScreen.transform.parent = null;
	}

	/// <summary>
	/// Builds one confirmation row per visible cart item, copying name and quantity, and fills the
	/// footer total from the cart's own total text.
	/// </summary>
	public virtual  void SetKonfirmasiPemesanan()
	{
		// Names of item groups (the price text's great-grandparent) whose courier fee has already
		// been added, so each group's fee is counted once.
		UnityScript.Lang.Array checklist = new UnityScript.Lang.Array(typeof(string));
		for (int x = 0; x < keranjangBelanjaController.hargaItemText.Length; x++)
		{
			// The price text's grandparent is the item row; hidden rows are skipped, but x still
			// numbers the clone names, so they can skip numbers.
			if (keranjangBelanjaController.hargaItemText[x].gameObject.transform.parent.parent.gameObject.activeSelf)
			{
				print(keranjangBelanjaController.hargaItemText[x].gameObject.transform.parent.parent.gameObject.name);
				GameObject templateObject = (GameObject)UnityEngine.Object.Instantiate(confirmationDummy, new Vector3(confirmationDummy.transform.position.x, confirmationDummy.transform.position.y, confirmationDummy.transform.position.z), Quaternion.identity);
				templateObject.name = "Content_" + (x + 1) + "_Tabel";
				templateObject.transform.parent = confirmationDummy.transform.parent;
				templateObject.transform.localScale = confirmationDummy.transform.localScale;
				// childCount already includes the new clone, so childCount - 2 puts it just before
				// the parent's last child.
				templateObject.transform.SetSiblingIndex(confirmationDummy.transform.parent.transform.childCount - 2);
				((Text)templateObject.transform.Find("Nama_Produk").transform.Find("Nama_Produk_Text").gameObject.GetComponent(typeof(Text))).text = ((Text)keranjangBelanjaController.hargaItemText[x].gameObject.transform.parent.transform.parent.transform.Find("Product_Name_Text").gameObject.GetComponent(typeof(Text))).text;
				((Text)templateObject.transform.Find("Jumlah_Produk").transform.Find("Jumlah_Produk_Text").gameObject.GetComponent(typeof(Text))).text = keranjangBelanjaController.jumlahBarangString[x];
				bool done = false;
				// Linear scan over the groups seen so far; a match means this row is not the first
				// of its group.
				for (int ind = 0; ind < checklist.Count; ind++)
				{
					if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(checklist[ind], keranjangBelanjaController.hargaItemText[x].gameObject.transform.parent.transform.parent.transform.parent.gameObject.name))
					{
						done = true;
					}
				}
				if (!done)
				{
					// Strips "Rp" and the dot separators so the courier text parses as a whole
					// number.
					string ongkosKurirText = ((Text)keranjangBelanjaController.hargaItemText[x].gameObject.transform.parent.transform.parent.transform.parent.transform.Find("Kurir").transform.Find("Ongkos_Kurir_Text").gameObject.GetComponent(typeof(Text))).text.Replace("Rp", null).Replace(".", null);
					int intKurir = 0;
					// Courier text that does not parse counts as zero. For example, item
					// "Rp150.000" and fee "Rp20.000" give 150000 + 20000 = 170000 on the group's
					// first row; later rows of that group show their own price text unchanged.
					ongkosKurirText = (!int.TryParse(ongkosKurirText, out intKurir) ? "0" : ongkosKurirText);
					((Text)templateObject.transform.Find("Harga_Produk").transform.Find("Harga_Produk_Text").gameObject.GetComponent(typeof(Text))).text = "" + (int.Parse(keranjangBelanjaController.hargaItemText[x].text.Replace("Rp", null).Replace(".", null)) + int.Parse(ongkosKurirText)).ToString("C", CultureInfo.CreateSpecificCulture("id-ID"));
					checklist.Push(keranjangBelanjaController.hargaItemText[x].gameObject.transform.parent.transform.parent.transform.parent.gameObject.name);
				}
				else
				{
					((Text)templateObject.transform.Find("Harga_Produk").transform.Find("Harga_Produk_Text").gameObject.GetComponent(typeof(Text))).text = keranjangBelanjaController.hargaItemText[x].text;
				}
			}
			// Runs on the last index whether or not that row is visible; with no price texts at
			// all, the footer is never set and the template stays visible.
			if (x == (keranjangBelanjaController.hargaItemText.Length - 1))
			{
				((Text)confirmationDummy.transform.parent.transform.Find("Footer_Tabel").transform.Find("Section_1").transform.Find("Total_Harga_Text").gameObject.GetComponent(typeof(Text))).text = "" + keranjangBelanjaController.totalHargaBawahText.text;
				confirmationDummy.SetActive(false);
			}
		}
	}

	public virtual  void OnApplyClicked()
	{
		StartCoroutine(SendApplyRequest());
	}

	/// <summary>
	/// Posts the transaction id and the typed voucher serial, using the stored cookie and a Basic
	/// header.
	/// </summary>
	public virtual  System.Collections.IEnumerator SendApplyRequest()
	{
		print("Apply voucher!");
		WWWForm form = new WWWForm();
		form.AddField("transaction_id", PlayerPrefs.GetString("Transaction ID"));
		form.AddField("voucher_serial", voucherString);
		// The form's own headers are extended rather than replaced.
		System.Collections.Hashtable header = form.headers;
		byte[] rawData = form.data;
		header["Cookie"] = PlayerPrefs.GetString("Cookie");
		// Basic authorization value: Base64 of the ASCII bytes of the stored Email, a colon and
		// the stored Password.
		header["Authorization"] = "Basic " + Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));
		WWW applyVoucher = new WWW(SylelinPath.server + "/transaction/applyVoucher", rawData, header);
		yield return applyVoucher;
		if (!String.IsNullOrEmpty(applyVoucher.error))
		{
			print(applyVoucher.error);
			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			StartCoroutine(BasicFunctions.ShowErrorToast(applyVoucher.error));
		}
		else
		{
			print(applyVoucher.text);
			JSONNode jsonVoucher = JSON.Parse(applyVoucher.text);
			// The server message is toasted whether or not the voucher succeeded.
			StartCoroutine(ShowToast((string)jsonVoucher["message"]));
			if (jsonVoucher["success"].AsBool)
			{
				isVoucherApplied = true;
				confirmationDummy.transform.parent.transform.Find("Footer_Tabel").transform.Find("Section_2").gameObject.SetActive(true);
				confirmationDummy.transform.parent.transform.Find("Footer_Tabel").transform.Find("Section_3").gameObject.SetActive(true);
				((Text)confirmationDummy.transform.parent.transform.Find("Footer_Tabel").transform.Find("Section_1").transform.Find("Total_Title_Text").gameObject.GetComponent(typeof(Text))).text = "Total Sebelum Diskon";
				((Text)confirmationDummy.transform.parent.transform.Find("Footer_Tabel").transform.Find("Section_2").transform.Find("Voucher_Title_Text").gameObject.GetComponent(typeof(Text))).text = "Voucher(" + voucherString + ")";
				((Text)confirmationDummy.transform.parent.transform.Find("Footer_Tabel").transform.Find("Section_2").transform.Find("Voucher_Cost_Text").gameObject.GetComponent(typeof(Text))).text = jsonVoucher["discount"].AsInt.ToString("C", CultureInfo.CreateSpecificCulture("id-ID"));
				// Section_1 keeps the undiscounted total under its new title, and Section_3 shows
				// the cart total minus the discount, e.g. 200000 - 25000 = 175000.
				int total = keranjangBelanjaController.totalHarga - jsonVoucher["discount"].AsInt;
				((Text)confirmationDummy.transform.parent.transform.Find("Footer_Tabel").transform.Find("Section_3").transform.Find("Total_Harga_Text").gameObject.GetComponent(typeof(Text))).text = total.ToString("C", CultureInfo.CreateSpecificCulture("id-ID"));
			}
		}
	}

	/// <summary>
	/// Shows the KleoCoin balance row; bank transfer hides it again, while credit card leaves it as
	/// it is.
	/// </summary>
	public virtual  void OnKleoCoinClicked(UnityEngine.GameObject @object)
	{
		Debug.Log("KleoCoin terpilih!");
		kleoCoinText.gameObject.transform.parent.gameObject.SetActive(true);
		caraPembayaranString = "rb-kleocoin";
		DeactivateAllRadio();
		// Must run after DeactivateAllRadio, which would otherwise hide this Selected_Icon again.
		@object.transform.Find("Selected_Icon").gameObject.SetActive(true);
		@object.transform.Find("Unselected_Icon").gameObject.SetActive(false);
	}

	public virtual  void OnCreditCardClicked(UnityEngine.GameObject @object)
	{
		Debug.Log("CC terpilih!");
		caraPembayaranString = "rb-cc";
		DeactivateAllRadio();
		@object.transform.Find("Selected_Icon").gameObject.SetActive(true);
		@object.transform.Find("Unselected_Icon").gameObject.SetActive(false);
	}

	public virtual  void OnBankTransferClicked(UnityEngine.GameObject @object)
	{
		Debug.Log("Bank Transfer terpilih!");
		kleoCoinText.gameObject.transform.parent.gameObject.SetActive(false);
		caraPembayaranString = "rb-transfer";
		DeactivateAllRadio();
		@object.transform.Find("Selected_Icon").gameObject.SetActive(true);
		@object.transform.Find("Unselected_Icon").gameObject.SetActive(false);
	}

	/// <summary>
	/// Nothing is sent when a required field is empty; VerifyField marks the field instead.
	/// </summary>
	public virtual  void OnBeliBayarClicked()
	{
		if (VerifyField())
		{
			print("Beli dan bayar!!!");
			StartCoroutine(SendBeliBayarRequest());
		}
	}

	/// <summary>
	/// Posts the buyer data, payment method, voucher serial and a UTC timestamp to the checkout
	/// endpoint.
	/// </summary>
	public virtual  System.Collections.IEnumerator SendBeliBayarRequest()
	{
		print("Mulai lakukan beli dan bayar!");
		loadingIcon.SetActive(true);
		shadow.SetActive(true);
		Debug.Log("Transaksi ID: " + PlayerPrefs.GetString("Transaction ID"));
		Debug.Log("Payment Name: " + namaString);
		Debug.Log("Payment Address: " + alamatString);
		Debug.Log("Payment Method: " + caraPembayaranString);
		Debug.Log("Payment Email: " + emailString);
		Debug.Log("Payment Postal Code: " + kodePosString);
		Debug.Log("Payment Phone" + nomorHPString);
		Debug.Log("Payment Serial" + voucherString);
		WWWForm form = new WWWForm();
		form.AddField("transaction_id", PlayerPrefs.GetString("Transaction ID"));
		form.AddField("payment_name", namaString);
		form.AddField("payment_address", alamatString);
		form.AddField("payment_postal_code", kodePosString);
		form.AddField("payment_email", emailString);
		form.AddField("payment_phone", nomorHPString);
		form.AddField("payment_method", caraPembayaranString);
		// An unapplied voucher sends an empty serial, so the serial is only non-empty after a
		// successful apply.
		if (!isVoucherApplied && voucherString != string.Empty)
		{
			form.AddField("voucher_serial", string.Empty);
		}
		else
		{
			form.AddField("voucher_serial", voucherString);
		}
		// ISO-style UTC time whose milliseconds are always ".000Z".
		form.AddField("time", DateTime.UtcNow.ToString("yyyy-MM-dd") + "T" + DateTime.UtcNow.ToString("HH:mm:ss") + ".000Z");
		Debug.Log("Payment Time: " + DateTime.UtcNow.ToString("yyyy-MM-dd") + "T" + DateTime.UtcNow.ToString("HH:mm:ss") + ".000Z");
		// Guest checkouts identify the cart by the cart controller's shoppingID.
		if (PlayerPrefs.GetInt("IsLoggedIn") == 0)
		{
			Debug.Log("Shopping ID: " + keranjangBelanjaController.shoppingID);
			form.AddField("shopping_id", keranjangBelanjaController.shoppingID);
		}
		System.Collections.Hashtable header = form.headers;
		byte[] rawData = form.data;
		header["Cookie"] = PlayerPrefs.GetString("Cookie");
		header["Authorization"] = "Basic " + Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));
		WWW shippingPayment = new WWW(SylelinPath.server + "/transaction/checkout", rawData, header);
		yield return shippingPayment;
		if (!String.IsNullOrEmpty(shippingPayment.error))
		{
			print(shippingPayment.error);
			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			StartCoroutine(BasicFunctions.ShowErrorToast(shippingPayment.error));
		}
		else
		{
			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			print(shippingPayment.text);
			JSONNode jsonShippingPaymentRequest = JSON.Parse(shippingPayment.text);
			if (jsonShippingPaymentRequest["success"].AsBool)
			{
				// A non-empty redirect_url opens the web view; otherwise the flow goes straight to
				// the Konfirmasi scene.
				if (jsonShippingPaymentRequest["redirect_url"].Value != string.Empty && jsonShippingPaymentRequest["redirect_url"].Value != null)
				{
					Debug.Log(shippingPayment.text);
					string urlVT = jsonShippingPaymentRequest["redirect_url"].Value;
					uniWebView.SetActive(true);
					uniWebView.SendMessage("ShowAndLoadWebview", urlVT);
				}
				else
				{
					Application.LoadLevelAdditive("Konfirmasi");
					this.gameObject.transform.parent.gameObject.SetActive(false);
					// Same steps as GoToKonfirmasi: this screen is hidden and parked under
					// All_Controller rather than destroyed.
					this.gameObject.transform.parent.gameObject.transform.parent = allController.gameObject.transform;
				}
			}
			else if (caraPembayaranString == "rb-cc")
			{
				// Looks up "error.veritrans.message" as one literal top-level key of the reply.
				StartCoroutine(ShowToast(jsonShippingPaymentRequest["error.veritrans.message"].Value));
			}
			else
			{
				StartCoroutine(ShowToast(jsonShippingPaymentRequest["message"].Value));
			}
		}
	}

	public virtual  void CloseAllDropdown()
	{
		for (int x = 0; x < dropdownList.Length; x++)
		{
			if (dropdownList[x])
			{
				dropdownList[x].SetActive(false);
			}
		}
	}

	/// <summary>
	/// Resets every radio to unselected: icons named Selected_Icon are hidden, all other entries
	/// are shown, and null entries are skipped.
	/// </summary>
	public virtual  void DeactivateAllRadio()
	{
		for (int x = 0; x < radioList.Length; x++)
		{
			if (radioList[x])
			{
				if (radioList[x].name == "Selected_Icon")
				{
					radioList[x].SetActive(false);
				}
				else
				{
					radioList[x].SetActive(true);
				}
			}
		}
	}

	/// <summary>
	/// Sets the text, sizes the toast to it, fades it in, waits two seconds, then fades it out and
	/// clears the text.
	/// </summary>
	public virtual  System.Collections.IEnumerator ShowToast(string message)
	{
		((Text)toast.transform.Find("Toast_Text").gameObject.GetComponent(typeof(Text))).text = message;
		print("Layout vertikal toast: " + ((Text)toast.transform.Find("Toast_Text").gameObject.GetComponent(typeof(Text))).preferredHeight / 3);
		// Height grows with the text, e.g. a preferredHeight of 60 gives 44 + 20 = 64.
		float height = 44 + ((Text)toast.transform.Find("Toast_Text").gameObject.GetComponent(typeof(Text))).preferredHeight / 3;
		var toastSize = ((RectTransform)toast.GetComponent(typeof(RectTransform))).sizeDelta;
		toastSize.y = height;
		((RectTransform)toast.GetComponent(typeof(RectTransform))).sizeDelta = toastSize;
		// Tweens the Image color to full alpha over 0.5 seconds; the fade-out below tweens the
		// same color to zero alpha.
		HOTween.To((Image)toast.GetComponent(typeof(Image)), 0.5f, "color", new Color(0.4745f, 0.7725f, 0.6588f, 1f), false, EaseType.EaseOutBack, 0f);
		yield return new WaitForSeconds(2f);
		// The text is cleared right after this tween starts, so the words vanish before the
		// background finishes fading.
		HOTween.To((Image)toast.GetComponent(typeof(Image)), 0.5f, "color", new Color(0.4745f, 0.7725f, 0.6588f, 0f), false, EaseType.EaseOutBack, 0f);
		((Text)toast.transform.Find("Toast_Text").gameObject.GetComponent(typeof(Text))).text = string.Empty;
	}

	public virtual  void GoToKonfirmasi()
	{
		Application.LoadLevelAdditive("Konfirmasi");
		this.gameObject.transform.parent.gameObject.SetActive(false);
		this.gameObject.transform.parent.gameObject.transform.parent = allController.gameObject.transform;
	}

	/// <summary>
	/// Checks the buyer's data that SendBeliBayarRequest sends (copied from the input fields in
	/// Update): name, e-mail, phone, address and postal code must not be empty. The first empty
	/// one gets a red placeholder message and outline.
	/// </summary>
	public virtual  bool VerifyField()
	{
		// Previous marks are cleared first, so only the first empty field in the order below is
		// marked; Trim makes whitespace-only text count as empty.
		BasicFunctions.ClearMarks(inputFieldList);
		if (namaString.Trim() == string.Empty)
		{
			BasicFunctions.MarkField(namaInputField, "Nama tidak boleh kosong");
			return false;
		}
		if (emailString.Trim() == string.Empty)
		{
			BasicFunctions.MarkField(emailInputField, "Email tidak boleh kosong");
			return false;
		}
		if (nomorHPString.Trim() == string.Empty)
		{
			BasicFunctions.MarkField(nomorHPInputField, "Nomor HP tidak boleh kosong");
			return false;
		}
		if (alamatString.Trim() == string.Empty)
		{
			BasicFunctions.MarkField(alamatInputField, "Alamat tidak boleh kosong");
			return false;
		}
		if (kodePosString.Trim() == string.Empty)
		{
			BasicFunctions.MarkField(kodePosInputField, "Kode pos tidak boleh kosong");
			return false;
		}
		return true;
	}
}
