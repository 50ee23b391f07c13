/*
 * Runs the product detail screen. Start resolves the product id and fetches the detail JSON, and
 * GetProductDetailInfo then fills the price footer, image carousel, description, variation table,
 * discussion bubbles, shop info and discount ribbons from the parsed json field. The love, review,
 * question and report actions each post to the server and then fetch the detail again into json,
 * so json is the state every handler reads and most of them expect the first fetch to have
 * succeeded. Each frame Update copies the input-field texts into string fields for the send
 * coroutines, sizes the scroll content from the layout height plus comment height, and applies
 * love-counter changes that the coroutines flag. The cart lives in PlayerPrefs as an '&'-joined
 * list of ';'-joined keys, and each key has its own count and timestamp.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.ComponentModel;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using System;
using SimpleJSON;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;


[System.Serializable]
public partial class Product_Detail_Controller : MonoBehaviour {
	/// <summary>
	/// 1-based number of the carousel image now centred, from 1 to 5. CheckImageScrollPosition
	/// moves it by at most one per call and builds the names Image_n and Focused_Pointer_Image_n
	/// from it.
	/// </summary>
	public int pointerID;
	/// <summary>
	/// Star rating last picked through OnStarClicked. SendReview posts it as the rating field.
	/// </summary>
	public int reviewStarCount;
	/// <summary>
	/// Full-size sprites, one per carousel slot. AssignImage writes index i for each of the first
	/// five pictures, so the array needs at least that many entries. A failed download leaves its
	/// slot unchanged.
	/// </summary>
	public Sprite[] fullThumbnails;
	public GameObject addReviewWindow;
	public GameObject addQuestionWindow;
	public GameObject addReportWindow;
	public GameObject reportFormLoggedIn;
	public GameObject reportFormNotLoggedIn;
	public GameObject tambahReviewButton;
	public GameObject tambahQuestionButton;
	public GameObject loadingIcon;
	public GameObject shadow;
	public GameObject contentView;
	public GameObject footer;
	public GameObject addedToCart;
	public GameObject fullImages;
	public GameObject header;
	/// <summary>
	/// ShowRibbon and HideRibbon index these four arrays from 0 to imageCount-1. imageCount is the
	/// full display_picts count, not capped at five, so each array needs that many entries.
	/// </summary>
	public GameObject[] ribbon;
	public GameObject[] freeOngkir;
	public GameObject[] sale;
	public GameObject[] salePercent;
	/// <summary>
	/// OnStarClicked indexes this from 0 through 4, so it needs five entries.
	/// </summary>
	public GameObject[] ReviewStars;
	/// <summary>
	/// Sprites that OnStarClicked swaps into ReviewStars for unlit and lit stars.
	/// </summary>
	public Sprite StarOff;
	public Sprite StarOn;
	public GoogleAnalyticsV3 googleAnalytics;
	public GameObject content;
	public GameObject name;
	/// <summary>
	/// The loved and not-loved halves of the heart. AssignLove and OnLoveBoxClicked always set them
	/// as opposites. Update and SetUserLove read love.active as the current state to choose between
	/// +1 and -1.
	/// </summary>
	public GameObject love;
	public GameObject loveInactive;
	/// <summary>
	/// The escape key closes this dropdown before it leaves the screen.
	/// </summary>
	public GameObject reportDropdown;
	//Description variables
	public GameObject descriptionTabContent;
	public GameObject variationColumn;
	public GameObject variationContainer;
	public GameObject preorderPreloved;
	public GameObject preorder;
	public GameObject preloved;
	/// <summary>
	/// AssignDescription stores the unescaped text here and writes it to Desc_Text. When there are
	/// no sizes it then reassigns this field from the raw JSON form with only "\\r" removed, and
	/// that second value is not written to Desc_Text.
	/// </summary>
	public string description;
	//ChooseVariation variables
	public GameObject chooseVariationScrollContent;
	/// <summary>
	/// Variation picker window, with one button cloned per size entry by ShowChooseVariationWindow.
	/// </summary>
	public GameObject chooseVariation;
	//Description Container
	public GameObject descContainer;
	/// <summary>
	/// Update reads this and the next five input fields every frame into the matching string
	/// fields.
	/// </summary>
	public InputField addReviewInputField;
	public InputField addQuestionInputField;
	public InputField addReportContentInputField1;
	public InputField addReportContentInputField2;
	public InputField addReportNameInputField;
	public InputField addReportEmailInputField;
	/// <summary>
	/// Fields of the guest report form. VerifyFieldReport2 clears their marks before it checks them
	/// again.
	/// </summary>
	public InputField[] notLoggedInReportInputFieldList;
	public Text shopNameAddReviewText;
	public Text shopNameAddDiscussionText;
	public Text shopNameAddReportText;
	public Text productNameAddReviewText;
	public Text productNameAddDiscussionText;
	public Text productNameAddReportText;
	public RectTransform scrollContent;
	/// <summary>
	/// While true, the escape key calls HideFullImages instead of going back.
	/// </summary>
	public bool isFullImages;
	/// <summary>
	/// The six strings from here down are per-frame copies of the input texts. The Verify methods
	/// and the send coroutines read these copies, not the fields.
	/// </summary>
	public string addReviewString;
	public string addQuestionString;
	public string addReportContentString1;
	public string addReportContentString2;
	public string addReportNameString;
	public string addReportEmailString;
	/// <summary>
	/// 0-based index into data.sizes. OnVariationButtonClicked sets it from the button name, and
	/// AddToCart reads it. When no button has been clicked it stays at its default 0.
	/// </summary>
	public int selectedVariationForCart;
	/// <summary>
	/// The first buyer bubble and the first seller bubble reuse these scene objects. Later bubbles
	/// are cloned from them once they have been renamed Buyer_1 and Seller_1.
	/// </summary>
	public GameObject buyerBase;
	public GameObject sellerBase;
	//Comment
	public GameObject comment;
	public GameObject commentunavail;
	/// <summary>
	/// Chooses between Update's two sizing formulas. GetDiscussion sets it when the product has at
	/// least one discussion.
	/// </summary>
	public bool commentsExist = false;
	public GameObject commentButton;
	public GameObject misc;
	/// <summary>
	/// Number of seller and buyer bubbles made so far. Zero means the base object has not been used
	/// yet.
	/// </summary>
	public int sellercount;
	public int buyercount;
	public GameObject contentViewShowHide;
	public GameObject verticalLayout;
	public GameObject allContents;
	/// <summary>
	/// Running sum of the preferredHeight of every bubble. GetDiscussion and UpdateDiscussion add
	/// to it, and Update adds it to the content height while commentsExist is set.
	/// </summary>
	public float totalHeight;
	public GameObject productText;
	public GameObject categoryText;
	
	/// <summary>
	/// Parsed product detail response. It is replaced after each successful refetch, and almost
	/// every method below reads it.
	/// </summary>
	public JSONNode json;

	private All_Controller allController;
	/// <summary>
	/// Count of display pictures as the server returns it, not capped at five. It limits forward
	/// swipes in the carousel and the ribbon loops.
	/// </summary>
	private int imageCount;
	private float descTitlePosY;
	/// <summary>
	/// Reset to 0 in Start. AssignDescription uses it as the base y of Desc_Text before adding the
	/// screen-scaled offset.
	/// </summary>
	private float descTextPosY;
	private string productID;
	/// <summary>
	/// Set by OnLoveBoxClicked and consumed by the next Update, which shows the optimistic count
	/// once.
	/// </summary>
	private bool loveToggled;
	/// <summary>
	/// SetUserLove sets this after a successful refetch. Update reapplies the count and heart on
	/// every frame while it stays set.
	/// </summary>
	private bool loveSuccess;

	public virtual void Start () {
		// Depends on a scene object named All_Controller. Every overlay push and scene parameter
		// read in this class goes through it.
		allController = GameObject.Find("All_Controller").GetComponent<All_Controller>();
		allController.productDetailScreen = GameObject.Find ("Product Detail");
		// Back_Button and DeepLink_Controller open this scene without pushing it; they set productID.
		productID = allController.GetSceneName() == "Product Detail" ? allController.GetParams()["ID"].Value : allController.productID;
		print("ID: "+productID);
		// The coroutine runs synchronously up to its first yield and builds the request URL there,
		// so productID has to be set before this call.
		StartCoroutine (GetProductDetailInfo ());
		pointerID = 1;
		descTitlePosY = 0;
		descTextPosY = 0;
		// Reports the screen view to analytics once per load.
		googleAnalytics.LogScreen("Product Detail");
		loveToggled = false;
		loveSuccess = false;
	}
	
	public virtual void Update () {
		// Copying every frame means the send coroutines always post what was last typed, even when
		// a field still has focus.
		addReviewString                      = addReviewInputField.text;
		addQuestionString                    = addQuestionInputField.text;
		addReportContentString1          	 = addReportContentInputField1.text;
		addReportContentString2          	 = addReportContentInputField2.text;
		addReportNameString	                 = addReportNameInputField.text;
		addReportEmailString	             = addReportEmailInputField.text;

		// Escape closes the innermost open thing first: the full image view, then the report
		// dropdown, and only then goes back.
		if (Input.GetKeyDown ("escape")) {
			if(!isFullImages){
				if(reportDropdown.active)
					reportDropdown.SetActive(false);
				else
					Back();
			}	
			else{
				HideFullImages();
			}
		}
		// Without comments the scroll area is the layout height plus 500. With comments it is the
		// layout height plus totalHeight plus 450. For example, a layout 2000 tall with bubbles of
		// 140 and 220 gives 2000 + 360 + 450 = 2810.
		if(!commentsExist){
			float contentWidth = verticalLayout.GetComponent<RectTransform>().sizeDelta.x;
			float contentHeightWOC = verticalLayout.GetComponent<RectTransform>().sizeDelta.y;
			allContents.GetComponent<RectTransform>().sizeDelta = new Vector2(contentWidth,contentHeightWOC+500);
		}else{
			float contentWidth = verticalLayout.GetComponent<RectTransform>().sizeDelta.x;
			float contentHeight = verticalLayout.GetComponent<RectTransform>().sizeDelta.y + totalHeight;
			allContents.GetComponent<RectTransform>().sizeDelta = new Vector2(contentWidth,contentHeight+450);
		}

		// Optimistic count right after a love tap. The number shown is the last fetched n_loves
		// plus one for a love or minus one for an unlove, set once, before the server answers.
		if(loveToggled){
			int countUp = json["data"]["n_loves"].AsInt + (love.active ? 1 : -1);
			GameObject.Find("Love_Counter_Number").GetComponent<Text>().text = countUp.ToString();
			loveToggled = false;
		}

		// loveSuccess is not reset, so on each later frame the count comes from the latest json
		// and the heart is set by AssignLove.
		if(loveSuccess){
			GameObject.Find("Love_Counter_Number").GetComponent<Text>().text = json["data"]["n_loves"];
			AssignLove();
		}
	}

	public virtual void Back() {
		// Hands navigation to the shared controller, which closes this overlay.
		allController.BackOverlay ();
	}

	/// <summary>
	/// Snaps the image strip to a whole page after a drag. Page n sits at anchored x = -360 -
	/// 720*(n-1), so page 1 is at -360 and page 3 at -1800. When the current image's world x is
	/// left of -1.8 and a next image exists, the strip moves to the next page. Right of 1.8 it
	/// moves back a page. Inside the band it returns to the current page. Each tween takes 0.5 s
	/// with an overshoot ease.
	/// </summary>
	public virtual void CheckImageScrollPosition() {
		if (pointerID == 1) {
			// imageCount > pointerID checks that a next image exists. Without it a swipe on the
			// last picture would advance to an empty page.
			if (GameObject.Find("Image_" + pointerID).transform.position.x < -1.8f && imageCount > 1) {
				HOTween.To (scrollContent, 0.5f, "anchoredPosition", new Vector2 (-1080, -334), false, EaseType.EaseOutBack, 0);
				pointerID += 1;
				// Moves the highlighted dot to the x of the dot for the new page, keeping its y.
				float anchoredPositionX = GameObject.Find ("Focused_Pointer_Image_2").GetComponent<RectTransform>().anchoredPosition.x;
				Vector2 selectedPointerPosition = GameObject.Find ("Focused_Pointer_Image_Selected").GetComponent<RectTransform>().anchoredPosition;
				selectedPointerPosition.x = anchoredPositionX;
				GameObject.Find ("Focused_Pointer_Image_Selected").GetComponent<RectTransform>().anchoredPosition = selectedPointerPosition;
			} else if (GameObject.Find("Image_" + pointerID).transform.position.x > 1.8f) {
				// Page 1 has no page before it, so a right drag snaps back to page 1 and pointerID
				// is unchanged.
				HOTween.To (scrollContent, 0.5f, "anchoredPosition", new Vector2 (-360,  -334), false, EaseType.EaseOutBack, 0);
			} else if (GameObject.Find("Image_" + pointerID).transform.position.x <= 1.8f && GameObject.Find("Image_" + pointerID).transform.position.x >= -1.8f){
				HOTween.To (scrollContent, 0.5f, "anchoredPosition", new Vector2 (-360,  -334), false, EaseType.EaseOutBack, 0);
			}
		} else if (pointerID == 2) {
			if (GameObject.Find("Image_" + pointerID).transform.position.x < -1.8f && imageCount > 2) {
				HOTween.To (scrollContent, 0.5f, "anchoredPosition", new Vector2 (-1800, -334), false, EaseType.EaseOutBack, 0);
				pointerID += 1;
				float anchoredPositionX = GameObject.Find ("Focused_Pointer_Image_3").GetComponent<RectTransform>().anchoredPosition.x;
				Vector2 selectedPointerPosition = GameObject.Find ("Focused_Pointer_Image_Selected").GetComponent<RectTransform>().anchoredPosition;
				selectedPointerPosition.x = anchoredPositionX;
				GameObject.Find ("Focused_Pointer_Image_Selected").GetComponent<RectTransform>().anchoredPosition = selectedPointerPosition;
			} else if (GameObject.Find("Image_" + pointerID).transform.position.x > 1.8f) {
				// Going back a page lowers pointerID and moves the dot to the previous page's
				// marker.
				HOTween.To (scrollContent, 0.5f, "anchoredPosition", new Vector2 (-360, -334), false, EaseType.EaseOutBack, 0);
				pointerID -= 1;
				float anchoredPositionX = GameObject.Find ("Focused_Pointer_Image_1").GetComponent<RectTransform>().anchoredPosition.x;
				Vector2 selectedPointerPosition = GameObject.Find ("Focused_Pointer_Image_Selected").GetComponent<RectTransform>().anchoredPosition;
				selectedPointerPosition.x = anchoredPositionX;
				GameObject.Find ("Focused_Pointer_Image_Selected").GetComponent<RectTransform>().anchoredPosition = selectedPointerPosition;
			} else if (GameObject.Find("Image_" + pointerID).transform.position.x <= 1.8f && GameObject.Find("Image_" + pointerID).transform.position.x >= -1.8f){
				HOTween.To (scrollContent, 0.5f, "anchoredPosition", new Vector2 (-1080,  -334), false, EaseType.EaseOutBack, 0);
			}
		} else if (pointerID == 3) {
			if (GameObject.Find("Image_" + pointerID).transform.position.x < -1.8f && imageCount > 3) {
				HOTween.To (scrollContent, 0.5f, "anchoredPosition", new Vector2 (-2520, -334), false, EaseType.EaseOutBack, 0);
				pointerID += 1;
				float anchoredPositionX = GameObject.Find ("Focused_Pointer_Image_4").GetComponent<RectTransform>().anchoredPosition.x;
				Vector2 selectedPointerPosition = GameObject.Find ("Focused_Pointer_Image_Selected").GetComponent<RectTransform>().anchoredPosition;
				selectedPointerPosition.x = anchoredPositionX;
				GameObject.Find ("Focused_Pointer_Image_Selected").GetComponent<RectTransform>().anchoredPosition = selectedPointerPosition;
			} else if (GameObject.Find("Image_" + pointerID).transform.position.x > 1.8f) {
				HOTween.To (scrollContent, 0.5f, "anchoredPosition", new Vector2 (-1080, -334), false, EaseType.EaseOutBack, 0);
				pointerID -= 1;
				float anchoredPositionX = GameObject.Find ("Focused_Pointer_Image_2").GetComponent<RectTransform>().anchoredPosition.x;
				Vector2 selectedPointerPosition = GameObject.Find ("Focused_Pointer_Image_Selected").GetComponent<RectTransform>().anchoredPosition;
				selectedPointerPosition.x = anchoredPositionX;
				GameObject.Find ("Focused_Pointer_Image_Selected").GetComponent<RectTransform>().anchoredPosition = selectedPointerPosition;
			} else if (GameObject.Find("Image_" + pointerID).transform.position.x <= 1.8f && GameObject.Find("Image_" + pointerID).transform.position.x >= -1.8f){
				HOTween.To (scrollContent, 0.5f, "anchoredPosition", new Vector2 (-1800,  -334), false, EaseType.EaseOutBack, 0);
			}
		} else if (pointerID == 4) {
			if (GameObject.Find("Image_" + pointerID).transform.position.x < -1.8f && imageCount > 4) {
				HOTween.To (scrollContent, 0.5f, "anchoredPosition", new Vector2 (-3240, -334), false, EaseType.EaseOutBack, 0);
				pointerID += 1;
				float anchoredPositionX = GameObject.Find ("Focused_Pointer_Image_5").GetComponent<RectTransform>().anchoredPosition.x;
				Vector2 selectedPointerPosition = GameObject.Find ("Focused_Pointer_Image_Selected").GetComponent<RectTransform>().anchoredPosition;
				selectedPointerPosition.x = anchoredPositionX;
				GameObject.Find ("Focused_Pointer_Image_Selected").GetComponent<RectTransform>().anchoredPosition = selectedPointerPosition;
			} else if (GameObject.Find("Image_" + pointerID).transform.position.x > 1.8f) {
				HOTween.To (scrollContent, 0.5f, "anchoredPosition", new Vector2 (-1800, -334), false, EaseType.EaseOutBack, 0);
				pointerID -= 1;
				float anchoredPositionX = GameObject.Find ("Focused_Pointer_Image_3").GetComponent<RectTransform>().anchoredPosition.x;
				Vector2 selectedPointerPosition = GameObject.Find ("Focused_Pointer_Image_Selected").GetComponent<RectTransform>().anchoredPosition;
				selectedPointerPosition.x = anchoredPositionX;
				GameObject.Find ("Focused_Pointer_Image_Selected").GetComponent<RectTransform>().anchoredPosition = selectedPointerPosition;
			} else if (GameObject.Find("Image_" + pointerID).transform.position.x <= 1.8f && GameObject.Find("Image_" + pointerID).transform.position.x >= -1.8f){
				HOTween.To (scrollContent, 0.5f, "anchoredPosition", new Vector2 (-2520,  -334), false, EaseType.EaseOutBack, 0);
			}
		} else if (pointerID == 5) {
			// Page 5 is the last page, so a left drag needs no imageCount check and snaps back to
			// -3240.
			if (GameObject.Find("Image_" + pointerID).transform.position.x < -1.8f) {
				HOTween.To (scrollContent, 0.5f, "anchoredPosition", new Vector2 (-3240, -334), false, EaseType.EaseOutBack, 0);
			} else if (GameObject.Find("Image_" + pointerID).transform.position.x > 1.8f) {
				HOTween.To (scrollContent, 0.5f, "anchoredPosition", new Vector2 (-2520, -334), false, EaseType.EaseOutBack, 0);
				pointerID -= 1;
				float anchoredPositionX = GameObject.Find ("Focused_Pointer_Image_4").GetComponent<RectTransform>().anchoredPosition.x;
				Vector2 selectedPointerPosition = GameObject.Find ("Focused_Pointer_Image_Selected").GetComponent<RectTransform>().anchoredPosition;
				selectedPointerPosition.x = anchoredPositionX;
				GameObject.Find ("Focused_Pointer_Image_Selected").GetComponent<RectTransform>().anchoredPosition = selectedPointerPosition;
			} else if (GameObject.Find("Image_" + pointerID).transform.position.x <= 1.8f && GameObject.Find("Image_" + pointerID).transform.position.x >= -1.8f){
				HOTween.To (scrollContent, 0.5f, "anchoredPosition", new Vector2 (-3240,  -334), false, EaseType.EaseOutBack, 0);
			}
		}
	}

	/// <summary>
	/// GETs the product detail with the product id as a query parameter, then builds the whole
	/// screen from the response. On any request error it stops before the setup.
	/// </summary>
	public virtual IEnumerator GetProductDetailInfo () {
		string email = PlayerPrefs.GetString ("Email");
		string password = PlayerPrefs.GetString ("Password");
		WWWForm form = new WWWForm();
		var headers = form.headers;
		// The cookie and Basic credentials come from PlayerPrefs. Every request in this class sets
		// the same two headers.
		headers["Cookie"] = PlayerPrefs.GetString("Cookie");
		// Basic auth is the Base64 of the ASCII bytes of "email:password". Non-ASCII characters in
		// either value become '?'.
		headers["Authorization"] = "Basic " + System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(email + ":" + password));
		WWW product_detail_get = new WWW (SylelinPath.server+"/product/detail?"+"product_id="+productID, null, headers);

		yield return product_detail_get;

		// On failure only the spinner and shadow are hidden and a toast is shown, and the setup
		// below, which reads json, is not run.
		if(!string.IsNullOrEmpty(product_detail_get.error)) {
			print("gagal dengan error: "+product_detail_get.error);
			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			StartCoroutine(BasicFunctions.ShowErrorToast(product_detail_get.error));
			yield break;
		} else {
			productText.SetActive(true);
			contentView.SetActive(true);
			footer.SetActive(true);
			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			print("isi: "+product_detail_get.text);
			json = JSON.Parse (product_detail_get.text);
			// The scene parameter tab=review opens the add-review window as soon as the data
			// arrives.
			if (allController.GetParams()["tab"].Value == "review")
			{
				shopNameAddReviewText.text = ""+json["data"]["shop_name"].Value;
				productNameAddReviewText.text = ""+json["data"]["name"].Value;
				addReviewWindow.SetActive(true);
			}
			// ToString gives the JSON-quoted form. Substring drops the first and last characters,
			// the quotes, so "\"Abc\"" becomes Abc.
			string shopName = json["data"]["shop_name"].ToString ();
			shopName = shopName.Substring (1, shopName.Length-2);
			GameObject.Find("Shop_Name").GetComponent<Text>().text = shopName;

			// A positive average is shown as "x/5.0". Zero or a missing value shows "-".
			if(json["data"]["average_star"].AsFloat > 0)
				GameObject.Find("Shop_Rating").GetComponent<Text>().text = json["data"]["average_star"].Value + "/5.0";
			else
				GameObject.Find("Shop_Rating").GetComponent<Text>().text = "-";
			// Discount type 1 hides the old and discounted price texts and the strike line and
			// labels the footer "FREE ONGKIR". Type 0 is a percentage off.
			if(json["data"]["discount"]["is_discounted"].AsBool){
				if(json["data"]["discount"]["detail"]["type"].AsInt == 1){
					GameObject.Find("Harga_Old_Footer_Text").SetActive(false);
					GameObject.Find("Harga_Discount_Footer_Text").SetActive(false);
					GameObject.Find("Striketrough").SetActive(false);
					misc.SetActive(true);
					misc.GetComponent<Text>().text = "FREE ONGKIR";
				}
				else if(json["data"]["discount"]["detail"]["type"].AsInt == 0){
					// price_raw groups thousands with dots, so removing them leaves a plain
					// integer. int.Parse throws if anything else remains.
					string priceRawText = json["data"]["price_raw"].Value;
					priceRawText = priceRawText.Replace(".", "");
					int hargaProd = int.Parse(priceRawText);
					hargaProd = hargaProd/1;
					// The discount is type_nominal percent of the price, and the cast truncates.
					// For example, "150.000" with 20 gives 150000 - 30000 = 120000.
					float discount = json["data"]["discount"]["detail"]["type_nominal"].AsInt * 0.01f * hargaProd;
					hargaProd = (int)(hargaProd - discount);
					GameObject.Find("Harga_Footer_Text").SetActive(false);
					// Under a culture that groups with commas, 120000 formats as "120,000", and
					// the Replace turns it into "120.000" to match price_raw.
					string result = string.Format("{0:0,0}", hargaProd);
					result = result.Replace(",",".");
					misc.SetActive(true);
					misc.GetComponent<Text>().text = "+ ONGKIR";
					// The struck-through old price shows price_raw exactly as the server sent it.
					GameObject.Find("Harga_Old_Footer_Text").GetComponent<Text>().text = "Rp "+json["data"]["price_raw"].Value;
					GameObject.Find("Harga_Discount_Footer_Text").GetComponent<Text>().text = "Rp "+result;
				}
			}
			else{
					// Without a discount only Harga_Footer_Text stays visible, holding price_raw.
					GameObject.Find("Harga_Old_Footer_Text").SetActive(false);
					GameObject.Find("Harga_Discount_Footer_Text").SetActive(false);
					GameObject.Find("Striketrough").SetActive(false);
					misc.SetActive(true);
					misc.GetComponent<Text>().text = "+ ONGKIR";
					GameObject.Find("Harga_Footer_Text").GetComponent<Text>().text = "Rp "+json["data"]["price_raw"].Value;

				}
			// The full name goes into the body text. The header copy is cut to its first 20
			// characters.
			var titleText = json["data"]["name"].Value;
			GameObject.Find("Product_Name_Text").GetComponent<Text>().text = titleText;
			if(titleText.Length>20)
				titleText = titleText.Substring(0,20);
			productText.GetComponent<Text>().text = titleText;

			// Pre-order items show the maximum wait in days. Other items hide the pre-order label.
			if(json["data"]["is_po"].AsBool)
			{
				GameObject.Find("PO_Text").GetComponent<Text>().text = ""+json["data"]["po_days_max"].Value+" HARI";
			}
			else
			{
				preorder.SetActive(false);
			}
		}

		// This point is reached only on success, since the error branch ends the coroutine.
		// AssignImage sets imageCount synchronously before its first yield, and ShowRibbon below
		// depends on that value.
		StartCoroutine(AssignImage());
		GetDiscussion();
		// AssignDescription runs here and runs again through OnDescTabClicked below, unless the
		// saved tab is review or question.
		AssignDescription();
		StartCoroutine (DownloadAndSetThumbnailShop());

		// A condition of "Baru" hides the preloved label. When the item is also not pre-order, the
		// whole row is hidden.
		if(json["data"]["condition"].Value == "Baru"){
			preloved.SetActive(false);
		}

		if(json["data"]["condition"].Value == "Baru" && !json["data"]["is_po"].AsBool){
			preorderPreloved.SetActiveRecursively(false);
		}

		// Starts at index 1, so the first breadcrumb is skipped, and appends to whatever text is
		// already there. For A, B and C this adds "B > C".
		for(int i2=1;i2<json["data"]["category_breadcrumbs"].Count;i2++){
			categoryText.GetComponent<Text>().text +=  json["data"]["category_breadcrumbs"][i2]["name"].Value;
			if(i2 < json["data"]["category_breadcrumbs"].Count-1)
			categoryText.GetComponent<Text>().text += " > ";
		}

		// The tab stored on the shared controller picks the opening tab. It is then cleared so the
		// next visit opens on the description.
		if(allController.productTab == "review") OnReviewTabClicked();
		else if(allController.productTab == "question") OnQuestionTabClicked();
		else OnDescTabClicked();
		allController.productTab = string.Empty;
		ShowRibbon();
		// The heart comes from user_love in the response.
		AssignLove();
	}

	public virtual void AssignLove(){
		// Sets the heart halves as opposites from the server's user_love flag.
		if(json["data"]["user_love"].AsBool){
			love.SetActive(true);
			loveInactive.SetActive(false);
		}
		else{
			love.SetActive(false);
			loveInactive.SetActive(true);
		}
	}

	/// <summary>
	/// Shows the shop's picture, cached under persistentDataPath as &lt;seller_id&gt;.jpg. A cached
	/// file is used as is, with no check against the server. Discussion pictures use the same
	/// &lt;user_id&gt;.jpg naming in the same folder, so one user's file serves both.
	/// </summary>
	public virtual IEnumerator DownloadAndSetThumbnailShop () {
		if(!File.Exists(Application.persistentDataPath + "/" + json["data"]["seller_id"].Value + ".jpg")){
			// The picture URL is the image base path plus /users/<seller_id>/<shop_profpict>.
			string thumb_path = SylelinPath.image +"/users/" + json["data"]["seller_id"].Value + "/" + json["data"]["shop_profpict"].Value;
			WWW thumb = new WWW (thumb_path);

			yield return thumb;

			// A failed download leaves the picture as it was, and uncached.
			if(!string.IsNullOrEmpty(thumb.error)) {
				thumb.Dispose ();
				yield break;
			}

			// The 110x110 size is only a starting point. LoadImageIntoTexture replaces the texture
			// with the downloaded image at its own size.
			Texture2D thumbnailTexture = new Texture2D (110, 110, TextureFormat.RGBA32, false);

			thumb.LoadImageIntoTexture (thumbnailTexture);
			thumb.Dispose ();
			Sprite thumbnail = Sprite.Create (thumbnailTexture, new Rect (0, 0, thumbnailTexture.width, thumbnailTexture.height), new Vector2 (0.5f, 0.5f));
			GameObject.Find("Shop_Profpic").GetComponent<Image>().sprite = thumbnail;

			//Encode the new texture using either EncodeToJPG() or EncodeToPNG() and write the result to a file.      
			byte[] bytes = thumbnailTexture.EncodeToJPG();
			// Writes a JPG re-encoding of the texture, so later visits take the file branch below
			// and make no request.
			File.WriteAllBytes(Application.persistentDataPath + "/"  + json["data"]["seller_id"].Value + ".jpg", bytes);

			thumb = null;
			thumbnailTexture = null;
			thumbnail = null;
			bytes = null;
		}
		else{
			// LoadImage also resizes the texture to the stored image.
			byte[] bytes = File.ReadAllBytes(Application.persistentDataPath + "/" + json["data"]["seller_id"].Value + ".jpg");
			Texture2D thumbnailTexture = new Texture2D (110, 110, TextureFormat.RGBA32, false);
			thumbnailTexture.LoadImage(bytes);
			Sprite thumbnail = Sprite.Create (thumbnailTexture, new Rect (0, 0, thumbnailTexture.width, thumbnailTexture.height), new Vector2 (0.5f, 0.5f));
			GameObject.Find("Shop_Profpic").GetComponent<Image>().sprite = thumbnail;
			bytes = null;
			thumbnailTexture = null;
			thumbnail = null;
		}
	}

	/*===========================================
				DISCUSSION + REVIEW
	============================================*/


	public virtual IEnumerator DownloadAndSetThumbnailDiscussions (string pictName, GameObject tempComment, int idx) {
		if(!File.Exists(Application.persistentDataPath + "/" + json["data"]["discussions"][0]["discussions"][idx]["user_id"].Value + ".jpg")){
			// The user id and picture name are read from json at index idx, so json has to be
			// unchanged from when the bubble was made until this line runs.
			string thumb_path = SylelinPath.image + "/users/" + json["data"]["discussions"][0]["discussions"][idx]["user_id"].Value + "/" + json["data"]["discussions"][0]["discussions"][idx]["user_pict"].Value;

			WWW thumb = new WWW (thumb_path);

			yield return thumb;

			// A failed download leaves the picture as it was, and uncached.
			if(!string.IsNullOrEmpty(thumb.error)) {
				thumb.Dispose ();
				yield break;
			}

			Texture2D thumbnailTexture = new Texture2D (110, 110, TextureFormat.RGBA32, false);

			thumb.LoadImageIntoTexture (thumbnailTexture);
			thumb.Dispose ();
			Sprite thumbnail = Sprite.Create (thumbnailTexture, new Rect (0, 0, thumbnailTexture.width, thumbnailTexture.height), new Vector2 (0.5f, 0.5f));
			tempComment.GetComponent<RectTransform>().transform.FindChild("Profpic").GetComponent<Image>().sprite = thumbnail;

			//Encode the new texture using either EncodeToJPG() or EncodeToPNG() and write the result to a file.      
			byte[] bytes = thumbnailTexture.EncodeToJPG();
			// Caches the avatar as <user_id>.jpg for the next view of any product.
			File.WriteAllBytes(Application.persistentDataPath + "/" + json["data"]["discussions"][0]["discussions"][idx]["user_id"].Value + ".jpg", bytes);

			thumb = null;
			thumbnailTexture = null;
			thumbnail = null;
			bytes = null;
		}
		else{
			byte[] bytes = File.ReadAllBytes(Application.persistentDataPath + "/" + json["data"]["discussions"][0]["discussions"][idx]["user_id"].Value + ".jpg");
			Texture2D thumbnailTexture = new Texture2D (110, 110, TextureFormat.RGBA32, false);
			thumbnailTexture.LoadImage(bytes);
			Sprite thumbnail = Sprite.Create (thumbnailTexture, new Rect (0, 0, thumbnailTexture.width, thumbnailTexture.height), new Vector2 (0.5f, 0.5f));
			tempComment.GetComponent<RectTransform>().transform.FindChild("Profpic_Mask").transform.FindChild("Profpic").GetComponent<Image>().sprite = thumbnail;
			bytes = null;
			thumbnailTexture = null;
			thumbnail = null;
		}
	}

	/// <summary>
	/// Builds one chat bubble per discussion in json order and adds each bubble's height to
	/// totalHeight. It then sets the comment and love counters, the return-policy text and the
	/// variation container height. A poster whose user_id text equals seller_id gets a seller
	/// bubble. Everyone else gets a buyer bubble.
	/// </summary>
	public virtual void GetDiscussion(){
		GameObject tempComment = null;

		int idx;
		for(idx=0; idx<json["data"]["discussions"][0]["n_discussion"].AsInt; idx++){
			// Compares the JSON text forms of the two ids, so the string "5" and the number 5 do
			// not match.
			if(json["data"]["discussions"][0]["discussions"][idx]["user_id"].ToString() == json["data"]["seller_id"].ToString()){//seller
				//make new chat bubble
				if(sellercount == 0){
					// The first bubble of each kind reuses the base object already in the scene
					// rather than cloning one.
					sellerBase.SetActive(true);
					tempComment = sellerBase;
				}else{
					// Cloning by the name Seller_1 works because the first seller bubble was
					// renamed Seller_1 at the naming line below.
					tempComment = (GameObject) GameObject.Instantiate(comment.transform.Find("Seller_1").gameObject, Vector3.one, Quaternion.identity);
					// Setting parent keeps the world position. The next two lines then reset the
					// local position and scale under the comment container.
					tempComment.transform.parent = comment.transform;
					tempComment.transform.localPosition = Vector3.one;
					tempComment.transform.localScale = Vector3.one;
				}
				tempComment.name = "Seller_" + (sellercount+1);
				StartCoroutine(DownloadAndSetThumbnailDiscussions(json["data"]["discussions"][0]["discussions"][idx]["user_pict"].Value,tempComment,idx));
				tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Tanggal").gameObject.GetComponent<Text>().text = "| "+json["data"]["discussions"][0]["discussions"][idx]["time"].Value;
				tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Username").gameObject.GetComponent<Text>().text = json["data"]["discussions"][0]["discussions"][idx]["user_name"].Value;
				tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<Text>().text = json["data"]["discussions"][0]["discussions"][idx]["message"].Value;	
				// The sibling index follows the JSON index, so seller and buyer bubbles interleave
				// in server order.
				tempComment.transform.SetSiblingIndex(idx);
				sellercount ++;
				
				// Sizes the content text to its preferred height for the assigned message.
				tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<RectTransform>().sizeDelta = 
					new Vector2(tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<RectTransform>().sizeDelta.x,
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<Text>().preferredHeight);
				// The balloon is the text height plus 70.
				tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().sizeDelta = 
					new Vector2(tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().sizeDelta.x,
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<RectTransform>().sizeDelta.y+70);
				// A balloon over 120 makes the row balloon + 50 high and moves the balloon and
				// picture up by half the text height minus 30. For example, text 100 gives balloon
				// 170, row 220 and a shift of +20. Text 40 gives balloon 110, so the row stays at
				// 140 and both move down 10.
				if(tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().sizeDelta.y > 120){
					tempComment.GetComponent<LayoutElement>().preferredHeight = 
					tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().sizeDelta.y +50;	
					print ("Tinggi konten: "+tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<Text>().preferredHeight);
					var valChange = tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<Text>().preferredHeight/2-30;
					tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().anchoredPosition.x, 
					tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().anchoredPosition.y + valChange);
					tempComment.transform.Find("Profpic_Mask").gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(tempComment.transform.Find("Profpic_Mask").gameObject.GetComponent<RectTransform>().anchoredPosition.x, 
					tempComment.transform.Find("Profpic_Mask").gameObject.GetComponent<RectTransform>().anchoredPosition.y + valChange);
				}else{
					tempComment.GetComponent<LayoutElement>().preferredHeight = 140;	
					tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().anchoredPosition.x, 
					tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().anchoredPosition.y - 10);
					tempComment.transform.Find("Profpic_Mask").gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(tempComment.transform.Find("Profpic_Mask").gameObject.GetComponent<RectTransform>().anchoredPosition.x, 
					tempComment.transform.Find("Profpic_Mask").gameObject.GetComponent<RectTransform>().anchoredPosition.y - 10);
				}
				// The username and date boxes are given the text height plus 45.
				tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Username").gameObject.GetComponent<RectTransform>().sizeDelta = 
					new Vector2(tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Username").gameObject.GetComponent<RectTransform>().sizeDelta.x,
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<RectTransform>().sizeDelta.y+45);
				tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Tanggal").gameObject.GetComponent<RectTransform>().sizeDelta = 
					new Vector2(tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Tanggal").gameObject.GetComponent<RectTransform>().sizeDelta.x,
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<RectTransform>().sizeDelta.y+45);
				// Every bubble's row height adds to totalHeight, which feeds Comments below and
				// Update's sizing.
				totalHeight += tempComment.GetComponent<LayoutElement>().preferredHeight;
				
			}else{//buyer
				//make new chat bubble
				if(buyercount == 0){
					buyerBase.SetActive(true);
					tempComment = buyerBase;	
				}else{
					tempComment = (GameObject) GameObject.Instantiate(comment.transform.Find("Buyer_1").gameObject, Vector3.one, Quaternion.identity);
					tempComment.transform.parent = comment.transform;
					tempComment.transform.localPosition = Vector3.one;
					tempComment.transform.localScale = Vector3.one;
				}
				tempComment.name = "Buyer_" + (buyercount+1);
				StartCoroutine(DownloadAndSetThumbnailDiscussions(json["data"]["discussions"][0]["discussions"][idx]["user_pict"].Value,tempComment,idx));
				tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Tanggal").gameObject.GetComponent<Text>().text = "| "+json["data"]["discussions"][0]["discussions"][idx]["time"].Value;
				tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Username").gameObject.GetComponent<Text>().text = json["data"]["discussions"][0]["discussions"][idx]["user_name"].Value;
				tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<Text>().text = json["data"]["discussions"][0]["discussions"][idx]["message"].Value;
				tempComment.transform.SetSiblingIndex(idx);
				buyercount ++;
				tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<RectTransform>().sizeDelta = 
					new Vector2(tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<RectTransform>().sizeDelta.x,
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<Text>().preferredHeight);

				tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().sizeDelta = 
					new Vector2(tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().sizeDelta.x,
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<RectTransform>().sizeDelta.y+70);
				if(tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().sizeDelta.y > 120){
					tempComment.GetComponent<LayoutElement>().preferredHeight = 
					tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().sizeDelta.y +50;	
					print ("Tinggi konten: "+tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<Text>().preferredHeight);
					var valChange = tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<Text>().preferredHeight/2-30;
					tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().anchoredPosition.x, 
					tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().anchoredPosition.y + valChange);
					tempComment.transform.Find("Profpic_Mask").gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(tempComment.transform.Find("Profpic_Mask").gameObject.GetComponent<RectTransform>().anchoredPosition.x, 
					tempComment.transform.Find("Profpic_Mask").gameObject.GetComponent<RectTransform>().anchoredPosition.y + valChange);
				}else{
					tempComment.GetComponent<LayoutElement>().preferredHeight = 140;	
					tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().anchoredPosition.x, 
					tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().anchoredPosition.y - 10);
					tempComment.transform.Find("Profpic_Mask").gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(tempComment.transform.Find("Profpic_Mask").gameObject.GetComponent<RectTransform>().anchoredPosition.x, 
					tempComment.transform.Find("Profpic_Mask").gameObject.GetComponent<RectTransform>().anchoredPosition.y - 10);
				}
				tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Username").gameObject.GetComponent<RectTransform>().sizeDelta = 
					new Vector2(tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Username").gameObject.GetComponent<RectTransform>().sizeDelta.x,
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<RectTransform>().sizeDelta.y+45);
				tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Tanggal").gameObject.GetComponent<RectTransform>().sizeDelta = 
					new Vector2(tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Tanggal").gameObject.GetComponent<RectTransform>().sizeDelta.x,
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<RectTransform>().sizeDelta.y+45);

				totalHeight += tempComment.GetComponent<LayoutElement>().preferredHeight;
			}
		}
		// The comment container is exactly as tall as all bubbles together.
		GameObject.Find("Comments").GetComponent<LayoutElement>().preferredHeight = totalHeight;
		
		// After the loop idx equals n_discussion.
		GameObject.Find("Comment_Counter_Number").GetComponent<Text>().text = idx.ToString();
		GameObject.Find("Love_Counter_Number").GetComponent<Text>().text = json["data"]["n_loves"].Value;
		// With no discussions the placeholder is shown. Otherwise Desc_Text moves down 20, and
		// Comments_Button moves down by totalHeight and back up 40. For example, totalHeight 360
		// gives a net move of -320.
		if(json["data"]["discussions"][0]["n_discussion"].AsInt == 0){
			commentunavail.SetActive(true);
		}else{
			commentsExist = true;
			//change position desc & comments
			GameObject.Find("Desc_Text").GetComponent<RectTransform>().anchoredPosition = new Vector2(GameObject.Find("Desc_Text").GetComponent<RectTransform>().anchoredPosition.x,GameObject.Find("Desc_Text").GetComponent<RectTransform>().anchoredPosition.y-20);
			GameObject.Find("Comments_Button").GetComponent<RectTransform>().anchoredPosition = new Vector2(GameObject.Find("Comments_Button").GetComponent<RectTransform>().anchoredPosition.x,GameObject.Find("Comments_Button").GetComponent<RectTransform>().anchoredPosition.y - totalHeight);
			GameObject.Find("Comments_Button").GetComponent<RectTransform>().anchoredPosition = new Vector2(GameObject.Find("Comments_Button").GetComponent<RectTransform>().anchoredPosition.x,GameObject.Find("Comments_Button").GetComponent<RectTransform>().anchoredPosition.y+40);
		}

		string date = json["data"]["time"].Value;
		GameObject.Find("Time_Text").GetComponent<Text>().text = date;

		//Return Policy
		string returnPolicy = string.Empty;
		// The first line depends on is_returnable, and return_policy is appended on a new line
		// when present. The preferredHeight read here belongs to the text before it is replaced
		// and is only printed.
		if(!json["data"]["is_returnable"].AsBool){
			returnPolicy = "Tidak dapat dikembalikan";
			if(json["data"]["return_policy"] != null){
				returnPolicy +="\n" + json["data"]["return_policy"].Value;
				var returnHeight = GameObject.Find("Return_Policy_Text").GetComponent<Text>().preferredHeight;
				print("Height return policy: "+returnHeight);
			}
		}else{
			returnPolicy = "Dapat dikembalikan";
			if(json["data"]["return_policy"] != null){
				returnPolicy += "\n" + json["data"]["return_policy"].Value;
				var returnHeight = GameObject.Find("Return_Policy_Text").GetComponent<Text>().preferredHeight;
				print("Height return policy: "+returnHeight);
			}
		}

		GameObject.Find("Return_Policy_Text").GetComponent<Text>().text = returnPolicy;
		// The policy row is sized to the text plus the title, both at preferred height.
		GameObject.Find("Return_Policy_Text").GetComponent<LayoutElement>().preferredHeight = GameObject.Find("Return_Policy_Text").GetComponent<Text>().preferredHeight+GameObject.Find("Return_Policy_Title").GetComponent<Text>().preferredHeight;
		
		//Change height container variation
		int numberVariation = json["data"]["n_sizes"].AsInt;
		// Allows 85 for each size plus one more row of 85. For example, 3 sizes give 340.
		variationContainer.GetComponent<LayoutElement>().preferredHeight = (numberVariation+1)*85;

		// Region name of the seller, shown next to the shop.
		GameObject.Find("Shop_Region").GetComponent<Text>().text = json["data"]["seller_region"]["name"].Value;
	}

	/// <summary>
	/// Adds the newest discussion as one bubble, after a question has been posted and json
	/// refetched. It expects the refetched json to hold at least one discussion, and it reads the
	/// last entry, at index n_discussion - 1. The sizing steps are the same as in GetDiscussion.
	/// </summary>
	public virtual void UpdateDiscussion(){
		GameObject tempComment = null;

		int height = 0;
		int idx = json["data"]["discussions"][0]["n_discussion"].AsInt - 1;
		// idx 0 means this is the first discussion, so the empty placeholder goes away.
		if(idx == 0)commentunavail.SetActive(false);
		
			// The seller test compares JSON text forms, as in GetDiscussion.
			if(json["data"]["discussions"][0]["discussions"][idx]["user_id"].ToString() == json["data"]["seller_id"].ToString()){//seller
				//make new chat bubble
				if(sellercount == 0){
					sellerBase.SetActive(true);
					tempComment = sellerBase;	
					tempComment.name = "Seller_" + (sellercount+1);
					StartCoroutine(DownloadAndSetThumbnailDiscussions(json["data"]["discussions"][0]["discussions"][idx]["user_pict"].Value,tempComment,idx));
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Tanggal").gameObject.GetComponent<Text>().text = "| "+json["data"]["discussions"][0]["discussions"][idx]["time"].Value;
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Username").gameObject.GetComponent<Text>().text = json["data"]["discussions"][0]["discussions"][idx]["user_name"].Value;
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<Text>().text = json["data"]["discussions"][0]["discussions"][idx]["message"].Value;	
					// The sibling index matches the JSON index, which puts the new bubble after
					// the existing ones.
					tempComment.transform.SetSiblingIndex(idx);
				}else{
					tempComment = (GameObject) GameObject.Instantiate(comment.transform.Find("Seller_1").gameObject, Vector3.one, Quaternion.identity);
					tempComment.transform.parent = comment.transform;
					tempComment.transform.localPosition = Vector3.one;
					tempComment.transform.localScale = Vector3.one;
					tempComment.name = "Seller_" + (sellercount+1);
					StartCoroutine(DownloadAndSetThumbnailDiscussions(json["data"]["discussions"][0]["discussions"][idx]["user_pict"].Value,tempComment,idx));
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Tanggal").gameObject.GetComponent<Text>().text = "| "+json["data"]["discussions"][0]["discussions"][idx]["time"].Value;
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Username").gameObject.GetComponent<Text>().text = json["data"]["discussions"][0]["discussions"][idx]["user_name"].Value;
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<Text>().text = json["data"]["discussions"][0]["discussions"][idx]["message"].Value;	
					tempComment.transform.SetSiblingIndex(idx);

				}
				// Counting after creation makes the next seller bubble clone Seller_1 instead of
				// reusing the base.
				sellercount ++;
				
				tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<RectTransform>().sizeDelta = 
					new Vector2(tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<RectTransform>().sizeDelta.x,
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<Text>().preferredHeight);
				tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().sizeDelta = 
					new Vector2(tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().sizeDelta.x,
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<RectTransform>().sizeDelta.y+70);
				if(tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().sizeDelta.y > 120){
					tempComment.GetComponent<LayoutElement>().preferredHeight = 
					tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().sizeDelta.y +50;	
					var valChange = tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<Text>().preferredHeight/2-30;
					tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().anchoredPosition.x, 
					tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().anchoredPosition.y + valChange);
					tempComment.transform.Find("Profpic_Mask").gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(tempComment.transform.Find("Profpic_Mask").gameObject.GetComponent<RectTransform>().anchoredPosition.x, 
					tempComment.transform.Find("Profpic_Mask").gameObject.GetComponent<RectTransform>().anchoredPosition.y + valChange);
				}else{
					tempComment.GetComponent<LayoutElement>().preferredHeight = 140;	
					tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().anchoredPosition.x, 
					tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().anchoredPosition.y - 10);
					tempComment.transform.Find("Profpic_Mask").gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(tempComment.transform.Find("Profpic_Mask").gameObject.GetComponent<RectTransform>().anchoredPosition.x, 
					tempComment.transform.Find("Profpic_Mask").gameObject.GetComponent<RectTransform>().anchoredPosition.y - 10);
				}
				print("Tinggi konten: "+tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<Text>().preferredHeight);
				tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Username").gameObject.GetComponent<RectTransform>().sizeDelta = 
					new Vector2(tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Username").gameObject.GetComponent<RectTransform>().sizeDelta.x,
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<RectTransform>().sizeDelta.y+45);
				tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Tanggal").gameObject.GetComponent<RectTransform>().sizeDelta = 
					new Vector2(tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Tanggal").gameObject.GetComponent<RectTransform>().sizeDelta.x,
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<RectTransform>().sizeDelta.y+45);
				// totalHeight gains only this new row, since earlier rows were added when they
				// were made.
				totalHeight += tempComment.GetComponent<LayoutElement>().preferredHeight;
				// The row height, truncated to int, is the amount Comments_Button moves at the
				// end.
				height = (int)tempComment.GetComponent<LayoutElement>().preferredHeight;
			}else{//buyer
				//make new chat bubble
				if(buyercount == 0){
					buyerBase.SetActive(true);
					tempComment = buyerBase;
					tempComment.name = "Buyer_" + (buyercount+1);
					StartCoroutine(DownloadAndSetThumbnailDiscussions(json["data"]["discussions"][0]["discussions"][idx]["user_pict"].Value,tempComment,idx));
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Tanggal").gameObject.GetComponent<Text>().text = "| "+json["data"]["discussions"][0]["discussions"][idx]["time"].Value;
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Username").gameObject.GetComponent<Text>().text = json["data"]["discussions"][0]["discussions"][idx]["user_name"].Value;
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<Text>().text = json["data"]["discussions"][0]["discussions"][idx]["message"].Value;	
					tempComment.transform.SetSiblingIndex(idx);
				}else{
					tempComment = (GameObject) GameObject.Instantiate(comment.transform.Find("Buyer_1").gameObject, Vector3.one, Quaternion.identity);
					tempComment.transform.parent = comment.transform;
					tempComment.transform.localPosition = Vector3.one;
					tempComment.transform.localScale = Vector3.one;
					tempComment.name = "Buyer_" + (buyercount+1);
					StartCoroutine(DownloadAndSetThumbnailDiscussions(json["data"]["discussions"][0]["discussions"][idx]["user_pict"].Value,tempComment,idx));
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Tanggal").gameObject.GetComponent<Text>().text = "| "+json["data"]["discussions"][0]["discussions"][idx]["time"].Value;
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Username").gameObject.GetComponent<Text>().text = json["data"]["discussions"][0]["discussions"][idx]["user_name"].Value;
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<Text>().text = json["data"]["discussions"][0]["discussions"][idx]["message"].Value;	
					tempComment.transform.SetSiblingIndex(idx);

				}	
				buyercount ++;
				tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<RectTransform>().sizeDelta = 
					new Vector2(tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<RectTransform>().sizeDelta.x,
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<Text>().preferredHeight);

				tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().sizeDelta = 
					new Vector2(tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().sizeDelta.x,
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<RectTransform>().sizeDelta.y+70);
				if(tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().sizeDelta.y > 120){
					tempComment.GetComponent<LayoutElement>().preferredHeight = 
					tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().sizeDelta.y +50;	
					print ("Tinggi konten: "+tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<Text>().preferredHeight);
					var valChange = tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<Text>().preferredHeight/2-30;
					tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().anchoredPosition.x, 
					tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().anchoredPosition.y + valChange);
					tempComment.transform.Find("Profpic_Mask").gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(tempComment.transform.Find("Profpic_Mask").gameObject.GetComponent<RectTransform>().anchoredPosition.x, 
					tempComment.transform.Find("Profpic_Mask").gameObject.GetComponent<RectTransform>().anchoredPosition.y + valChange);
				}else{
					tempComment.GetComponent<LayoutElement>().preferredHeight = 140;	
					tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().anchoredPosition.x, 
					tempComment.transform.Find("Baloon_Chat").gameObject.GetComponent<RectTransform>().anchoredPosition.y - 10);
					tempComment.transform.Find("Profpic_Mask").gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(tempComment.transform.Find("Profpic_Mask").gameObject.GetComponent<RectTransform>().anchoredPosition.x, 
					tempComment.transform.Find("Profpic_Mask").gameObject.GetComponent<RectTransform>().anchoredPosition.y - 10);
				}
				tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Username").gameObject.GetComponent<RectTransform>().sizeDelta = 
					new Vector2(tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Username").gameObject.GetComponent<RectTransform>().sizeDelta.x,
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<RectTransform>().sizeDelta.y+45);
				tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Tanggal").gameObject.GetComponent<RectTransform>().sizeDelta = 
					new Vector2(tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Tanggal").gameObject.GetComponent<RectTransform>().sizeDelta.x,
					tempComment.transform.Find("Baloon_Chat").transform.Find("Chat_Content").gameObject.GetComponent<RectTransform>().sizeDelta.y+45);

				totalHeight += tempComment.GetComponent<LayoutElement>().preferredHeight;
				height = (int)tempComment.GetComponent<LayoutElement>().preferredHeight;
			}
		// Hides the placeholder and shows the comment button whichever branch made the bubble.
		commentunavail.SetActive(false);
		commentButton.SetActive(true);
		// totalHeight already includes the new row.
		GameObject.Find("Comments").GetComponent<LayoutElement>().preferredHeight = totalHeight;
		
		// idx is zero-based here, so the count is idx + 1.
		GameObject.Find("Comment_Counter_Number").GetComponent<Text>().text = (idx + 1).ToString();
		
		//change position desc & comments
		GameObject.Find("Desc_Text").GetComponent<RectTransform>().anchoredPosition = new Vector2(GameObject.Find("Desc_Text").GetComponent<RectTransform>().anchoredPosition.x,GameObject.Find("Desc_Text").GetComponent<RectTransform>().anchoredPosition.y-20);
		// Moves the button down by the new row's height only. Earlier rows already moved it in
		// GetDiscussion.
		GameObject.Find("Comments_Button").GetComponent<RectTransform>().anchoredPosition = new Vector2(GameObject.Find("Comments_Button").GetComponent<RectTransform>().anchoredPosition.x,GameObject.Find("Comments_Button").GetComponent<RectTransform>().anchoredPosition.y - height);
	}

	public virtual void OnUserNameClicked() {
		// Opens the seller's shop page with the parameter string "{ID:<seller_id>}".
		allController.PushOverlay ("Shop Page", "{ID:" + json["data"]["seller_id"].Value + "}");
	}

	public virtual void OnBuyerGuaranteeClicked() {
		allController.PushOverlay ("Jaminan Keamanan Buyer", null);
	}

	public virtual void OnCommentBoxClicked() {
		// Tweens the content's anchored y to its own height over 0.25 s, which scrolls the view to
		// the comments.
		HOTween.To(allContents.GetComponent<RectTransform>(), 0.25f, "anchoredPosition", new Vector2(0, allContents.GetComponent<RectTransform>().sizeDelta.y), false, EaseType.Linear, 0);
	}

	/// <summary>
	/// When logged out this opens Login and changes nothing. When logged in it flips the heart at
	/// once, starts the request and flags Update to show the optimistic count.
	/// </summary>
	public virtual void OnLoveBoxClicked() {
		if (PlayerPrefs.GetInt ("IsLoggedIn") != 1) {
			allController.PushOverlay ("Login",null);
			return;
		}
		else{
			if(love.active){
				love.SetActive(false);
				loveInactive.SetActive(true);
			}
			else{
				love.SetActive(true);
				loveInactive.SetActive(false);
			}

			// The coroutine runs synchronously up to its request yield, so the flag set on the
			// next line is what Update sees on the next frame. For example, with n_loves 10 and
			// the heart now on, the shown count becomes 11.
			StartCoroutine(SetUserLove());
			loveToggled = true;
		}	
	}

	/// <summary>
	/// POSTs product_id to toggle_love. On success it fetches the detail again into json and sets
	/// loveSuccess.
	/// </summary>
	public virtual IEnumerator SetUserLove () {
		WWWForm form = new WWWForm();
		form.AddField ("product_id", productID);
		var headers = form.headers;
		var rawData = form.data;
		headers["Cookie"] = PlayerPrefs.GetString("Cookie");
		headers["Authorization"] = "Basic " + System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));

		WWW toggle_love = new WWW (SylelinPath.server+"/product/toggle_love", rawData, headers);

		yield return toggle_love;
		
		if(!string.IsNullOrEmpty(toggle_love.error)) {

			Debug.Log (toggle_love.error);

			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			StartCoroutine(BasicFunctions.ShowErrorToast(toggle_love.error));
			// On failure the heart flips back and the shown count takes back the optimistic +1 or -1
			// from Update, which undoes the tap. int.Parse throws if the counter text is not a plain
			// integer.
			love.SetActive(!love.active);
			// This reads love.active after the line above has flipped it, so the two halves end up
			// as opposites again.
			loveInactive.SetActive(!love.active);
			string lovecountString = GameObject.Find("Love_Counter_Number").GetComponent<Text>().text;
			int lovecount = int.Parse(lovecountString);
			GameObject.Find("Love_Counter_Number").GetComponent<Text>().text = (lovecount + (love.active ? 1 : -1)).ToString();				
		
		}else {
			// Logs every response header, masking the value of SET-COOKIE.
			if(toggle_love.responseHeaders.Count>0)
			foreach (var entry in toggle_love.responseHeaders){
				Debug.Log(entry.Key+"="+(entry.Key.ToUpper() == "SET-COOKIE" ? "***" : entry.Value));
			}
			Debug.Log (toggle_love.text);

			WWWForm form2 = new WWWForm();
			var headers2 = form2.headers;
			headers2["Cookie"] = PlayerPrefs.GetString("Cookie");
			headers2["Authorization"] = "Basic " + System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));
			WWW product_detail_get = new WWW (SylelinPath.server+"/product/detail?"+"product_id="+productID, null, headers2);

			yield return product_detail_get;
			if(!string.IsNullOrEmpty(product_detail_get.error)) {
				print("gagal dengan error: "+product_detail_get.error);
				loadingIcon.SetActive(false);
				shadow.SetActive(false);
				StartCoroutine(BasicFunctions.ShowErrorToast(product_detail_get.error));
				love.SetActive(false);
				loveInactive.SetActive(true);
				string lovecountString = GameObject.Find("Love_Counter_Number").GetComponent<Text>().text;
				int lovecount = int.Parse(lovecountString);
				GameObject.Find("Love_Counter_Number").GetComponent<Text>().text = (lovecount - 1).ToString();		
			} else {

				loadingIcon.SetActive(false);
				shadow.SetActive(false);
				// Replaces json with the fresh data. Update then shows its n_loves and user_love
				// through loveSuccess.
				GameObject.Find("Product_Detail_Controller").GetComponent<Product_Detail_Controller>().json = JSON.Parse (product_detail_get.text);

				loveSuccess = true;
			}
		}
	}

	public virtual void OnActionDotsClicked() {
		// Toggles the report dropdown open or shut.
		if(reportDropdown.active)
			reportDropdown.SetActive(false);
		else
			reportDropdown.SetActive(true);
	}

	public virtual void OnDescTabClicked() {
		descriptionTabContent.SetActive(true);
		// Showing the description tab applies AssignDescription again, so its relative moves, such
		// as Category_Text rising 5, repeat on each visit.
		AssignDescription();
	}

	public virtual void OnReviewTabClicked() {
		// Hides the description content and shows the add-review button.
		descriptionTabContent.SetActive(false);
		tambahReviewButton.SetActive(true);
	}

	public virtual void OnQuestionTabClicked() {
		// Hides the description content and shows the add-question button.
		descriptionTabContent.SetActive(false);
		tambahQuestionButton.SetActive(true);
	}

	public virtual void OnReturnPolicyClicked() {
	}

	/// <summary>
	/// Sizes the strip at 720 per picture by 420, so 3 pictures give 2160. It sets imageCount and
	/// the dot count before its first yield, then downloads up to five pictures one after another
	/// into the thumbnails and the full views.
	/// </summary>
	public virtual IEnumerator AssignImage() {
		scrollContent.sizeDelta = new Vector2 (720 * json["data"]["display_picts"].Count, 420);
		imageCount = json["data"]["display_picts"].Count;
		AssignPointer (imageCount);
		// The i < 5 cap matches the five Image_n, Image_Full_n and fullThumbnails slots.
		for (int i = 0; i < json["data"]["display_picts"].Count && i < 5; i++) {

			print(SylelinPath.image+"/products/"+productID+"/"+json["data"]["display_picts"][0].Value);
			WWW thumb = new WWW (SylelinPath.image + "/products/" + productID + "/" + json["data"]["display_picts"][i].Value);

			yield return thumb;

			// A failed download leaves the slot as it was.
			if(!string.IsNullOrEmpty(thumb.error)) {
				thumb.Dispose ();
				continue;
			}

			// thumb.texture makes a separate texture that is used only for its width and height
			// and is then destroyed.
			Texture2D tex = thumb.texture;
			Texture2D thumbnailTexture = new Texture2D (tex.width, tex.height, TextureFormat.RGBA32, false);
			Destroy (tex);

			thumb.LoadImageIntoTexture (thumbnailTexture);
			thumb.Dispose ();
			thumb = null;
			fullThumbnails[i] = Sprite.Create (thumbnailTexture, new Rect (0, 0, thumbnailTexture.width, thumbnailTexture.height), new Vector2 (0.5f, 0.5f));
			Sprite croppedThumbnail;
			// Crops a square whose side is the shorter edge, taken from the texture's bottom-left
			// corner. An 800x600 picture gives the left 600x600.
			if (thumbnailTexture.width <= thumbnailTexture.height) {
				croppedThumbnail = Sprite.Create (thumbnailTexture, new Rect (0, 0, thumbnailTexture.width, thumbnailTexture.width), new Vector2 (0.5f, 0.5f));
			} else {
				croppedThumbnail = Sprite.Create (thumbnailTexture, new Rect (0, 0, thumbnailTexture.height, thumbnailTexture.height), new Vector2 (0.5f, 0.5f));
			}
			GameObject.Find ("Image_" + (i + 1)).GetComponent<Image> ().sprite = croppedThumbnail;

			/* Cropped main images */
			float fullImageHeight = (float)thumbnailTexture.height / (float)thumbnailTexture.width * 720;
			GameObject.Find ("Image_Full_" + (i + 1)).GetComponent<RectTransform> ().sizeDelta = new Vector2(GameObject.Find ("Image_Full_" + (i + 1)).GetComponent<RectTransform> ().sizeDelta.x,fullImageHeight);
			GameObject.Find ("Image_Full_" + (i + 1)).GetComponent<Image> ().sprite = fullThumbnails[i];
		}
	}

	/// <summary>
	/// Writes the description and lays out the variation table from data.sizes. Desc_Text's y is
	/// placed from descTextPosY plus a screen-scaled offset. Only the first size entry decides
	/// which columns appear, and one row of cells is made per size.
	/// </summary>
	public virtual void AssignDescription() {
		// Category_Text rises 5 units on every call of this method.
		var categoryY = GameObject.Find ("Category_Text").GetComponent<RectTransform> ().anchoredPosition.y + 5;
		GameObject.Find ("Category_Text").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (GameObject.Find ("Category_Text").GetComponent<RectTransform> ().anchoredPosition.x, categoryY);	


		/* Assign description */

		description = json["data"]["description"].Value;
		// The description arrives with escaped sequences as literal text. "\\n" becomes a real
		// newline, "\\r" is dropped, "\\t" becomes a space, and the &amp; and &quot; entities are
		// unescaped.
		description = description.Replace ("\\n", "\n");
		// Removes the escaped "\\r" sequences from the description.
		description = description.Replace("\\r", string.Empty);
		description = description.Replace("\\t"," ");
		description = description.Replace("&amp;","&");
		description = description.Replace("&quot;","\"");

		// Desc_Text is given the cleaned description before the layout heights below are measured
		// from it.
		GameObject.Find ("Desc_Text").GetComponent<Text> ().text = description;

		/* End assign description */

		GameObject.Find ("Product_Name_Text").GetComponent<LayoutElement>().preferredHeight = GameObject.Find ("Product_Name_Text").GetComponent<Text>().preferredHeight;

		// LayoutElement heights follow the text's preferred height, so the vertical layout leaves
		// room for wrapped lines.
		GameObject.Find ("Desc_Text").GetComponent<LayoutElement>().preferredHeight = GameObject.Find ("Desc_Text").GetComponent<Text>().preferredHeight;

		// Puts the variation table back at world x 0 before any centring shift is applied.
		variationColumn.transform.position = new Vector3(0,variationColumn.transform.position.y,variationColumn.transform.position.z);

		//Change Variation
		variationColumn.transform.Find("Warna").GetComponent<RectTransform>().anchoredPosition = new Vector2(-80,variationColumn.transform.Find("Warna").GetComponent<RectTransform>().anchoredPosition.y);
		// Resets the Warna, Tipe and Stok columns to anchored x -80, 80 and 240, so the left
		// shifts below start from the same place on every call. Ukuran is not reset.
		variationColumn.transform.Find("Tipe").GetComponent<RectTransform>().anchoredPosition = new Vector2(80,variationColumn.transform.Find("Tipe").GetComponent<RectTransform>().anchoredPosition.y);
		variationColumn.transform.Find("Stok").GetComponent<RectTransform>().anchoredPosition = new Vector2(240,variationColumn.transform.Find("Stok").GetComponent<RectTransform>().anchoredPosition.y);
		
		//No size
		if(json["data"]["n_sizes"].AsInt == 0){
			description = json["data"]["description"].ToString().Replace("\\r",string.Empty);
			variationContainer.SetActive(false);
			// The offset is 100 times (width/height)/0.5625. 0.5625 is 9/16, so a 1080x1920 screen
			// gives a factor of 1 and an offset of 100.
			GameObject.Find ("Desc_Text").GetComponent<RectTransform>().anchoredPosition = new Vector2(GameObject.Find ("Desc_Text").GetComponent<RectTransform>().anchoredPosition.x, descTextPosY+100*((float)Screen.width/(float)Screen.height/0.5625f));

		}else{
			// With sizes, the preloved label is hidden and its row collapses to zero height.
			preloved.SetActive(false);
			preorderPreloved.GetComponent<LayoutElement>().preferredHeight = 0;
			GameObject.Find ("Desc_Text").GetComponent<RectTransform>().anchoredPosition = new Vector2(GameObject.Find ("Desc_Text").GetComponent<RectTransform>().anchoredPosition.x, descTextPosY+100*((float)Screen.width/(float)Screen.height/0.5625f));
			// additionalCount counts the non-empty attributes of sizes[0], at most six, in a fixed
			// order. The columns list holds attribute names and the templates list holds each
			// column's Base_0 cell at the same index.
			int additionalCount=0;
			string[] variationColumnList = new string[6];
			GameObject[] variationTemplateList = new GameObject[6];
			//Set text and column visibility
			if(json["data"]["sizes"][0]["size"].Value != string.Empty){
				variationColumnList[additionalCount] = "size";
				// The Base_0 cell of each visible column is the template that the row loop clones.
				variationTemplateList[additionalCount] = variationColumn.transform.Find("Ukuran").transform.FindChild("Base_0").gameObject;
				additionalCount++;
			}else{
				// A column with no value in the first size entry is hidden, and the shifts further
				// down close the gap.
				variationColumn.transform.Find("Ukuran").gameObject.SetActive(false);
			}
			if(json["data"]["sizes"][0]["color"].Value != string.Empty){
				variationColumnList[additionalCount] = "color";
				variationTemplateList[additionalCount] = variationColumn.transform.Find("Warna").transform.FindChild("Base_0").gameObject;
				additionalCount++;
			}else{
				variationColumn.transform.Find("Warna").gameObject.SetActive(false);
			}
			if(json["data"]["sizes"][0]["fragrance"].Value != string.Empty){
				// Fragrance and flavour take a slot and count towards additionalCount but get no
				// template, so the row loop skips them.
				variationColumnList[additionalCount] = "fragrance";
				additionalCount++;

			}
			if(json["data"]["sizes"][0]["flavour"].Value != string.Empty){
				variationColumnList[additionalCount] = "flavour";
				additionalCount++;
			}
			if(json["data"]["sizes"][0]["type"].Value != string.Empty){
				variationColumnList[additionalCount] = "type";
				variationTemplateList[additionalCount] = variationColumn.transform.Find("Tipe").transform.FindChild("Base_0").gameObject;
				additionalCount++;
			}else{
				variationColumn.transform.Find("Tipe").gameObject.SetActive(false);
			}
			if(json["data"]["sizes"][0]["quantity"].Value != string.Empty){
				variationColumnList[additionalCount] = "quantity";
				variationTemplateList[additionalCount] = variationColumn.transform.Find("Stok").transform.FindChild("Base_0").gameObject;
				additionalCount++;
			}else{
				variationColumn.transform.Find("Stok").gameObject.SetActive(false);
			}
			// For each size i and each column, makes cell Base_{i+1}. Base_1 sits at Base_0's
			// position, and each later row is 0.83 times the screen factor lower in world units.
			for(int i=0;i<json["data"]["n_sizes"].AsInt;i++){
				for(int j=0;j<additionalCount;j++){
					// Fragrance and flavour have no column here, so their slots hold no template.
					if(!variationTemplateList[j])
						continue;
					GameObject tempVariation;
					// A cell left by an earlier call is destroyed first, so calling this again
					// replaces the cells rather than stacking them.
					if(!variationTemplateList[j].transform.parent.transform.Find("Base_" + (i+1))){
						tempVariation = (GameObject) GameObject.Instantiate(variationTemplateList[j], new Vector3(variationTemplateList[j].transform.position.x, variationTemplateList[j].transform.position.y-0.83f*i*((float)Screen.width/(float)Screen.height/0.5625f), variationTemplateList[j].transform.position.z), Quaternion.identity);
					}else{
						GameObject.Destroy(variationTemplateList[j].transform.parent.transform.FindChild("Base_"+(i+1)).gameObject);
						tempVariation = (GameObject) GameObject.Instantiate(variationTemplateList[j], new Vector3(variationTemplateList[j].transform.position.x, variationTemplateList[j].transform.position.y-0.83f*i*((float)Screen.width/(float)Screen.height/0.5625f), variationTemplateList[j].transform.position.z), Quaternion.identity);

					}
					tempVariation.name = "Base_" + (i+1);
					// The clone is parented under the template's column, and the next line copies
					// the template's local scale.
					tempVariation.transform.parent = variationTemplateList[j].transform.parent;
					tempVariation.transform.localScale = variationTemplateList[j].transform.localScale;
					// The cell text is sizes[i] read with the column's attribute name, for example
					// sizes[2]["color"].
					tempVariation.GetComponent<RectTransform>().transform.FindChild("Base_Text").GetComponent<Text>().text = json["data"]["sizes"][i][variationColumnList[j]].Value;
				}
			}	
			// Each hidden column moves every later column 1.6 times the screen factor to the left.
			// With Ukuran and Warna both hidden, Tipe and Stok each move twice, 3.2 in total.
			if(!variationColumn.transform.Find("Ukuran").gameObject.active){
				variationColumn.transform.Find("Warna").gameObject.transform.position = new Vector3(variationColumn.transform.Find("Warna").gameObject.transform.position.x-1.6f*((float)Screen.width/(float)Screen.height/0.5625f), variationColumn.transform.Find("Warna").gameObject.transform.position.y, variationColumn.transform.Find("Warna").gameObject.transform.position.z);
				variationColumn.transform.Find("Tipe").gameObject.transform.position = new Vector3(variationColumn.transform.Find("Tipe").gameObject.transform.position.x-1.6f*((float)Screen.width/(float)Screen.height/0.5625f), variationColumn.transform.Find("Tipe").gameObject.transform.position.y, variationColumn.transform.Find("Tipe").gameObject.transform.position.z);
				variationColumn.transform.Find("Stok").gameObject.transform.position = new Vector3(variationColumn.transform.Find("Stok").gameObject.transform.position.x-1.6f*((float)Screen.width/(float)Screen.height/0.5625f), variationColumn.transform.Find("Stok").gameObject.transform.position.y, variationColumn.transform.Find("Stok").gameObject.transform.position.z);
			}
			if(!variationColumn.transform.Find("Warna").gameObject.active){
				variationColumn.transform.Find("Tipe").gameObject.transform.position = new Vector3(variationColumn.transform.Find("Tipe").gameObject.transform.position.x-1.6f*((float)Screen.width/(float)Screen.height/0.5625f), variationColumn.transform.Find("Tipe").gameObject.transform.position.y, variationColumn.transform.Find("Tipe").gameObject.transform.position.z);
				variationColumn.transform.Find("Stok").gameObject.transform.position = new Vector3(variationColumn.transform.Find("Stok").gameObject.transform.position.x-1.6f*((float)Screen.width/(float)Screen.height/0.5625f), variationColumn.transform.Find("Stok").gameObject.transform.position.y, variationColumn.transform.Find("Stok").gameObject.transform.position.z);
			}
			if(!variationColumn.transform.Find("Tipe").gameObject.active){
				variationColumn.transform.Find("Stok").gameObject.transform.position = new Vector3(variationColumn.transform.Find("Stok").gameObject.transform.position.x-1.6f*((float)Screen.width/(float)Screen.height/0.5625f), variationColumn.transform.Find("Stok").gameObject.transform.position.y, variationColumn.transform.Find("Stok").gameObject.transform.position.z);
			}

			//Main Title Description
			if(additionalCount==2){
				// Centres narrower tables: two counted attributes move the table right by 1.6
				// times the factor, three by 0.8. Fragrance and flavour are included in this
				// count.
				variationColumn.transform.position = new Vector3(variationColumn.transform.position.x+1.6f*((float)Screen.width/(float)Screen.height/0.5625f), variationColumn.transform.position.y, variationColumn.transform.position.z);
			}else if(additionalCount==3){
				variationColumn.transform.position = new Vector3(variationColumn.transform.position.x+0.8f*((float)Screen.width/(float)Screen.height/0.5625f), variationColumn.transform.position.y, variationColumn.transform.position.z);
			}
		}
	}

	/// <summary>
	/// Shows only Pointer_Image_n for n from 1 to 4, and Pointer_Image_5 for any n of 5 or more. n
	/// of 0 or less changes nothing. GameObject.Find returns only active objects, so all five have
	/// to be active when this runs.
	/// </summary>
	public virtual void AssignPointer(int n) {
		if (n == 1) {
			GameObject.Find ("Pointer_Image_1").SetActive(true);
			GameObject.Find ("Pointer_Image_2").SetActive(false);
			GameObject.Find ("Pointer_Image_3").SetActive(false);
			GameObject.Find ("Pointer_Image_4").SetActive(false);
			GameObject.Find ("Pointer_Image_5").SetActive(false);
		} else if (n == 2) {
			GameObject.Find ("Pointer_Image_1").SetActive(false);
			GameObject.Find ("Pointer_Image_2").SetActive(true);
			GameObject.Find ("Pointer_Image_3").SetActive(false);
			GameObject.Find ("Pointer_Image_4").SetActive(false);
			GameObject.Find ("Pointer_Image_5").SetActive(false);
		} else if (n == 3) {
			GameObject.Find ("Pointer_Image_1").SetActive(false);
			GameObject.Find ("Pointer_Image_2").SetActive(false);
			GameObject.Find ("Pointer_Image_3").SetActive(true);
			GameObject.Find ("Pointer_Image_4").SetActive(false);
			GameObject.Find ("Pointer_Image_5").SetActive(false);
		} else if (n == 4) {
			GameObject.Find ("Pointer_Image_1").SetActive(false);
			GameObject.Find ("Pointer_Image_2").SetActive(false);
			GameObject.Find ("Pointer_Image_3").SetActive(false);
			GameObject.Find ("Pointer_Image_4").SetActive(true);
			GameObject.Find ("Pointer_Image_5").SetActive(false);
		} else if (n >= 5) {
			GameObject.Find ("Pointer_Image_1").SetActive(false);
			GameObject.Find ("Pointer_Image_2").SetActive(false);
			GameObject.Find ("Pointer_Image_3").SetActive(false);
			GameObject.Find ("Pointer_Image_4").SetActive(false);
			GameObject.Find ("Pointer_Image_5").SetActive(true);
		}
	}

	public virtual void HideAddedToCart() {
		// Closes the added-to-cart notice.
		addedToCart.SetActive (false);
	}

	public virtual void OnStarClicked(int idx)
	{
		// Lights stars 0 to idx-1 and dims the rest. idx 3 lights three of five, and idx 0 dims
		// all.
		reviewStarCount = idx;
			int i=0;
			for (i = 0; i < idx; i++)
				ReviewStars[i].GetComponent<Image> ().sprite = StarOn;
			for (i = idx; i < 5; i++)
				ReviewStars[i].GetComponent<Image> ().sprite = StarOff;
	}

	public virtual void OnKirimClicked () {
		// Starts the review post with the current star count and text.
		StartCoroutine (SendReview ());

	}

	/// <summary>
	/// Posts the review with the transaction id from current_user_review and the chosen star count.
	/// On success it closes the window and refetches the product into json.
	/// </summary>
	public virtual IEnumerator SendReview () {
		// The form carries product_id, the transaction_product_id from current_user_review, the
		// rating and the review text.
		WWWForm form = new WWWForm();
		form.AddField ("product_id", productID);
		form.AddField ("transaction_product_id", string.Empty + json["data"]["current_user_review"]["transaction_product_id"].Value);
		form.AddField ("rating", string.Empty + reviewStarCount);
		form.AddField ("review", addReviewString);

		var headers = form.headers;
		var rawData = form.data;
		headers["Cookie"] = PlayerPrefs.GetString("Cookie");
		headers["Authorization"] = "Basic " + System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));

		WWW add_review_post = new WWW (SylelinPath.server+"/product/add_review", rawData, headers);

		yield return add_review_post;
		
		if(!string.IsNullOrEmpty(add_review_post.error)) {

			print(add_review_post.error);

			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			StartCoroutine(BasicFunctions.ShowErrorToast(add_review_post.error));
			
		} else {

			print(add_review_post.text);

			// The review window closes only after the post succeeds. On failure it stays open with
			// the text the user typed.
			addReviewWindow.SetActive(false);

			WWWForm form2 = new WWWForm();
			var headers2 = form.headers;
			headers2["Cookie"] = PlayerPrefs.GetString("Cookie");
			headers2["Authorization"] = "Basic " + System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));
			WWW product_detail_get = new WWW (SylelinPath.server+"/product/detail?"+"product_id="+productID, null, headers2);

			yield return product_detail_get;
			if(!string.IsNullOrEmpty(product_detail_get.error)) {
				print("gagal dengan error: "+product_detail_get.error);
				loadingIcon.SetActive(false);
				shadow.SetActive(false);
				StartCoroutine(BasicFunctions.ShowErrorToast(product_detail_get.error));
			} else {
				print("isi: "+product_detail_get.text);
				// The refetched json is stored but nothing on screen is rebuilt from it.
				GameObject.Find("Product_Detail_Controller").GetComponent<Product_Detail_Controller>().json = JSON.Parse (product_detail_get.text);
			}
		}
	}

	public virtual void OnBatalClicked() {
		// Closes the review window without sending.
		addReviewWindow.SetActive (false);
	}

	public virtual void OnTambahReviewClicked() {
		if (PlayerPrefs.GetInt ("IsLoggedIn") != 1) {
			// When logged out, Login is told to come back to this product afterwards.
			allController.PushOverlay ("Login","{next:\"Product Detail\", params:\"{ID:" + productID + "}\"}");
			return;
		}
		else if(json["data"]["current_user_review"]["user_can_review"].AsBool){
			// The window opens only when current_user_review allows a review. Otherwise the tap
			// does nothing.
			shopNameAddReviewText.text = ""+json["data"]["shop_name"].Value;
			productNameAddReviewText.text = ""+json["data"]["name"].Value;
			addReviewWindow.SetActive(true);
		}
	}

	public virtual void OnKirimQuestionClicked() {
		// The post starts only when the question text is not blank.
		if(VerifyFieldQuestion())
			StartCoroutine (SendQuestion ());
	}

	public virtual IEnumerator SendQuestion() {
		// The window closes before the request, so the typed question is not shown again on
		// failure.
		addQuestionWindow.SetActive (false);

		WWWForm form = new WWWForm();
		form.AddField ("product_id", productID);
		form.AddField ("comment", addQuestionString);
		var headers = form.headers;
		var rawData = form.data;
		headers["Cookie"] = PlayerPrefs.GetString("Cookie");
		headers["Authorization"] = "Basic " + System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));

		// POSTs product_id and comment to add_discussion.
		WWW add_question_post = new WWW (SylelinPath.server+"/product/add_discussion", rawData, headers);

		yield return add_question_post;
		
		if(!string.IsNullOrEmpty(add_question_post.error)) {

			Debug.Log (add_question_post.error);
			if(add_question_post.responseHeaders.Count>0)
			foreach (var entry in add_question_post.responseHeaders){
				Debug.Log(entry.Key+"="+(entry.Key.ToUpper() == "SET-COOKIE" ? "***" : entry.Value));
			}
			Debug.Log (add_question_post.text);

			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			StartCoroutine(BasicFunctions.ShowErrorToast(add_question_post.error));
			
		} else {
			if(add_question_post.responseHeaders.Count>0)
			foreach (var entry in add_question_post.responseHeaders){
				Debug.Log(entry.Key+"="+(entry.Key.ToUpper() == "SET-COOKIE" ? "***" : entry.Value));
			}
			Debug.Log (add_question_post.text);

			WWWForm form2 = new WWWForm();
			var headers2 = form.headers;
			headers2["Cookie"] = PlayerPrefs.GetString("Cookie");
			headers2["Authorization"] = "Basic " + System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));
			WWW product_detail_get = new WWW (SylelinPath.server+"/product/detail?"+"product_id="+productID, null, headers2);

			yield return product_detail_get;
			if(!string.IsNullOrEmpty(product_detail_get.error)) {
				print("gagal dengan error: "+product_detail_get.error);
				loadingIcon.SetActive(false);
				shadow.SetActive(false);
				StartCoroutine(BasicFunctions.ShowErrorToast(product_detail_get.error));
			} else {
				loadingIcon.SetActive(false);
				shadow.SetActive(false);
				print("isi: "+product_detail_get.text);
				// After the refetch, UpdateDiscussion adds the new question as a bubble and the
				// content then scrolls to the comments.
				GameObject.Find("Product_Detail_Controller").GetComponent<Product_Detail_Controller>().json = JSON.Parse (product_detail_get.text);
				UpdateDiscussion();
				HOTween.To(allContents.GetComponent<RectTransform>(), 0.25f, "anchoredPosition", new Vector2(0, allContents.GetComponent<RectTransform>().sizeDelta.y), false, EaseType.Linear, 0);
			}


		}
	}

	public virtual void OnBatalQuestionClicked() {
		// Closes the question window without sending.
		addQuestionWindow.SetActive (false);
	}

	public virtual void OnTambahKomentarClicked() {
		if (PlayerPrefs.GetInt ("IsLoggedIn") != 1) {
			allController.PushOverlay ("Login",null);
			return;
		}
		else{
			// Fills the window's shop and product names from json before opening it.
			shopNameAddDiscussionText.text = ""+json["data"]["shop_name"].Value;
			productNameAddDiscussionText.text = ""+json["data"]["name"].Value;
			addQuestionWindow.SetActive(true);
		}
	}
	
	public virtual void OnDirectMessageClicked() {
		if (PlayerPrefs.GetInt ("IsLoggedIn") != 1) {
			// Login gets a next target of this product opened as an overlay on the description
			// tab.
			string loginParams = "{ID:" + productID  + ", tab:description}";
			allController.PushOverlay ("Login","{next:\"Product Detail\", type:overlay, params:\"" + loginParams + "\"}");
			return;
		}
		else{
			// Uses the first direct-message thread in the response and passes it with the shop
			// name and product id to Inbox Detail.
			string messageID = json["data"]["direct_messages"][0]["thread_id"].Value;
			print("messageID: "+messageID);
			string category = "direct_message";
			string shopName = json["data"]["shop_name"].Value;
			allController.PushOverlay ("Inbox Detail","{message:"+messageID+", category:"+category+", recipient: "+shopName+", product:"+productID+"}");
		}
	}

	public virtual void OnCheckoutClicked() {
		// The checkout button goes straight to the cart.
		GoToKeranjangBelanja ();
	}

	public virtual void GoToKeranjangBelanja() {
		allController.PushOverlay ("Keranjang Belanja", null);
		// Opening the cart resets the cart notification count to zero and closes the added-to-cart
		// notice.
		PlayerPrefs.SetInt ("Cart_Notification", 0);
		HideAddedToCart ();
	}

	public virtual void OnBeliClicked() {
		// Products with sizes go through the variation picker first. Products without sizes are
		// added at once with selectedVariationForCart at its current value.
		if(json["data"]["n_sizes"].AsInt > 0){
		ShowChooseVariationWindow();
		}
		else{
			AddToCart();
		}
	}

	/// <summary>
	/// Shows the picker and builds one button per size, cloned from Variation_Button_0 and named
	/// Variation_Button_1 onward. On the last iteration it sizes the list, marks the first button
	/// active, hides the template and hides the last button's divider.
	/// </summary>
	public virtual void ShowChooseVariationWindow () {
		chooseVariation.SetActive(true);
		// The template has to be active during the loop, because Find by name is used on it for
		// every clone.
		chooseVariationScrollContent.transform.Find("Variation_Button_0").gameObject.SetActive(true);
		for(int i2=0;i2<json["data"]["sizes"].Count;i2++){
			GameObject tempVariation;
			if(!chooseVariationScrollContent.transform.Find("Variation_Button_"+(i2+1))){
				// Button i sits 1.2 times the screen factor below the template for each earlier
				// button.
				tempVariation = (GameObject) GameObject.Instantiate(chooseVariationScrollContent.transform.Find("Variation_Button_0").gameObject, new Vector3(chooseVariationScrollContent.transform.Find("Variation_Button_0").gameObject.transform.position.x, chooseVariationScrollContent.transform.Find("Variation_Button_0").gameObject.transform.position.y-1.2f*i2*((float)Screen.width/(float)Screen.height/0.5625f), chooseVariationScrollContent.transform.Find("Variation_Button_0").gameObject.transform.position.z), Quaternion.identity);
			}else{
				print("Destroy variation button "+(i2+1));
				// DestroyImmediate removes the old button with the same name at once, so later
				// Finds by that name return the new clone.
				GameObject.DestroyImmediate(chooseVariationScrollContent.transform.Find("Variation_Button_"+(i2+1)).gameObject);
				tempVariation = (GameObject) GameObject.Instantiate(chooseVariationScrollContent.transform.Find("Variation_Button_0").gameObject, new Vector3(chooseVariationScrollContent.transform.Find("Variation_Button_0").gameObject.transform.position.x, chooseVariationScrollContent.transform.Find("Variation_Button_0").gameObject.transform.position.y-1.2f*i2*((float)Screen.width/(float)Screen.height/0.5625f), chooseVariationScrollContent.transform.Find("Variation_Button_0").gameObject.transform.position.z), Quaternion.identity);
			}
			tempVariation.name = "Variation_Button_" + (i2+1);
			tempVariation.transform.parent = chooseVariationScrollContent.transform;
			tempVariation.transform.localScale = chooseVariationScrollContent.transform.Find("Variation_Button_0").gameObject.transform.localScale;

			// Labels are joined with " | ", and a separator is added only when a later attribute
			// exists. For size M, color Red and no type the label is "M | Red".
			string sizeLabel;
			if(json["data"]["sizes"][i2]["size"].Value == string.Empty) sizeLabel = string.Empty;
			else if(json["data"]["sizes"][i2]["color"].Value != string.Empty || json["data"]["sizes"][i2]["type"].Value != string.Empty)
				sizeLabel = json["data"]["sizes"][i2]["size"].Value + " | ";
			else sizeLabel = json["data"]["sizes"][i2]["size"].Value;
			string colorLabel;
			if(json["data"]["sizes"][i2]["color"].Value == string.Empty) colorLabel = string.Empty;
			else if(json["data"]["sizes"][i2]["type"].Value != string.Empty) colorLabel = json["data"]["sizes"][i2]["color"].Value + " | ";
			else colorLabel = json["data"]["sizes"][i2]["color"].Value;
			string typeLabel;
			if(json["data"]["sizes"][i2]["type"].Value == string.Empty) typeLabel = string.Empty;
			else typeLabel = json["data"]["sizes"][i2]["type"].Value;
			tempVariation.transform.Find("Variation_Name_Text").GetComponent<Text>().text = sizeLabel + colorLabel + typeLabel;
			if(i2 == json["data"]["sizes"].Count-1){
				Vector2 listSize = chooseVariationScrollContent.GetComponent<RectTransform>().sizeDelta;
				// The list is 120 tall per button, so 4 buttons give 480.
				listSize.y = 120*(i2+1);
				chooseVariationScrollContent.GetComponent<RectTransform>().sizeDelta = listSize;
				if(chooseVariationScrollContent.transform.Find("Variation_Button_1").transform.Find("Active_Button").gameObject){
					print("Ketemu variabion button 1 active!");
					chooseVariationScrollContent.transform.Find("Variation_Button_1").transform.Find("Active_Button").gameObject.SetActive(true);
				}
				if(chooseVariationScrollContent.transform.Find("Variation_Button_1").transform.Find("Inactive_Button").gameObject){
					print("Ketemu variabion button 1 inactive!");
					chooseVariationScrollContent.transform.Find("Variation_Button_1").transform.Find("Inactive_Button").gameObject.SetActive(false);
				}
				print("Aktifkan tombol selected variation 1!");
				chooseVariationScrollContent.transform.Find("Variation_Button_0").gameObject.SetActive(false);
				GameObject lastButton = chooseVariationScrollContent.transform.Find("Variation_Button_"+(i2+1)).gameObject;
				lastButton.transform.Find("Line_2px").gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Reads the number after the second underscore of the button name, so Variation_Button_3
	/// selects size index 2. It then deactivates every button and activates the clicked one.
	/// </summary>
	public virtual void OnVariationButtonClicked(GameObject @object){
		var objectNameSplit = @object.name.Split('_');
		// int.Parse throws if the clicked object's name does not have that three-part form.
		selectedVariationForCart = int.Parse(objectNameSplit[2])-1;
		for(int i=0;i<json["data"]["sizes"].Count;i++){
			@object.transform.parent.gameObject.transform.Find("Variation_Button_"+(i+1)).transform.Find("Active_Button").gameObject.SetActive(false);
			@object.transform.parent.gameObject.transform.Find("Variation_Button_"+(i+1)).transform.Find("Inactive_Button").gameObject.SetActive(true);
		}
		@object.transform.Find("Active_Button").gameObject.SetActive(true);
		@object.transform.Find("Inactive_Button").gameObject.SetActive(false);

	}

	public virtual void OnPilihClicked(){
		// Closes the picker and adds the selected variation to the cart.
		chooseVariation.SetActive(false);
		AddToCart();
	}

	public virtual void AddToCart() {
		// UTC timestamp in the form yyyy-MM-ddTHH:mm:ss.000Z, built from two separate UtcNow
		// reads.
		string timeStamp = DateTime.UtcNow.ToString("yyyy-MM-dd")+"T"+DateTime.UtcNow.ToString("HH:mm:ss")+".000Z";
		string productName;
		string productNSizes;
		string productSize;
		string productColor;
		string productType;
		if(json["data"]["name"].Value == string.Empty) productName = string.Empty;
		else productName = json["data"]["name"].Value;
		if(json["data"]["n_sizes"].Value == string.Empty) productNSizes = string.Empty;
		else productNSizes = json["data"]["n_sizes"].Value;
		if(json["data"]["sizes"][selectedVariationForCart]["size"].Value == string.Empty) productSize = string.Empty;
		else productSize = json["data"]["sizes"][selectedVariationForCart]["size"].Value;
		if(json["data"]["sizes"][selectedVariationForCart]["color"].Value == string.Empty) productColor = string.Empty;
		else productColor = json["data"]["sizes"][selectedVariationForCart]["color"].Value;
		if(json["data"]["sizes"][selectedVariationForCart]["type"].Value == string.Empty) productType = string.Empty;
		else productType = json["data"]["sizes"][selectedVariationForCart]["type"].Value;
		// The cart key is Cart;id;name;n_sizes;size;color;type. For example, product 42, 2 sizes,
		// size M, color Red and no type give "Cart;42;Shirt;2;M;Red;".
		string cartName = "Cart" + ";" + productID + ";" + productName + ";" + productNSizes + ";" + productSize + ";" + productColor + ";" + productType;


		print("Nama cart: "+cartName);


		// A key not yet found in ListOfCart is appended after an '&'. The list therefore starts
		// with '&'.
		if(PlayerPrefs.GetString("ListOfCart").IndexOf(cartName) == -1){
			print("Cart jenis ini belum pernah ada");
			PlayerPrefs.SetString("ListOfCart",PlayerPrefs.GetString("ListOfCart") + "&" + cartName);
			print("List of Cart: "+PlayerPrefs.GetString("ListOfCart"));
		}else{
			print("Cart jenis ini sudah ada");
		}
		// Each key keeps its own quantity. Adding the same variation again raises it by one.
		int cartNumber = PlayerPrefs.GetInt(cartName);
		cartNumber++;
		PlayerPrefs.SetInt(cartName, cartNumber);
		// The timestamp per key is overwritten on each add, so it holds the latest add time.
		PlayerPrefs.SetString("TimeStampOf" + cartName, timeStamp);

		// The notification counter rises with every add. GoToKeranjangBelanja resets it to zero.
		int cartNotification = PlayerPrefs.GetInt ("Cart_Notification");
        cartNotification++;
		PlayerPrefs.SetInt ("Cart_Notification", cartNotification);
		
        // Save writes the prefs to disk at once instead of waiting for the application to quit.
        PlayerPrefs.Save();

		addedToCart.SetActive(true);
	}

	public virtual void ShowRibbon() {
		// For discounted products every image slot shows a ribbon. Type 1 adds the free-shipping
		// badge, and type 0 adds the sale badge with "<type_nominal>%".
		if(json["data"]["discount"]["is_discounted"].AsBool){
			for(int i=0;i<imageCount;i++){
				ribbon[i].SetActive(true);
				if(json["data"]["discount"]["detail"]["type"].AsInt == 1)
					freeOngkir[i].SetActive(true);
				else if(json["data"]["discount"]["detail"]["type"].AsInt == 0){
					sale[i].SetActive(true);
					salePercent[i].SetActive(true);
					salePercent[i].GetComponent<Text>().text = json["data"]["discount"]["detail"]["type_nominal"].Value + "%";
				}
			}
		}
	}

	public virtual void HideRibbon() {
		// Hides every ribbon and its children for each image slot.
		for(int i=0;i<imageCount;i++)
			ribbon[i].SetActiveRecursively(false);
	}

	public virtual void OnReportButtonClicked() {
		ActivateReportWindow();
		
	}

	public virtual void ActivateReportWindow() {
		addReportWindow.SetActive(true);
		// Fills the shop and product names, then shows the logged-in or guest form according to
		// the IsLoggedIn pref.
		shopNameAddReportText.text = ""+json["data"]["shop_name"].Value;
		productNameAddReportText.text = ""+json["data"]["name"].Value;
		print ("Masuk report window");
		if(PlayerPrefs.GetInt ("IsLoggedIn") == 1){
			reportFormLoggedIn.SetActive(true);
		}
		else{
			print("Masuk nggak login");
			reportFormNotLoggedIn.SetActive(true);
		}
	}

	public virtual void OnKirimReportClicked() {
		// The form whose content field is active decides which check runs. Only the guest path
		// turns on the spinner and shadow.
		if(addReportContentInputField1.gameObject.active && VerifyFieldReport1())
			StartCoroutine (KirimReport ());
		if(addReportContentInputField2.gameObject.active && VerifyFieldReport2()){
			StartCoroutine (KirimReport ());
			loadingIcon.SetActive(true);
			shadow.SetActive(true);
		}
	}

	/// <summary>
	/// Posts a report to product/report. A logged-in user sends only the content. A guest sends
	/// name, email and content. Both paths close the window first, fetch the detail again on
	/// success and then show a thank-you toast.
	/// </summary>
	public virtual IEnumerator KirimReport() {
		if (PlayerPrefs.GetInt ("IsLoggedIn") == 1) {
			addReportWindow.SetActive (false);
			WWWForm form = new WWWForm();
			form.AddField ("product_id", productID);
			// The logged-in path posts content from the first field.
			form.AddField ("content", addReportContentString1);
			print(productID);
			print(addReportContentString1);
			var headers = form.headers;
			var rawData = form.data;
			headers["Cookie"] = PlayerPrefs.GetString("Cookie");
			headers["Authorization"] = "Basic " + System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));

			WWW add_report = new WWW (SylelinPath.server+"/product/report", rawData, headers);

			yield return add_report;
			
			if(!string.IsNullOrEmpty(add_report.error)) {
				Debug.Log (add_report.error);
				if(add_report.responseHeaders.Count>0)
				foreach (var entry in add_report.responseHeaders){
					Debug.Log(entry.Key+"="+(entry.Key.ToUpper() == "SET-COOKIE" ? "***" : entry.Value));
				}
				Debug.Log (add_report.text);

				loadingIcon.SetActive(false);
				shadow.SetActive(false);
				StartCoroutine(BasicFunctions.ShowErrorToast(add_report.error));
			} else {
				if(add_report.responseHeaders.Count>0)
				foreach (var entry in add_report.responseHeaders){
					Debug.Log(entry.Key+"="+(entry.Key.ToUpper() == "SET-COOKIE" ? "***" : entry.Value));
				}
				Debug.Log (add_report.text);

				
			WWWForm form2 = new WWWForm();
			var headers2 = form.headers;
			headers2["Cookie"] = PlayerPrefs.GetString("Cookie");
			headers2["Authorization"] = "Basic " + System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));
			WWW product_detail_get = new WWW (SylelinPath.server+"/product/detail?"+"product_id="+productID, null, headers2);

			yield return product_detail_get;
			if(!string.IsNullOrEmpty(product_detail_get.error)) {
				print("gagal dengan error: "+product_detail_get.error);
				loadingIcon.SetActive(false);
				shadow.SetActive(false);
				StartCoroutine(BasicFunctions.ShowErrorToast(product_detail_get.error));
			} else {
				loadingIcon.SetActive(false);
				shadow.SetActive(false);
				StartCoroutine(BasicFunctions.ShowToastScale1("Terima kasih, laporan Kamu telah terkirim. :)"));
				GameObject.Find("Product_Detail_Controller").GetComponent<Product_Detail_Controller>().json = JSON.Parse (product_detail_get.text);
			}
			}
		}
		else{
			addReportWindow.SetActive (false);
			WWWForm form = new WWWForm();
			form.AddField ("product_id", productID);
			// The guest path posts name, email and content from the second field.
			form.AddField ("name", addReportNameString);
			form.AddField ("email", addReportEmailString);
			form.AddField ("content", addReportContentString2);

			var headers = form.headers;
			var rawData = form.data;
			headers["Cookie"] = PlayerPrefs.GetString("Cookie");
			headers["Authorization"] = "Basic " + System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));

			WWW add_report = new WWW (SylelinPath.server+"/product/report", rawData,headers);

			yield return add_report;
			
			if(!string.IsNullOrEmpty(add_report.error)) {
				Debug.Log (add_report.error);
				if(add_report.responseHeaders.Count>0)
				foreach (var entry in add_report.responseHeaders){
					Debug.Log(entry.Key+"="+(entry.Key.ToUpper() == "SET-COOKIE" ? "***" : entry.Value));
				}
				Debug.Log (add_report.text);

				loadingIcon.SetActive(false);
				shadow.SetActive(false);
				StartCoroutine(BasicFunctions.ShowErrorToast(add_report.error));
			} else {
				if(add_report.responseHeaders.Count>0)
				foreach (var entry in add_report.responseHeaders){
					Debug.Log(entry.Key+"="+(entry.Key.ToUpper() == "SET-COOKIE" ? "***" : entry.Value));
				}
				Debug.Log (add_report.text);

				WWWForm form2 = new WWWForm();
			var headers2 = form.headers;
			headers2["Cookie"] = PlayerPrefs.GetString("Cookie");
			headers2["Authorization"] = "Basic " + System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));
			WWW product_detail_get = new WWW (SylelinPath.server+"/product/detail?"+"product_id="+productID, null, headers2);

			yield return product_detail_get;
			if(!string.IsNullOrEmpty(product_detail_get.error)) {
				print("gagal dengan error: "+product_detail_get.error);
				loadingIcon.SetActive(false);
				shadow.SetActive(false);
				StartCoroutine(BasicFunctions.ShowErrorToast(product_detail_get.error));
			} else {
				loadingIcon.SetActive(false);
				shadow.SetActive(false);
				StartCoroutine(BasicFunctions.ShowToastScale1("Terima kasih, laporan Kamu telah terkirim. :)"));
				GameObject.Find("Product_Detail_Controller").GetComponent<Product_Detail_Controller>().json = JSON.Parse (product_detail_get.text);
			}
			}
		}
	}

	public virtual void OnBatalKirimReportClicked() {
		// Closes the report window without sending.
		addReportWindow.SetActive (false);
	}

	/// <summary>
	/// Closes the full-size picture view; the back key calls this while isFullImages is set.
	/// </summary>
	public virtual void HideFullImages() {
		// Hides the full-size pictures and clears the flag that Update checks for escape.
		fullImages.SetActive(false);
		isFullImages = false;
	}

	/// <summary>
	/// SendQuestion posts addQuestionString (copied from its input field in Update), so it must not
	/// be empty; otherwise the field gets a red placeholder message and outline.
	/// </summary>
	public virtual bool VerifyFieldQuestion() {
		// Trim makes a whitespace-only question count as empty.
		if(addQuestionString.Trim() == string.Empty) {
			BasicFunctions.MarkField(addQuestionInputField, "Pertanyaan tidak boleh kosong");
			return false;
		}
		return true;
	}

	/// <summary>
	/// Logged-in report form: KirimReport sends addReportContentString1 only, so it must not be
	/// empty.
	/// </summary>
	public virtual bool VerifyFieldReport1() {
		// Trim makes whitespace-only report text count as empty.
		if(addReportContentString1.Trim() == string.Empty) {
			BasicFunctions.MarkField(addReportContentInputField1, "Laporan tidak boleh kosong");
			return false;
		}
		return true;
	}

	/// <summary>
	/// Guest report form: KirimReport sends name, email and addReportContentString2, so none may be
	/// empty. Marks left by an earlier try are cleared first.
	/// </summary>
	public virtual bool VerifyFieldReport2() {
		BasicFunctions.ClearMarks(notLoggedInReportInputFieldList);
		// The checks stop at the first empty field, so only that field is marked. The order is
		// name, then email, then content.
		if(addReportNameString.Trim() == string.Empty) {
			BasicFunctions.MarkField(addReportNameInputField, "Nama tidak boleh kosong");
			return false;
		}
		if(addReportEmailString.Trim() == string.Empty) {
			BasicFunctions.MarkField(addReportEmailInputField, "Email tidak boleh kosong");
			return false;
		}
		if(addReportContentString2.Trim() == string.Empty) {
			BasicFunctions.MarkField(addReportContentInputField2, "Laporan tidak boleh kosong");
			return false;
		}
		return true;
	}
}
