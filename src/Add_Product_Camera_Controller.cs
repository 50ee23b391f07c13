/*
 * Drives a product form for both adding and editing. Start reads the shared All_Controller: for a
 * new product it applies default choices, turns on the share toggles for stored social logins and
 * puts the captured photo in its slot; in edit mode it hides the share section and starts
 * GetProductDetailInfo. That coroutine fetches the product and fills the inputs, then calls
 * SetVariasiAndStok and GetAndSetImage, which both read the parsed jsonDetailInfo. Each frame,
 * Update copies every input field's text into the plain string fields, and VerifyField checks
 * those copies before an upload.
 */
using SimpleJSON;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public partial class Add_Product_Camera_Controller : MonoBehaviour
{

	/// <summary>
	/// Five photo slots. Slot idx is shown by the scene object named Thumbnail_Image_(idx+1), and
	/// VerifyField needs at least one non-null slot.
	/// </summary>
	public Sprite[] takenImage = new Sprite[5];
	public String categoryJSONString, categoryText, categoryID;
	public string productNameText, priceText, descriptionText, conditionText, beratText, returnPolicyText, requirementText, preOrderText, lamaBarangText;
	public string stockTextSingle;
	/// <summary>
	/// These four arrays are overwritten from the matching InputField arrays on every Update, so
	/// changes written here directly do not last beyond one frame.
	/// </summary>
	public string[] stockTextMultiple = new string[10];
	public string[] sizeTextMultiple = new string[10];
	public string[] colorTextMultiple = new string[10];
	public string[] typeTextMultiple = new string[10];
	public bool isInputFieldShowed, isCategoryScrollOpened, isShareFacebook, isShareTwitter, isShareInstagram;

	public InputField syaratText, stokTextSingle;
	public InputField[] stokTextMultiple = new InputField[10];
	public InputField[] ukuranTextMultiple = new InputField[10];
	public InputField[] warnaTextMultiple = new InputField[10];
	public InputField[] tipeTextMultiple = new InputField[10];
	private InputField namaBarangText, hargaText, deskripsiText;

	private All_Controller allController;

	public Text footerText;
	public Text categoryChosenText, conditionChosenText, weightChosenText, preOrderChosenText, provisioningTimeChosenText, returnPolicyChosenText;
	public GameObject	categoryButton, categoryDropdownContent;
	public GameObject singleVariety, multipleVariety, sizeOnMultipleToggle, sizeOffMultipleToggle, colorOnMultipleToggle, colorOffMultipleToggle, typeOnMultipleToggle, typeOffMultipleToggle;
	public GameObject lamaBarang, share, variasiDanStok, deskripsi, syarat, returnPolicy;
	public GameObject stock1, stock2, stock3, stock4, stock5, stock6, stock7, stock8, stock9, stock10;
	public GameObject size1, size2, size3, size4, size5, size6, size7, size8, size9, size10;
	public GameObject color1, color2, color3, color4, color5, color6, color7, color8, color9, color10;
	public GameObject type1, type2, type3, type4, type5, type6, type7, type8, type9, type10;
	public GameObject activate1, activate2, activate3, activate4, activate5, activate6, activate7, activate8, activate9, activate10;
	public GameObject activateOn1, activateOff1, activateOn2, activateOff2, activateOn3, activateOff3, activateOn4, activateOff4, activateOn5, activateOff5, activateOn6, activateOff6, activateOn7, activateOff7, activateOn8, activateOff8, activateOn9, activateOff9, activateOn10, activateOff10;
	public GameObject loadingIcon, shadow, confirmation, tutorial, tutorialShare;
	public Button saveProduct, publishProduct;

	public GoogleAnalyticsV3 googleAnalytics;
	private GameObject categoryListText, categoryListNonBoldText;
	public InputField[] inputFieldList;
	/// <summary>
	/// Set only after a successful detail request. SetVariasiAndStok and GetAndSetImage read it, so
	/// they must run after the parse.
	/// </summary>
	private JSONNode jsonDetailInfo;

	/// <summary>
	/// The number of variant rows that VerifyField walks through, capped there at 10.
	/// </summary>
	public int amountMultipleVariety = 1;
	public GameObject scrollContent;

	public virtual void Start()
	{
		// Throws if no object named All_Controller exists in the scene. Every later branch depends
		// on isEdit and the other shared values held there.
		allController = (All_Controller) GameObject.Find("All_Controller").GetComponent(typeof(All_Controller));

		if (!allController.isEdit)
		{
			// An account counts as connected only when every listed key is neither empty nor the
			// literal text "null". Otherwise the toggle keeps its scene state and the flag stays
			// false.
			if (PlayerPrefs.GetString("FB User ID") == string.Empty || PlayerPrefs.GetString("FB Access Token") == string.Empty || PlayerPrefs.GetString("FB User ID") == "null" || PlayerPrefs.GetString("FB Access Token") == "null")
			{

			}
			else
			{
				isShareFacebook = true;
				share.transform.Find("Facebook_Base_Button").transform.Find("Toggled_Icon").gameObject.SetActive(true);
				share.transform.Find("Facebook_Base_Button").transform.Find("Untoggled_Icon").gameObject.SetActive(false);
			}

			if (PlayerPrefs.GetString("Twitter ID") == string.Empty || PlayerPrefs.GetString("Twitter Access Token") == string.Empty || PlayerPrefs.GetString("Twitter Access Token Secret") == string.Empty || PlayerPrefs.GetString("Twitter ID") == "null" || PlayerPrefs.GetString("Twitter Access Token") == "null" || PlayerPrefs.GetString("Twitter Access Token Secret") == "null")
			{

			}
			else
			{
				isShareTwitter = true;
				share.transform.Find("Twitter_Base_Button").transform.Find("Toggled_Icon").gameObject.SetActive(true);
				share.transform.Find("Twitter_Base_Button").transform.Find("Untoggled_Icon").gameObject.SetActive(false);
			}

			if (PlayerPrefs.GetString("Instagram ID") == string.Empty || PlayerPrefs.GetString("Instagram ID") == "null" || PlayerPrefs.GetString("Instagram Access Token") == string.Empty || PlayerPrefs.GetString("Instagram Access Token") == "null")
			{

			}
			else
			{
				isShareInstagram = true;
				share.transform.Find("Instagram_Base_Button").transform.Find("Toggled_Icon").gameObject.SetActive(true);
				share.transform.Find("Instagram_Base_Button").transform.Find("Untoggled_Icon").gameObject.SetActive(false);
			}
		}

		// These three are looked up by name rather than assigned in the Inspector. Update reads
		// them every frame, so Start must find them first.
		namaBarangText = (InputField) GameObject.Find("Nama_Barang_Input_Field").GetComponent(typeof(InputField));
		hargaText = (InputField) GameObject.Find("Harga_Input_Field").GetComponent(typeof(InputField));
		deskripsiText = (InputField) GameObject.Find("Deskripsi_Input_Field").GetComponent(typeof(InputField));

		if (!allController.isEdit)
		{
			// The defaults for a new product. Edit mode gets these values from the server response
			// instead.
			conditionText = "Baru";
			beratText = "500";
			preOrderText = "Tidak (Ready Stock)";
			lamaBarangText = "1";
			returnPolicyText = "Tidak";
			stokTextSingle.text = "1";
			SetCategoryList();
			// The image captured before this screen opened goes into the slot that All_Controller
			// names. For example, takenImageID 2 fills takenImage[2] and Thumbnail_Image_3.
			int idx = allController.takenImageID;
			takenImage[idx] = allController.takenImage;
			SetThumbnail(idx);
		}
		else
		{
			share.SetActive(false);

			// Hiding the share block also shrinks the scroll content by 355. For example, content
			// 3000 tall becomes 2645.
			float height = share.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta.y - 355;

			Vector2 contentSize = share.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta;
			contentSize.y = height;
			share.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta = contentSize;

			StartCoroutine(GetProductDetailInfo());
			// Moves the footer icon 35 units right and pads the label with spaces, so the longer
			// edit title fits beside it.
			var iconX = footerText.gameObject.transform.parent.gameObject.transform.Find("Upload_Barang_Icon").gameObject.GetComponent<RectTransform>().anchoredPosition.x + 35;
			var newPos = footerText.gameObject.transform.parent.gameObject.transform.Find("Upload_Barang_Icon").gameObject.GetComponent<RectTransform>().anchoredPosition;
			newPos.x = iconX;
			footerText.gameObject.transform.parent.gameObject.transform.Find("Upload_Barang_Icon").gameObject.GetComponent<RectTransform>().anchoredPosition = newPos;

			footerText.text = "   EDIT BARANG";
		}

		// The flag is set to 1 at the moment the tutorial opens, so it appears only on the first
		// visit to this screen.
		if (PlayerPrefs.GetInt("IsAddProductTutorialEverShowed")==0)
		{
			shadow.SetActive(true);
			tutorial.SetActive(true);
			PlayerPrefs.SetInt("IsAddProductTutorialEverShowed",1);
		}

		googleAnalytics.LogScreen("Add Product-Camera Gallery");
	}

	// Update is called once per frame
	public virtual void Update()
	{
		// Copies the input text into the fields that VerifyField reads. Without this per-frame
		// sync, validation would see stale values.
		productNameText = namaBarangText.text;
		priceText = hargaText.text;
		descriptionText = deskripsiText.text;
		requirementText = syaratText.text;

		stockTextSingle = stokTextSingle.text;

		stockTextMultiple[0] = stokTextMultiple[0].text;
		stockTextMultiple[1] = stokTextMultiple[1].text;
		stockTextMultiple[2] = stokTextMultiple[2].text;
		stockTextMultiple[3] = stokTextMultiple[3].text;
		stockTextMultiple[4] = stokTextMultiple[4].text;
		stockTextMultiple[5] = stokTextMultiple[5].text;
		stockTextMultiple[6] = stokTextMultiple[6].text;
		stockTextMultiple[7] = stokTextMultiple[7].text;
		stockTextMultiple[8] = stokTextMultiple[8].text;
		stockTextMultiple[9] = stokTextMultiple[9].text;

		sizeTextMultiple[0] = ukuranTextMultiple[0].text;
		sizeTextMultiple[1] = ukuranTextMultiple[1].text;
		sizeTextMultiple[2] = ukuranTextMultiple[2].text;
		sizeTextMultiple[3] = ukuranTextMultiple[3].text;
		sizeTextMultiple[4] = ukuranTextMultiple[4].text;
		sizeTextMultiple[5] = ukuranTextMultiple[5].text;
		sizeTextMultiple[6] = ukuranTextMultiple[6].text;
		sizeTextMultiple[7] = ukuranTextMultiple[7].text;
		sizeTextMultiple[8] = ukuranTextMultiple[8].text;
		sizeTextMultiple[9] = ukuranTextMultiple[9].text;

		colorTextMultiple[0] = warnaTextMultiple[0].text;
		colorTextMultiple[1] = warnaTextMultiple[1].text;
		colorTextMultiple[2] = warnaTextMultiple[2].text;
		colorTextMultiple[3] = warnaTextMultiple[3].text;
		colorTextMultiple[4] = warnaTextMultiple[4].text;
		colorTextMultiple[5] = warnaTextMultiple[5].text;
		colorTextMultiple[6] = warnaTextMultiple[6].text;
		colorTextMultiple[7] = warnaTextMultiple[7].text;
		colorTextMultiple[8] = warnaTextMultiple[8].text;
		colorTextMultiple[9] = warnaTextMultiple[9].text;

		typeTextMultiple[0] = tipeTextMultiple[0].text;
		typeTextMultiple[1] = tipeTextMultiple[1].text;
		typeTextMultiple[2] = tipeTextMultiple[2].text;
		typeTextMultiple[3] = tipeTextMultiple[3].text;
		typeTextMultiple[4] = tipeTextMultiple[4].text;
		typeTextMultiple[5] = tipeTextMultiple[5].text;
		typeTextMultiple[6] = tipeTextMultiple[6].text;
		typeTextMultiple[7] = tipeTextMultiple[7].text;
		typeTextMultiple[8] = tipeTextMultiple[8].text;
		typeTextMultiple[9] = tipeTextMultiple[9].text;

		// The authentication component on this same GameObject raises the flag. It is cleared
		// here, so the overlay is hidden once for each success.
		if (this.gameObject.GetComponent<Socmed_Authentication_Controller>().isSuccesSocmed)
		{
			this.gameObject.GetComponent<Socmed_Authentication_Controller>().isSuccesSocmed = false;
			Debug.Log("Authenticate succeed");
			shadow.SetActive(false);
			loadingIcon.SetActive(false);
		}

		// Handled in priority order: an open confirmation closes, then an open category list
		// closes. The screen goes back to Home only when no input field is showing, so backspace
		// typed into a field does not leave.
		if (Input.GetKeyDown ("backspace") || Input.GetKeyDown("escape") )
		{
			if (confirmation.active)
				HideDialogConfirmation();
			else if (categoryDropdownContent.active)
			{
				isCategoryScrollOpened = false;
				categoryDropdownContent.SetActive(false);
			}
			else if (!isInputFieldShowed)
				Application.LoadLevel("Home");
		}
	}

	public virtual IEnumerator GetProductDetailInfo()
	{
		WWWForm productDetailInfoForm = new WWWForm();
		// The request carries the stored cookie and HTTP Basic credentials, which are the Base64
		// of the ASCII text "Email:Password" taken from PlayerPrefs.
		Hashtable header = productDetailInfoForm.headers;
		header["Cookie"] = PlayerPrefs.GetString("Cookie");
		header["Authorization"] = 
			"Basic " + 
			System.Convert.ToBase64String(
				System.Text.Encoding.ASCII.GetBytes(
					PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password"))
			);
		// No post data is given, so WWW sends a GET, with the product ID in the query string.
		WWW productdetail_get = new WWW(SylelinPath.server+"/product/detail?"+"product_id="+allController.productID, null, header);
		yield return productdetail_get;
		// On failure the overlay is removed and a toast shows the error text. None of the form
		// fields are filled.
		if (!String.IsNullOrEmpty(productdetail_get.error))
		{
				print("gagal dengan error: " + productdetail_get.error);
				loadingIcon.SetActive(false);
				shadow.SetActive(false);
				StartCoroutine(BasicFunctions.ShowErrorToast(productdetail_get.error));
		}
		else
		{
			Debug.Log ("isi: " + productdetail_get.text);
			jsonDetailInfo = JSON.Parse (productdetail_get.text);

			// Each value is read from the "data" object of the response. A missing key gives an
			// empty Value, not an exception.
			namaBarangText.text = jsonDetailInfo["data"]["name"].Value;

			if (String.Equals(jsonDetailInfo["data"]["condition"].Value,"Baru"))
			{
				conditionText = "Baru";
				conditionChosenText.text = "New";
			}
			else
			{
				conditionText = "Bekas";
				conditionChosenText.text = "Preloved";
			}

			// Dots are removed from the raw price, so "150.000" becomes "150000". This lets the
			// NumberStyles.None check in VerifyField accept it.
			hargaText.text = jsonDetailInfo["data"]["price_raw"].Value.Replace(".",string.Empty);
			beratText = jsonDetailInfo["data"]["weight_estimation"].Value;
			weightChosenText.text = jsonDetailInfo["data"]["weight_estimation"].Value;

			// For a pre-order, the stored text and the label are set to "Ya", and the provisioning
			// time comes from po_days_max.
			if (jsonDetailInfo["data"]["is_po"].AsBool)
			{
				preOrderText = "Ya";
				preOrderChosenText.text = "Ya";
				lamaBarangText = jsonDetailInfo["data"]["po_days_max"].Value;
				provisioningTimeChosenText.text = jsonDetailInfo["data"]["po_days_max"].Value;

				// Opening the provisioning-time row pushes the share, return-policy and variant
				// sections down 117 each. Share at y = -1000 moves to -1117.
				var newY = share.GetComponent<RectTransform>().anchoredPosition.y - 117;
				var newPos = share.GetComponent<RectTransform>().anchoredPosition;
				newPos.y = newY;
				share.GetComponent<RectTransform>().anchoredPosition = newPos;	

				newY = returnPolicy.GetComponent<RectTransform>().anchoredPosition.y - 117;
				newPos = returnPolicy.GetComponent<RectTransform>().anchoredPosition;
				newPos.y = newY;
				returnPolicy.GetComponent<RectTransform>().anchoredPosition = newPos;	

				newY = variasiDanStok.GetComponent<RectTransform>().anchoredPosition.y - 117;
				newPos = variasiDanStok.GetComponent<RectTransform>().anchoredPosition;
				newPos.y = newY;
				variasiDanStok.GetComponent<RectTransform>().anchoredPosition = newPos;

				// The scroll content grows by 200 to make room for the rows moved down above.
				newY = share.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta.y + 200;
				Vector2 contentSize = share.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta;
				contentSize.y = newY;
				share.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta = contentSize;

				lamaBarang.SetActive(true);
			}	
			else
			{
				preOrderText = "Tidak (Ready Stock)";
				preOrderChosenText.text = "Tidak (Ready Stock)";
			}

			// A returnable product fills the policy text, moves share down 366 and grows the
			// content by 366 so that the requirement section fits.
			if (jsonDetailInfo["data"]["is_returnable"].AsBool)
			{
				syaratText.text = jsonDetailInfo["data"]["return_policy"].Value;
				returnPolicyText = "Ya";
				returnPolicyChosenText.text = "Ya";

				var newY = share.GetComponent<RectTransform>().anchoredPosition.y - 366;
				var newPos = share.GetComponent<RectTransform>().anchoredPosition;
				newPos.y = newY;
				share.GetComponent<RectTransform>().anchoredPosition = newPos;	

				newY = share.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta.y + 366;
				Vector2 contentSize = share.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta;
				contentSize.y = newY;
				share.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta = contentSize;

				syarat.SetActive(true);
			}	

			deskripsiText.text = jsonDetailInfo["data"]["description"].Value;

			// Variants and categories are set once the text fields are filled. The image download
			// starts last, as its own coroutine.
			SetVariasiAndStok();
			SetCategoryList();
			StartCoroutine(GetAndSetImage());
		}
	}

	public virtual void SetVariasiAndStok()
	{
		// n_sizes 0 means the single-variant layout, so only the one stock field is filled.
		if (jsonDetailInfo["data"]["n_sizes"].AsInt==0) {
			stokTextSingle.text = jsonDetailInfo["data"]["stock_quantity"].Value;
		} else 
		{
			int i;
			// Variant kinds are detected from the first entry in sizes only. Each non-empty
			// attribute adds a name in a fixed order, and i ends as the number found.
			string[] variety = new string[6];
			i=0;
			if (jsonDetailInfo["data"]["sizes"][0]["size"].Value!=string.Empty) {
				variety[i]="size";
				i = i+1;
			}
			if (jsonDetailInfo["data"]["sizes"][0]["color"].Value!=string.Empty) {
				variety[i]="color";
				i = i+1;
			}
			if (jsonDetailInfo["data"]["sizes"][0]["fragrance"].Value!=string.Empty) {
				variety[i]="fragrance";
				i = i+1;
			}
			if (jsonDetailInfo["data"]["sizes"][0]["flavour"].Value!=string.Empty) {
				variety[i]="flavour";
				i = i+1;
			}
			if (jsonDetailInfo["data"]["sizes"][0]["type"].Value!=string.Empty) 
			{
				variety[i]="type";
				i = i+1;
			}
			print("Jumlah variasi: "+i);
			// The first kind switches the form to multiple variants, and each later kind activates
			// one more column. For example, with size and color found, variety is
			// ["size","color"], so FromSingleToMultipleVariety(0) then ActivateField(1) run.
			for (int j=0; j<i; j++) {
				if (j==0) {
					if (variety[j]=="size")
						FromSingleToMultipleVariety(0);
					else if (variety[j]=="color")
						FromSingleToMultipleVariety(1);
					else if (variety[j]=="type")
						FromSingleToMultipleVariety(2);
				}
				else {		
					if (variety[j]=="size")
						ActivateField(0);
					else if (variety[j]=="color")
						ActivateField(1);
					else if (variety[j]=="type")
						ActivateField(2);
				}
			}
			// One row already exists after the switch to multiple variants, so n_sizes - 1 rows
			// are added. For example, n_sizes 3 calls AddVariation twice.
			for (int j=0; j<jsonDetailInfo["data"]["n_sizes"].AsInt-1; j++) {
				AddVariation();
			}

			// Entry j of sizes fills row j. Its quantity goes to the stock field of that row.
			for (int j=0; j<jsonDetailInfo["data"]["n_sizes"].AsInt; j++) {
				stokTextMultiple[j].text = jsonDetailInfo["data"]["sizes"][j]["quantity"].Value;
			}

			// Only the columns detected above are filled for each row. A kind with no matching
			// branch here is not written to any field.
			for (int j=0; j<jsonDetailInfo["data"]["n_sizes"].AsInt; j++) {
				for (int k=0; k<i; k++) {
					if (variety[k]=="size")
						ukuranTextMultiple[j].text = jsonDetailInfo["data"]["sizes"][j]["size"].Value;
					else if (variety[k]=="color")
						warnaTextMultiple[j].text = jsonDetailInfo["data"]["sizes"][j]["color"].Value;
					else if (variety[k]=="type")
						tipeTextMultiple[j].text = jsonDetailInfo["data"]["sizes"][j]["type"].Value;
				}
			}
		}
	}

	public virtual IEnumerator GetAndSetImage()
	{
		// Pictures are downloaded one at a time, in list order. Picture i goes into slot i.
		for (int i=0; i<jsonDetailInfo["data"]["display_picts"].Count; i++)
		{
			//Thumbnail
			var thumb = new WWW (SylelinPath.image+"/products/"+allController.productID+"/"+(string)jsonDetailInfo["data"]["display_picts"][i]);
			yield return thumb;
			// A failed download is disposed and skipped, so its slot keeps whatever sprite it held
			// before.
			if (!String.IsNullOrEmpty(thumb.error))
			{
				thumb.Dispose();
				continue;
			}
			Texture2D tex = thumb.texture;
			// The decoded image is loaded into a new non-mipmapped RGBA32 texture, and the
			// temporary texture is destroyed, so only one copy of each download stays in memory.
			Texture2D thumbnailTexture = new Texture2D (tex.width, tex.height, TextureFormat.RGBA32, false);
			thumb.LoadImageIntoTexture (thumbnailTexture);
			Destroy(tex);
			thumb.Dispose();
			thumb = null;

			Sprite croppedThumbnail;
			if (thumbnailTexture.width <= thumbnailTexture.height)
				croppedThumbnail = Sprite.Create (thumbnailTexture,
					new Rect (0, 0, thumbnailTexture.width, thumbnailTexture.height), new Vector2 (0.5f, 0.5f));
			else
				croppedThumbnail = Sprite.Create (thumbnailTexture,
					new Rect (0, 0, thumbnailTexture.width, thumbnailTexture.height), new Vector2 (0.5f, 0.5f));

			// Each sprite covers the full texture with its pivot at the centre.
			takenImage[i] = croppedThumbnail;

			SetThumbnail(i);
		}
	}

	public virtual void SetThumbnail(Int32 idx)
	{
		// Slots are 0-based and scene objects are 1-based: idx 0 uses Thumbnail_Image_1. If that
		// object is missing or the slot is null, this call throws.
		GameObject thumbnailImageObject = GameObject.Find("Thumbnail_Image_"+(idx+1));
		((Image) thumbnailImageObject.GetComponent(typeof(Image))).sprite = takenImage[idx];

		Rect rect = takenImage[idx].rect;
		// The shorter side is scaled to 120 and the aspect ratio is kept. An 800×600 sprite gets
		// (160, 120), and a 600×800 one gets (120, 160).
		if (rect.width>rect.height)
			((RectTransform) thumbnailImageObject.GetComponent(typeof(RectTransform))).sizeDelta = new Vector2 (rect.width*120/rect.height, 120);
		else
			((RectTransform) thumbnailImageObject.GetComponent(typeof(RectTransform))).sizeDelta = new Vector2 (120, rect.height*120/rect.width);
	}

	/// <summary>
	/// Update reads this flag, so the back key does not leave the screen while an input field is
	/// showing.
	/// </summary>
	public virtual void onInputFieldShowed()
	{
		isInputFieldShowed = true;
	}

	public virtual void onInputFieldHide()
	{
		isInputFieldShowed = false;
	}

	public virtual void ShowDialogConfirmation()
	{
		confirmation.SetActive(true);
	}

	public virtual void HideDialogConfirmation()
	{
		confirmation.SetActive(false);
	}

	public virtual void CameraButtonPressed()
	{
		// Set before the message is sent, so the capture code knows which screen requested the
		// image. The dialog is closed first.
		allController.prevTakeImageScene = "Add Product";
		HideDialogConfirmation();
		gameObject.SendMessage("GetImageFromCamera");
	}

	public virtual void GalleryButtonPressed()
	{	
		allController.prevTakeImageScene = "Add Product";
		HideDialogConfirmation();
		gameObject.SendMessage("GetImageFromGallery");
	}

	public virtual void OnUploadBarangClicked()
	{	
		StartCoroutine(UploadBarang());
	}

	/// <summary>
	/// Checks what UploadBarang sends: a chosen category, name, price (parsed with int.Parse when
	/// sharing, so plain digits), weight, stock (the single field, or every enabled row up to
	/// amountMultipleVariety, at least one) and at least one photo. An empty or wrong input field
	/// gets a red placeholder message and outline; a missing choice or photo gets a toast.
	/// </summary>
	public virtual bool VerifyField()
	{
		int number;

		BasicFunctions.ClearMarks(inputFieldList);

		if (String.IsNullOrEmpty(categoryID))
		{
			StartCoroutine(BasicFunctions.ShowToastScale1("Kategori tidak boleh kosong"));
			return false;
		}

		if (productNameText.Trim() == string.Empty)
		{
			BasicFunctions.MarkField(namaBarangText, "Nama barang tidak boleh kosong");
			return false;
		}

		// NumberStyles.None accepts only plain digits, so "12.000", " 5", "-1" and any value
		// beyond int range all fail and the field gets the "must be a number" message. Checks stop
		// at the first failure, so only one problem is shown per attempt.
		if (!int.TryParse(priceText, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out number))
		{
			BasicFunctions.MarkField(hargaText, String.IsNullOrEmpty(priceText) ? "Harga tidak boleh kosong" : "Harga harus berupa angka");
			return false;
		}

		if (String.IsNullOrEmpty(beratText))
		{
			StartCoroutine(BasicFunctions.ShowToastScale1("Berat tidak boleh kosong"));
			return false;
		}

		// GameObject.Find only returns active objects, so the single-stock check is used whenever
		// an active object named Single exists. Otherwise the variant rows are checked.
		if (GameObject.Find("Single"))
		{
			if (!int.TryParse(stockTextSingle, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out number))
			{
				BasicFunctions.MarkField(stokTextSingle, String.IsNullOrEmpty(stockTextSingle) ? "Stok tidak boleh kosong" : "Stok harus berupa angka");
				return false;
			}
		}
		else
		{
			int stockRows = 0;
			// Only the first amountMultipleVariety rows are checked, and never more than 10. For
			// example, with 3 rows where row 2 is disabled, rows 0 and 1 are parsed and stockRows
			// ends at 2.
			for (int i = 0; i < amountMultipleVariety && i < 10; i++)
			{
				// A disabled InputField component is neither parsed nor counted. If every row is
				// disabled, the toast below is shown instead.
				if (stokTextMultiple[i].enabled)
				{
					if (!int.TryParse(stockTextMultiple[i], System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out number))
					{
						BasicFunctions.MarkField(stokTextMultiple[i], String.IsNullOrEmpty(stockTextMultiple[i]) ? "Stok tidak boleh kosong" : "Stok harus berupa angka");
						return false;
					}
					stockRows++;
				}
			}
			if (stockRows == 0)
			{
				StartCoroutine(BasicFunctions.ShowToastScale1("Stok tidak boleh kosong"));
				return false;
			}
		}

		// A Unity object tests false when it is null or destroyed, so upload needs at least one of
		// the five slots to hold a live sprite.
		if (!takenImage[0] && !takenImage[1] && !takenImage[2] && !takenImage[3] && !takenImage[4])
		{
			StartCoroutine(BasicFunctions.ShowToastScale1("Foto produk kamu masih kosong"));
			return false;
		}
		return true;
	}
}
