/*
 * Sets up and runs a screen for adding products pulled from a social network. It reads a list of
 * selected product positions and a flat list of thumbnail slots from the shared All_Controller. It
 * fills a top strip with up to five products, dims all but the first, and loads the first
 * product's photos into five lower slots. Sharing is turned on for each network whose stored
 * credentials are present, except the network named by the overlay underneath, which sets
 * socmedID. Each frame Update copies the input fields into string fields that VerifyField checks,
 * while the variant-row methods grey out and lock fields.
 */
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;

[System.Serializable]
public partial class Add_Product_Socmed_Controller : MonoBehaviour {

	public Sprite defaultThumbnailProduk;
	public Sprite defaultThumbnailBelowSprite;
	/// <summary>
	/// Photos of the product being edited, one per lower slot. AssignSpriteThumbnail sets all five
	/// to null and then fills only the slots whose source sprite is not defaultThumbnailProduk, so
	/// a null entry means that slot has no photo.
	/// </summary>
	public Sprite[] takenImage = new Sprite[5];

	/// <summary>
	/// Top strip of product images. Index 0 is the product being edited, and
	/// GenerateAndAssignTopThumbnail fills one entry per element of addedProduct.
	/// </summary>
	public GameObject[] thumbnails;
	public GameObject[] dropdownList;
	public string categoryJSONString;
	public string categoryText;
	/// <summary>
	/// Empty until a category is chosen; VerifyField rejects an empty value before any other check.
	/// </summary>
	public string categoryID;
	/// <summary>
	/// productNameText, priceText, descriptionText, requirementText, stockTextSingle and the four
	/// ...Multiple arrays are overwritten from their input fields in every Update. conditionText,
	/// beratText, preOrderText, lamaBarangText and returnPolicyText get their defaults in Start
	/// instead.
	/// </summary>
	public string productNameText;
	public string priceText;
	public string descriptionText;
	public string conditionText;
	public string beratText;
	public string returnPolicyText;
	public string requirementText;
	public string preOrderText;
	public string lamaBarangText;
	public string stockTextSingle;
	public string[] stockTextMultiple = new string[10];
	public string[] sizeTextMultiple = new string[10];
	public string[] colorTextMultiple = new string[10];
	public string[] typeTextMultiple = new string[10];
	/// <summary>
	/// While true, the back key does not leave the screen (see Update).
	/// </summary>
	public bool isInputFieldShowed = false;
	public bool isCategoryScrollOpened = false;
	/// <summary>
	/// The share flags start false. Start sets each one to true only when that network's stored ID
	/// and token values are present and not the text "null", then forces the source network's flag
	/// back to false.
	/// </summary>
	public bool isShareFacebook = false;
	public bool isShareTwitter = false;
	public bool isShareInstagram = false;

	public InputField syaratText;
	private InputField namaBarangText;
	private InputField hargaText;
	private InputField deskripsiText;
	public InputField stokTextSingle;
	/// <summary>
	/// Stock field of each of the ten variant rows; VerifyField reads its enabled flag to tell
	/// which rows are switched on.
	/// </summary>
	public InputField[] stokTextMultiple = new InputField[10];
	public InputField[] ukuranTextMultiple = new InputField[10];
	public InputField[] warnaTextMultiple = new InputField[10];
	public InputField[] tipeTextMultiple = new InputField[10];

	public Text headerText;
	public Text categoryChosenText;
	public Text conditionChosenText;
	public Text weightChosenText;
	public Text preOrderChosenText;
	public Text provisioningTimeChosenText;
	public Text returnPolicyChosenText;

	public GameObject categoryButton;
	public GameObject categoryDropdownContent;
	public GameObject conditionButton;
	public GameObject conditionDropdownContent;
	public GameObject weightButton;
	public GameObject weightDropdownContent;
	public GameObject preOrderButton;
	public GameObject preOrderDropdownContent;
	public GameObject provisioningTimeButton;
	public GameObject provisioningTimeDropdownContent;
	public GameObject returnPolicyButton;
	public GameObject returnPolicyDropdownContent;
	public GameObject singleVariety;
	public GameObject multipleVariety;
	public GameObject sizeOnMultipleToggle;
	public GameObject sizeOffMultipleToggle;
	public GameObject colorOnMultipleToggle;
	public GameObject colorOffMultipleToggle;
	public GameObject typeOnMultipleToggle;
	public GameObject typeOffMultipleToggle;
	public GameObject lamaBarang;
	public GameObject share;
	public GameObject variasiDanStok;
	public GameObject deskripsi;
	public GameObject syarat;
	public GameObject returnPolicy;
	public GameObject stock1; 
	public GameObject stock2; 
	public GameObject stock3; 
	public GameObject stock4; 
	public GameObject stock5; 
	public GameObject stock6; 
	public GameObject stock7; 
	public GameObject stock8; 
	public GameObject stock9; 
	public GameObject stock10;
	public GameObject size1;
	public GameObject size2;
	public GameObject size3;
	public GameObject size4;
	public GameObject size5;
	public GameObject size6;
	public GameObject size7;
	public GameObject size8;
	public GameObject size9;
	public GameObject size10;
	public GameObject color1;
	public GameObject color2;
	public GameObject color3;
	public GameObject color4;
	public GameObject color5;
	public GameObject color6;
	public GameObject color7;
	public GameObject color8;
	public GameObject color9;
	public GameObject color10;
	public GameObject type1;
	public GameObject type2;
	public GameObject type3;
	public GameObject type4;
	public GameObject type5;
	public GameObject type6;
	public GameObject type7;
	public GameObject type8;
	public GameObject type9;
	public GameObject type10;
	public GameObject activate1;
	public GameObject activate2;
	public GameObject activate3;
	public GameObject activate4;
	public GameObject activate5;
	public GameObject activate6;
	public GameObject activate7;
	public GameObject activate8;
	public GameObject activate9;
	public GameObject activate10;
	public GameObject activateOn1;	public GameObject activateOff1;
	public GameObject activateOn2;	public GameObject activateOff2;
	public GameObject activateOn3;	public GameObject activateOff3;
	public GameObject activateOn4;	public GameObject activateOff4;
	public GameObject activateOn5;	public GameObject activateOff5;
	public GameObject activateOn6;	public GameObject activateOff6;
	public GameObject activateOn7;	public GameObject activateOff7;
	public GameObject activateOn8;	public GameObject activateOff8;
	public GameObject activateOn9;	public GameObject activateOff9;
	public GameObject activateOn10;	public GameObject activateOff10;
	public GameObject loadingIcon;
	public GameObject shadow;
	public GameObject confirmation;
	public GameObject tutorial;
	public GameObject tutorialShare;
	public GameObject shareButtonFacebook;
	public GameObject shareButtonTwitter;
	public GameObject shareButtonInstagram;
	public GoogleAnalyticsV3 googleAnalytics;

	/// <summary>
	/// Fields whose error marks VerifyField clears before it checks again.
	/// </summary>
	public InputField[] inputFieldList;

	/// <summary>
	/// Number of variant rows in use; every loop over rows stops at this count or at 10, whichever
	/// comes first.
	/// </summary>
	public int amountMultipleVariety = 1;

	/// <summary>
	/// 0, 1 or 2 for an overlay named "Pull Instagram", "Pull Facebook" or "Pull Twitter"; stays 0
	/// if the name matches none of them.
	/// </summary>
	private int socmedID;
	private int currentProductID = 1;

	private All_Controller allController;
	private GameObject categoryListText;
	private GameObject categoryListNonBoldText;
	/// <summary>
	/// Boxed int positions of the products being added; position p owns produkThumbnail entries p -
	/// 4 through p.
	/// </summary>
	private UnityScript.Lang.Array addedProduct;
	/// <summary>
	/// Flat list of thumbnail slots, five consecutive entries per product, each holding the photo
	/// Image as its first child.
	/// </summary>
	public GameObject[] produkThumbnail;
	private SimpleJSON.JSONNode jsonDetailInfo;

	public virtual void  Start (){
		// Everything else in Start and in the later methods uses this controller and the two
		// parameters read from it, so Start must run before the other methods.
		allController = GameObject.Find("All_Controller").GetComponent(typeof(All_Controller)) as All_Controller;
		addedProduct = allController.GetParams("added_products") as UnityScript.Lang.Array;
		produkThumbnail = allController.GetParams("product_thumbnail") as GameObject[];

		// The empty branch leaves Facebook sharing off. Either key being missing (GetString then
		// returns an empty string) or holding "null" counts as not logged in.
		if (PlayerPrefs.GetString("FB User ID") == string.Empty || PlayerPrefs.GetString("FB Access Token") == string.Empty || PlayerPrefs.GetString("FB User ID") == "null" || PlayerPrefs.GetString("FB Access Token") == "null"){
			
		} else {
			isShareFacebook = true;
			share.transform.Find("Facebook_Base_Button").transform.Find("Toggled_Icon").gameObject.SetActive(true);
			share.transform.Find("Facebook_Base_Button").transform.Find("Untoggled_Icon").gameObject.SetActive(false);
		}

		// Twitter needs three values, ID, token and token secret, all present and none of them
		// "null".
		if (PlayerPrefs.GetString("Twitter ID") == string.Empty || PlayerPrefs.GetString("Twitter Access Token") == string.Empty || PlayerPrefs.GetString("Twitter Access Token Secret") == string.Empty || PlayerPrefs.GetString("Twitter ID") == "null" || PlayerPrefs.GetString("Twitter Access Token") == "null" || PlayerPrefs.GetString("Twitter Access Token Secret") == "null"){

		} else {
			isShareTwitter = true;
			share.transform.Find("Twitter_Base_Button").transform.Find("Toggled_Icon").gameObject.SetActive(true);
			share.transform.Find("Twitter_Base_Button").transform.Find("Untoggled_Icon").gameObject.SetActive(false);
		}

		// Same test as above, using the Instagram ID and token.
		if (PlayerPrefs.GetString("Instagram ID") == string.Empty || PlayerPrefs.GetString("Instagram ID") == "null" || PlayerPrefs.GetString("Instagram Access Token") == string.Empty || PlayerPrefs.GetString("Instagram Access Token") == "null"){
			
		} else {
			isShareInstagram = true;
			share.transform.Find("Instagram_Base_Button").transform.Find("Toggled_Icon").gameObject.SetActive(true);
			share.transform.Find("Instagram_Base_Button").transform.Find("Untoggled_Icon").gameObject.SetActive(false);
		}

		// The overlay beneath this one tells which network the products were pulled from. If its
		// name matches none of the three, no share button is hidden.
		var peekHidden =  allController.PeekHidden() as GameObject;

		if (peekHidden.name == "Pull Instagram"){
			socmedID = 0;
			// The share button for the source network is hidden and its share is off, since the
			// products already came from there.
			shareButtonInstagram.SetActive(false);
			isShareInstagram = false;
		} else if (peekHidden.name == "Pull Facebook"){
			socmedID = 1;
			shareButtonFacebook.SetActive(false);
			isShareFacebook = false;
		} else if (peekHidden.name == "Pull Twitter"){
			socmedID = 2;
			shareButtonTwitter.SetActive(false);
			isShareTwitter = false;
		}

		// Runs after socmedID is set, since it picks its branch from it.
		GenerateAndAssignTopThumbnail();

		// Dims every top thumbnail except index 0. With 3 products that is indices 1 and 2; with
		// more than five it is indices 1 to 4. The three branches do the same thing.
		if (socmedID == 0){
			if (addedProduct.Count <= 5){
				for (int i = 1; i < addedProduct.Count; i++)
					ShadowTopThumbnail(i);
			} else {
				for (int i = 1; i < 5; i++)
					ShadowTopThumbnail(i);
			}
		} else if (socmedID == 1){
			if (addedProduct.Count <= 5){
				for (int i = 1; i < addedProduct.Count; i++)
					ShadowTopThumbnail(i);
			} else {
				for (int i = 1; i < 5; i++)
					ShadowTopThumbnail(i);
			}
		} else if (socmedID == 2){
			if (addedProduct.Count <= 5){
				for (int i = 1; i < addedProduct.Count; i++)
					ShadowTopThumbnail(i);
			} else {
				for (int i = 1; i < 5; i++)
					ShadowTopThumbnail(i);
			}
		}

		// Loads the first product's photos into takenImage, and the loop below then shows each
		// non-null one in its lower slot. Null slots keep the default sprite that
		// AssignSpriteThumbnail set.
		AssignSpriteThumbnail(0);

		for (int i=0; i<5; i++){
			if (takenImage[i])
				SetThumbnail(i);
		}

		SetTitle();

		// Cached here because Update reads them every frame. GameObject.Find only finds active
		// objects, so these fields must be active when Start runs.
		namaBarangText = GameObject.Find("Nama_Barang_Input_Field").GetComponent(typeof(InputField)) as InputField; 
		hargaText = GameObject.Find("Harga_Input_Field").GetComponent(typeof(InputField)) as InputField;
		deskripsiText = GameObject.Find("Deskripsi_Input_Field").GetComponent(typeof(InputField)) as InputField;

		// Defaults, so a product left untouched still has a condition, weight, pre-order state,
		// provisioning time and return policy. The "500" weight is what lets VerifyField's weight
		// check pass without a choice being made.
		conditionText = "Baru"; 
		beratText = "500";
		preOrderText = "Tidak (Ready Stock)"; 
		lamaBarangText = "1";
		returnPolicyText = "Tidak";
		// A stock of 1 passes VerifyField's single-stock check as it stands.
		stokTextSingle.text = "1";

		SetCategoryList();

		// GetInt returns 0 for a missing key, so the tutorial shows on the first visit and the
		// stored flag stops it afterwards.
		if (PlayerPrefs.GetInt("IsAddProductTutorialEverShowed") == 0){
			shadow.SetActive(true);
			tutorial.SetActive(true);
			PlayerPrefs.SetInt("IsAddProductTutorialEverShowed", 1);
		}

		googleAnalytics.LogScreen("Add Product-Social Media");
	}

	public virtual void  Update (){
		// Mirrors the input fields into the string fields that VerifyField reads. Each of the four
		// InputField arrays needs all ten entries assigned for the lines below.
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

		// The authentication component on this object raises isSuccesSocmed when a login finishes.
		// Clearing it here means the shadow and loading icon are hidden once per success.
		if (this.gameObject.GetComponent(typeof(Socmed_Authentication_Controller)).GetComponent<Socmed_Authentication_Controller>().isSuccesSocmed == true){
			this.gameObject.GetComponent(typeof(Socmed_Authentication_Controller)).GetComponent<Socmed_Authentication_Controller>().isSuccesSocmed = false;

			Debug.Log("Authenticate succeed");

			shadow.SetActive(false);
			loadingIcon.SetActive(false);
		}

		// Escape is also what Android's back button reports. Each press closes only the topmost
		// layer: the confirmation dialog first, then the category list. Only when neither is open
		// does it leave the screen, and not while an input field is showing.
		if (Input.GetKeyDown(KeyCode.Backspace) || Input.GetKeyDown(KeyCode.Escape)){
			if (confirmation.active == true){
				HideDialogConfirmation();
				return;
			} else if (categoryDropdownContent.active == true){
				isCategoryScrollOpened = false;
				categoryDropdownContent.SetActive(false);
				return;
			}

			if (isInputFieldShowed == false)
				GoToPullProduct ();
		}
	}

	/// <summary>
	/// Leaves the screen through All_Controller.BackOverlay; GoToPullProduct calls it.
	/// </summary>
	public virtual void  Back (){
		allController.BackOverlay();
	}

	/// <summary>
	/// Goes back for socmedID 0, 1 and 2 alike; any other value does nothing.
	/// </summary>
	public virtual void  GoToPullProduct () {
		if (socmedID == 0){
			Back();
		} else if (socmedID == 1){
			Back();
		} else if (socmedID == 2){
			Back();
		}
	}

	/// <summary>
	/// Fills the top strip with the first photo slot of each added product, but only when there are
	/// five or fewer. With more, the strip keeps the sprites it already had. The three branches are
	/// the same.
	/// </summary>
	public virtual void  GenerateAndAssignTopThumbnail (){
		Rect spriteRect = new Rect();
		if (socmedID == 0){
			if (addedProduct.Count <= 5){
				for (int i = 0; i < addedProduct.Count; i++){
					
					// Position p maps to produkThumbnail[p - 4], the first of the product's five
					// slots; for p = 9 that is entry 5.
					int fetchImagePosition = addedProduct[i] as int? ?? default(int);
					thumbnails[i].GetComponent<Image>().sprite = produkThumbnail[(fetchImagePosition - 4)].transform.GetChild(0).GetComponent<Image>().sprite;
					spriteRect = produkThumbnail[(fetchImagePosition - 4)].transform.GetChild(0).GetComponent<Image>().sprite.rect;

					// Scales so the shorter side is 120 and the aspect ratio is kept: a 300 by 600
					// sprite becomes 120 by 240, and a 600 by 300 one becomes 240 by 120.
					if(spriteRect.width <= spriteRect.height)
						thumbnails[i].GetComponent<RectTransform>().sizeDelta = new Vector2(120f, (spriteRect.height*120f)/spriteRect.width);
					else
						thumbnails[i].GetComponent<RectTransform>().sizeDelta = new Vector2((spriteRect.width*120f)/spriteRect.height, 120f);
				}
			}
		} else if (socmedID == 1){
			if (addedProduct.Count <= 5){
				for (int i = 0; i < addedProduct.Count; i++){	
					var fetchImagePosition =addedProduct[i] as int? ?? default(int);
					thumbnails[i].GetComponent<Image>().sprite = produkThumbnail[(fetchImagePosition - 4)].transform.GetChild(0).GetComponent<Image>().sprite;
					spriteRect = produkThumbnail[(fetchImagePosition - 4)].transform.GetChild(0).GetComponent<Image>().sprite.rect;

					if(spriteRect.width <= spriteRect.height)
						thumbnails[i].GetComponent<RectTransform>().sizeDelta = new Vector2(120f, (spriteRect.height*120f)/spriteRect.width);
					else
						thumbnails[i].GetComponent<RectTransform>().sizeDelta = new Vector2((spriteRect.width*120f)/spriteRect.height, 120f);
				}
			}
		} else if (socmedID == 2){
			if (addedProduct.Count <= 5){
				for (int i = 0; i < addedProduct.Count; i++){
					
					var fetchImagePosition =addedProduct[i] as int? ?? default(int);
					thumbnails[i].GetComponent<Image>().sprite = produkThumbnail[(fetchImagePosition - 4)].transform.GetChild(0).GetComponent<Image>().sprite;
					spriteRect = produkThumbnail[(fetchImagePosition - 4)].transform.GetChild(0).GetComponent<Image>().sprite.rect;

					if(spriteRect.width <= spriteRect.height)
						thumbnails[i].GetComponent<RectTransform>().sizeDelta = new Vector2(120f, (spriteRect.height*120f)/spriteRect.width);
					else
						thumbnails[i].GetComponent<RectTransform>().sizeDelta = new Vector2((spriteRect.width*120f)/spriteRect.height, 120f);
				}
			}
		}
	}

	/// <summary>
	/// The Image colour multiplies the sprite's colours, so 0.2 darkens the thumbnail to mark a
	/// product other than the one being edited.
	/// </summary>
	public virtual void  ShadowTopThumbnail (int id){
		thumbnails[id].GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f,1f);
	}

	/// <summary>
	/// Resets all five lower slots to the default sprite and empties takenImage before loading
	/// product idx, so photos of a product shown earlier are not left behind.
	/// </summary>
	public virtual void  AssignSpriteThumbnail (int idx){
		for (int i=0; i<5; i++){
			GameObject.Find("Thumbnail_Image_" + (i+1)).GetComponent<Image>().sprite = defaultThumbnailBelowSprite;
		}

		for (int i=0; i<5; i++)
			takenImage[i] = null;

		if (socmedID == 0){
			// Reads entries p - 4 to p for position p. An entry still showing
			// defaultThumbnailProduk has no photo, so its takenImage slot stays null; a product
			// with photos only in entries 0, 1 and 3 leaves slots 2 and 4 null.
			var fetchImagePosition = addedProduct[idx] as int? ?? default(int);
			for (int i=0; i<5; i++){
				if (produkThumbnail[(fetchImagePosition - 4) + i].transform.GetChild(0).GetComponent<Image>().sprite != defaultThumbnailProduk)
					takenImage[i] = produkThumbnail[(fetchImagePosition - 4) + i].transform.GetChild(0).GetComponent<Image>().sprite;
			}
		} else if (socmedID == 1){
			var fetchImagePosition =addedProduct[idx] as int? ?? default(int);
			for (int i=0; i<5; i++){
				if (produkThumbnail[(fetchImagePosition - 4) + i].transform.GetChild(0).GetComponent<Image>().sprite != defaultThumbnailProduk)
					takenImage[i] = produkThumbnail[(fetchImagePosition - 4) + i].transform.GetChild(0).GetComponent<Image>().sprite;
			}
		} else if (socmedID == 2){
			var fetchImagePosition =addedProduct[idx] as int? ?? default(int);
			for (int i=0; i<5; i++){
				if (produkThumbnail[(fetchImagePosition - 4) + i].transform.GetChild(0).GetComponent<Image>().sprite != defaultThumbnailProduk)
					takenImage[i] = produkThumbnail[(fetchImagePosition - 4) + i].transform.GetChild(0).GetComponent<Image>().sprite;
			}
		}
	}

	/// <summary>
	/// Shows takenImage[idx] in lower slot idx + 1 with the same fit as the top strip (shorter side
	/// 120). takenImage[idx] must not be null; Start checks this before calling.
	/// </summary>
	public virtual void  SetThumbnail (int idx){
		var currentImage = GameObject.Find("Thumbnail_Image_" + (idx+ 1));
		currentImage.GetComponent<Image>().sprite = takenImage[idx];

		Rect spriteRect = takenImage[idx].rect;

		if(spriteRect.width <= spriteRect.height)
			currentImage.GetComponent<RectTransform>().sizeDelta = new Vector2(120, (spriteRect.height*120)/spriteRect.width);
		else
			currentImage.GetComponent<RectTransform>().sizeDelta = new Vector2((spriteRect.width*120)/spriteRect.height, 120f);
	}

	/// <summary>
	/// With currentProductID at 1, the header reads "Produk 1".
	/// </summary>
	public virtual void  SetTitle (){
		headerText.text = "Produk " + currentProductID;
	}

	/// <summary>
	/// Checks what UploadBarang (and AddProductGenerator) send: a chosen category, name, price
	/// (parsed with int.Parse when sharing, so plain digits), weight, stock (the single field, or
	/// every enabled row up to amountMultipleVariety, at least one) and at least one photo. An
	/// empty or wrong input field gets a red placeholder message and outline; a missing choice or
	/// photo gets a toast.
	/// </summary>
	public virtual bool  VerifyField (){
		int number;

		// Clears old error marks first so only the field failing this time is marked. Checks stop
		// at the first failure, so one message shows at a time.
		BasicFunctions.ClearMarks(inputFieldList);

		if (string.IsNullOrEmpty(categoryID)){
			StartCoroutine(BasicFunctions.ShowToastScale1("Kategori tidak boleh kosong"));
			return false;
		}

		if (productNameText.Trim() == string.Empty){
			BasicFunctions.MarkField(namaBarangText, "Nama barang tidak boleh kosong");
			return false;
		}

		// NumberStyles.None allows digits only. "15000" passes, while "15.000", "-5", " 5" and
		// values past int.MaxValue such as "3000000000" fail with the not-a-number message. An
		// empty text gets the empty message instead.
		if (!int.TryParse(priceText, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out number)){
			BasicFunctions.MarkField(hargaText, string.IsNullOrEmpty(priceText) ? "Harga tidak boleh kosong" : "Harga harus berupa angka");
			return false;
		}

		// beratText is set to "500" in Start, so this fails only if something later empties it.
		if (string.IsNullOrEmpty(beratText)){
			StartCoroutine(BasicFunctions.ShowToastScale1("Berat tidak boleh kosong"));
			return false;
		}

		// GameObject.Find returns only active objects, so single-stock mode is used when an object
		// named "Single" is active.
		if (GameObject.Find("Single")){
			if (!int.TryParse(stockTextSingle, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out number)){
				BasicFunctions.MarkField(stokTextSingle, string.IsNullOrEmpty(stockTextSingle) ? "Stok tidak boleh kosong" : "Stok harus berupa angka");
				return false;
			}
		} else {
			int stockRows = 0;
			// Rows whose stock InputField is disabled are skipped. With amountMultipleVariety at 3
			// and row 2 switched off, rows 1 and 3 are parsed and stockRows ends at 2. If every
			// row is off it stays 0 and the check below fails.
			for (int i = 0; i < amountMultipleVariety && i < 10; i++){
				if (stokTextMultiple[i].enabled){
					if (!int.TryParse(stockTextMultiple[i], System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out number)){
						BasicFunctions.MarkField(stokTextMultiple[i], string.IsNullOrEmpty(stockTextMultiple[i]) ? "Stok tidak boleh kosong" : "Stok harus berupa angka");
						return false;
					}
					stockRows++;
				}
			}
			if (stockRows == 0){
				StartCoroutine(BasicFunctions.ShowToastScale1("Stok tidak boleh kosong"));
				return false;
			}
		}

		// A null Sprite tests as false, so at least one of the five photo slots must be filled.
		if (!takenImage[0] && !takenImage[1] && !takenImage[2] && !takenImage[3] && !takenImage[4]){
			StartCoroutine(BasicFunctions.ShowToastScale1("Foto produk kamu masih kosong"));
			return false;
		}
		return true;
	}

	/// <summary>
	/// Inverse of ActivateField: id 0 is size, 1 is colour and 2 is type; any other id changes
	/// nothing. The option's "off" toggle is shown and its "on" toggle hidden, and the option's
	/// field in every row up to amountMultipleVariety is greyed and locked.
	/// </summary>
	public virtual void  DectivateField (int id){
		GameObject[] rows;
		string fieldName;

		if (id == 0){
			sizeOnMultipleToggle.SetActive(false);
			sizeOffMultipleToggle.SetActive(true);
			rows = new GameObject[] { size1, size2, size3, size4, size5, size6, size7, size8, size9, size10 };
			fieldName = "Ukuran_";
		} else if (id == 1){
			colorOnMultipleToggle.SetActive(false);
			colorOffMultipleToggle.SetActive(true);
			rows = new GameObject[] { color1, color2, color3, color4, color5, color6, color7, color8, color9, color10 };
			fieldName = "Warna_";
		} else if (id == 2){
			typeOnMultipleToggle.SetActive(false);
			typeOffMultipleToggle.SetActive(true);
			rows = new GameObject[] { type1, type2, type3, type4, type5, type6, type7, type8, type9, type10 };
			fieldName = "Tipe_";
		} else {
			return;
		}

		// Only rows up to amountMultipleVariety, at most 10, are locked. With 4 rows, switching
		// size off locks Ukuran_1_Input_Field to Ukuran_4_Input_Field, and rows beyond that keep
		// their state.
		for (int index = 0; index < amountMultipleVariety && index < 10; index++)
			DisableRowField(rows[index].transform, fieldName + (index + 1) + "_Input_Field");
	}

	/// <summary>
	/// Inverse of ActivateOneRow: switches off variant row id (0 to 9 means rows 1 to 10; any other
	/// id changes nothing). The row's "off" object is shown and its "on" object hidden; its size,
	/// colour and type fields are greyed and locked unless their column is already off (then they
	/// are grey already), and its stock field always is.
	/// </summary>
	public virtual void  DeactivateOneRow (int id){
		if (id < 0 || id > 9)
			return;

		// Index k of each array is row k + 1, so id 2 works on activateOn3, size3, color3, type3
		// and stock3.
		GameObject[] activateOnRows = { activateOn1, activateOn2, activateOn3, activateOn4, activateOn5, activateOn6, activateOn7, activateOn8, activateOn9, activateOn10 };
		GameObject[] activateOffRows = { activateOff1, activateOff2, activateOff3, activateOff4, activateOff5, activateOff6, activateOff7, activateOff8, activateOff9, activateOff10 };
		GameObject[] sizeRows = { size1, size2, size3, size4, size5, size6, size7, size8, size9, size10 };
		GameObject[] colorRows = { color1, color2, color3, color4, color5, color6, color7, color8, color9, color10 };
		GameObject[] typeRows = { type1, type2, type3, type4, type5, type6, type7, type8, type9, type10 };
		GameObject[] stockRows = { stock1, stock2, stock3, stock4, stock5, stock6, stock7, stock8, stock9, stock10 };

		activateOnRows[id].SetActive(false);
		activateOffRows[id].SetActive(true);

		// An active off toggle means that column is already off and greyed, so its field is left
		// alone.
		if (sizeOffMultipleToggle.active != true)
			DisableRowField(sizeRows[id].transform, "Ukuran_" + (id + 1) + "_Input_Field");
		if (colorOffMultipleToggle.active != true)
			DisableRowField(colorRows[id].transform, "Warna_" + (id + 1) + "_Input_Field");
		if (typeOffMultipleToggle.active != true)
			DisableRowField(typeRows[id].transform, "Tipe_" + (id + 1) + "_Input_Field");
		// The stock field is locked whatever the column toggles show.
		DisableRowField(stockRows[id].transform, "Stok_" + (id + 1) + "_Input_Field");
	}

	/// <summary>
	/// Looks up fieldName as a direct child of cell, tints its Image grey (alpha kept) and disables
	/// its InputField, the reverse of what ActivateField and ActivateOneRow do to a field.
	/// </summary>
	private void  DisableRowField (Transform cell, string fieldName){
		// FindChild searches only the direct children of cell, so the field must sit directly
		// under the row object.
		Transform field = cell.FindChild(fieldName);
		Color fieldColor = field.GetComponent<Image>().color;
		// 192/255 is about 0.75 on each channel, giving a light grey tint.
		fieldColor.r = 192f / 255f;
		fieldColor.g = 192f / 255f;
		fieldColor.b = 192f / 255f;
		field.GetComponent<Image>().color = fieldColor;
		// A disabled InputField takes no input. This is the same enabled flag that VerifyField's
		// multiple-stock loop reads on stokTextMultiple.
		field.GetComponent<InputField>().enabled = false;
	}
}
