/*
 * Drives a shopping-cart screen. On start it turns the cart entries stored in PlayerPrefs under
 * "ListOfCart" into a JSON list, posts it to /transaction/cartDetail, and clones template objects
 * to build one block per seller, each with product rows and a courier dropdown. Per-product data
 * (unit price, weight, quantity field, price text, note) live in flat arrays in seller order, and
 * indexMinItemPerSeller and indexMaxItemPerSeller mark each seller's slice. AssignPriceDetail
 * recomputes every price from those arrays each frame. Courier dropdown entries carry their data
 * in their GameObject names, which GetShippingPriceBySeller rewrites with per-kg prices for the
 * chosen region. Deleting, notes and quantity edits act on the flat arrays, and SaveCart and
 * SendCheckoutRequest send the rows still shown to /transaction/updateCartDetail.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System;
using System.Globalization;

using Holoville.HOTween;
using SimpleJSON;

[Serializable]

public class Keranjang_Belanja_Controller : MonoBehaviour {	
	
	public GameObject loadingIcon;
	public GameObject shadow;
	public GameObject scrollView;
	public GameObject defaultSellerBase;
	public GameObject provinsiButton;
	public GameObject provinsiDropdown;
	public GameObject regionButton;
	public GameObject regionDropdown;
	/// <summary>
	/// Per-seller courier button. GetDefaultInfo reallocates this to one slot per seller and
	/// renames each button Kurir_Button_N, so OnKurirClicked can read N back.
	/// </summary>
	public GameObject[] kurirButton;
	/// <summary>
	/// Every courier entry of every seller, in the order they were built. Each name holds
	/// name_sellerN_shippingId_sellerId_price fields split on '_', and the price stays 0 until
	/// GetShippingPriceBySeller fills it.
	/// </summary>
	public GameObject[] kurirContent;
	/// <summary>
	/// Per seller, the courier entry last chosen, which is the first one by default. VerifyField
	/// climbs from it to the seller block, and GetShippingPriceBySeller reads its price field.
	/// </summary>
	public GameObject[] selectedKurir;
	public GameObject toast;
	public GameObject checkout;
	public GameObject warning;
	public GameObject emptyCart;
	/// <summary>
	/// Holds the JSON item list that SaveCart last sent.
	/// </summary>
	public string cartContent;
	/// <summary>
	/// Number of parts from splitting ListOfCart, one more than the stored entries. OnDeleteClicked
	/// lowers it by one per deletion.
	/// </summary>
	public int jumlahProdukMin;
	public Text provinsiChosenText;
	public Text regionChosenText;
	public Text totalHargaAtasText;
	public Text totalHargaBawahText;
	
	/// <summary>
	/// Per-seller label showing the chosen courier's name.
	/// </summary>
	public Text[] kurirChosenText;
	/// <summary>
	/// Per-product line-total texts in flat order. Index k pairs with jumlahBarangInputField[k],
	/// jumlahBarangString[k], hargaItemSatuan[k], beratItemSatuan[k] and catatanString[k].
	/// </summary>
	public Text[] hargaItemText;
	/// <summary>
	/// Per-seller total text: item lines plus that seller's courier charge.
	/// </summary>
	public Text[] totalHargaPerSellerText;
	public Text[] hargaKurirPerSellerText;
	
	/// <summary>
	/// Province list JSON. GetProvinceInfo reads it as an array of objects with name and _id.
	/// </summary>
	public string provinceJSONString;
	/// <summary>
	/// Region list JSON per province, in the same order as the province array: the province at
	/// 1-based position N uses element N - 1.
	/// </summary>
	public string[] regionJSONString;
	/// <summary>
	/// Start stores a display name here. The province handler replaces it with the chosen item's
	/// _id field.
	/// </summary>
	public string provinsiString;
	/// <summary>
	/// Sent as region_id by the save and checkout requests. GetRegionInfo, GetProvinceInfo and the
	/// region handler set it to an _id.
	/// </summary>
	public string regionString;
	public string shoppingID;
	public string phoneNumber;
	public string address;
	public string postalCode;
	public int saldoKleoCoin;	
	public InputField catatanStringInputField;
	/// <summary>
	/// Per-product notes in flat order. A slot is null until a note is written, and a null note is
	/// sent as an empty message.
	/// </summary>
	public string[] catatanString;
	public GameObject addNoteWindow;
	/// <summary>
	/// Per-seller chosen shipping _id, sent as shipping_id for every product of that seller.
	/// </summary>
	public string[] kurirString;
	/// <summary>
	/// Per-product quantity text that AssignPriceDetail copies from the input fields. The save and
	/// checkout requests send this copy.
	/// </summary>
	public string[] jumlahBarangString;
	/// <summary>
	/// Sum of all seller totals including courier charges, rebuilt by AssignPriceDetail.
	/// </summary>
	public int totalHarga;
	/// <summary>
	/// Per-product price after subtracting the discount. It is set to 0 when the row is deleted, so
	/// sums skip it.
	/// </summary>
	public int[] hargaItemSatuan;
	
	/// <summary>
	/// Per-seller price per rounded-up kilogram unit. It starts from default_shipping_price_1_kg
	/// and is then taken from the chosen courier entry's last name field.
	/// </summary>
	public int[] hargaDefaultKurirPerSeller;
	/// <summary>
	/// Flat-array index of each seller's first product. Together with indexMaxItemPerSeller, which
	/// holds the inclusive last index, it bounds the seller's slice.
	/// </summary>
	public int[] indexMinItemPerSeller;
	public int[] indexMaxItemPerSeller;
	/// <summary>
	/// Per-seller courier charge: the per-kg price times the rounded-up weight, or 0 when the
	/// seller has free shipping.
	/// </summary>
	public int[] hargaKurirPerSeller;
	/// <summary>
	/// Per-product unit weight from weight_estimation. It is zeroed on delete so the row adds
	/// nothing to the courier weight.
	/// </summary>
	public int[] beratItemSatuan;
	
	public InputField[] jumlahBarangInputField;
	/// <summary>
	/// Slots 0 and 1 keep their existing entries. Slot 2 + i holds seller i's courier list, so
	/// Seller_N's list is at N + 1.
	/// </summary>
	public GameObject[] dropdownList;
	public GoogleAnalyticsV3 googleAnalytics;
	
	/// <summary>
	/// Parents recorded by MoveAllDropdown so MoveAllDropdownBack can restore them. It is null
	/// until the first move.
	/// </summary>
	private GameObject[] dropdownParentList;
	
	private All_Controller allController;
	
	/// <summary>
	/// Parsed cartDetail response. Later methods index detail_by_seller and products in the same
	/// order as the flat arrays.
	/// </summary>
	private JSONNode json;
	private JSONNode jsonProvince;
	private JSONNode jsonRegion;
	private JSONNode jsonShippingPrice;
	
	private int idProductFC;
	private int idSellerFC;
	/// <summary>
	/// Flat index of the product whose note window is open. OnCatatanClicked adds onto it, so both
	/// close handlers reset it to 0.
	/// </summary>
	private int idProductNote;
	
	/// <summary>
	/// Products still shown, set to jumlahProdukMin - 1 after loading. When it reaches 0 the
	/// empty-cart view appears and Back saves straight away.
	/// </summary>
	public int remainingProductCount = 1;
	
	/// <summary>
	/// Sets the starting label texts, shows the loading overlay that GetDefaultInfo hides when it
	/// ends, and starts the cart load.
	/// </summary>
	public virtual void  Start (){
		allController = (All_Controller) GameObject.Find("All_Controller").GetComponent(typeof(All_Controller));
		provinsiChosenText.text = "Jawa Barat";
		provinsiString = "Jawa Barat";
		regionChosenText.text = "Bandung";
		regionString = "Bandung";
        loadingIcon.SetActive(true);
		shadow.SetActive(true);
		StartCoroutine(GetDefaultInfo());
		googleAnalytics.LogScreen("Cart");
	}

	/// <summary>
	/// AssignPriceDetail runs every frame, so line totals follow the quantity fields as they are
	/// typed. It parses each field, so each must hold integer text.
	/// </summary>
	public virtual void  Update (){
		AssignPriceDetail();
		
		if (Input.GetKeyDown("escape")){
			Back();
		}
	}
	
	/// <summary>
	/// With no products left, the cart is saved before leaving, which removes ListOfCart. With rows
	/// still present and the empty view hidden, the warning is shown instead. In any other case the
	/// overlay is closed without saving.
	/// </summary>
	public virtual void  Back (){
		if (remainingProductCount == 0){
			print("Back zero");
			StartCoroutine(SaveCart());
		} 
		else if (jumlahBarangInputField.Length != 0 && !emptyCart.active){
			print("Remaining product count: " + remainingProductCount);
			print("Jumlah barang: " + jumlahBarangInputField.Length);
			warning.SetActive(true);
		} else {
			allController.BackOverlay();
		}
	}
	
	/// <summary>
	/// Builds the cart request from PlayerPrefs, waits for the reply, then creates every seller
	/// block, product row and flat array. It must finish before AssignPriceDetail, deletions or
	/// saves can index json.
	/// </summary>
	public virtual IEnumerator  GetDefaultInfo (){
		// The list is split only at the '&' before each "Cart;", as a product name may hold one.
		String[] cartArray = System.Text.RegularExpressions.Regex.Split(PlayerPrefs.GetString("ListOfCart"), "&(?=Cart;)");
		// This count includes the empty part before the first '&', so "&A&B" gives 3 for two
		// products. remainingProductCount subtracts that one again.
		jumlahProdukMin = cartArray.Length;
		
		// Stays null when the stored list has no entries, so the request sends "[]".
		String cartString = null;
		
		int itemCount = 0;
		
		// Index 0 is skipped because every entry SaveCart writes starts with '&', so splitting
		// "&A&B" gives an empty first part. Each entry reads Cart;product
		// id;name;n_sizes;size;color;type, so field 1 is the id and the last three are the size,
		// colour and type (counted from the end, as a name may hold a ';').
		for (int i = 1; i < cartArray.Length; i++){
			String[] entryFields = cartArray[i].Split(';');
			int n = entryFields.Length;
			
			itemCount++;
			// Entries are joined with commas, with no comma before the first.
			if (itemCount > 1) cartString += ",";
			// Size, colour and type go through a JSONNode cast and ToString, so they are written
			// as JSON strings. The quantity is the int stored under the entry's own key, and the
			// time is the string stored under "TimeStampOf" plus that key.
			cartString +=
			"{" +
				"\"" + "product_id" + "\"" + ":" + "\"" + entryFields[1] + "\"" + "," +
				"\"" + "quantities" + "\"" + ":" + "\"" + PlayerPrefs.GetInt(cartArray[i]) + "\"" + "," +
				"\"" + "feature" + "\"" + ":" +
				"{" +
					"\"" + "size" + "\"" + ":" + ((JSONNode) entryFields[n - 3]).ToString() + "," +
					"\"" + "color" + "\"" + ":" + ((JSONNode) entryFields[n - 2]).ToString() + "," +
					"\"" + "fragrance" + "\"" + ":" + "\"" + string.Empty + "\"" + "," +
					"\"" + "flavour" + "\"" + ":" + "\"" + string.Empty + "\"" + "," +
					"\"" + "type" + "\"" + ":" + ((JSONNode) entryFields[n - 1]).ToString() +
				"}" + "," + 
				"\"" + "time" + "\"" + ":" + "\"" + PlayerPrefs.GetString("TimeStampOf" + cartArray[i]) + "\"" +
			"}";
		}
		
		string cartItemsJson = "[" + cartString + "]";
		WWWForm form = new WWWForm ();
		form.AddField("cart_items", cartItemsJson);
		// The headers table and body are taken from the form before the Cookie and Authorization
		// headers are added. The request then posts that body with these headers.
		Hashtable headers = form.headers;
		byte[] rawData = form.data;
		
		headers ["Cookie"] = PlayerPrefs.GetString("Cookie");
		// HTTP Basic authorization, built from the email and password kept in PlayerPrefs.
		headers ["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" +  PlayerPrefs.GetString("Password")));
		
		WWW keranjang = new WWW (SylelinPath.server + "/transaction/cartDetail",rawData,headers);
		
		yield return keranjang;
		
		// A network error only hides the overlay and shows a toast. The province and region lists
		// below are still built.
		if (!string.IsNullOrEmpty(keranjang.error)){
			print (keranjang.error);
			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			StartCoroutine(BasicFunctions.ShowToastScale1("Ada masalah dengan koneksi Kamu. :)"));
		} else {
            json = JSON.Parse(keranjang.text);
			// An empty detail_by_seller shows Warning_Text instead of the seller blocks.
			if (json["cart_details"]["detail_by_seller"].Count > 0){
				scrollView.SetActive(true);
				scrollView.transform.parent.Find("Footer_Base_Image").gameObject.SetActive(true);
				// The transaction id is kept in PlayerPrefs for the shipping-price, save and
				// checkout requests.
				PlayerPrefs.SetString("Transaction ID", json["cart_details"]["transaction_id"].Value);
				shoppingID = json["cart_details"]["shopping_id"].Value;
				// Per-seller arrays are reallocated to the seller count, and dropdownList gets two
				// extra slots ahead of the courier lists.
				UpdateDropDownList(json["cart_details"]["detail_by_seller"].Count + 2);
				UpdateTotalHargaPerSeller(json["cart_details"]["detail_by_seller"].Count);
				UpdateIndexMinAndMaxItemPerSeller(json["cart_details"]["detail_by_seller"].Count);
				UpdateHargaKurirPerSeller(json["cart_details"]["detail_by_seller"].Count);
				UpdateSelectedKurir(json["cart_details"]["detail_by_seller"].Count);
				kurirButton = new GameObject[json["cart_details"]["detail_by_seller"].Count];
				kurirChosenText = new Text[json["cart_details"]["detail_by_seller"].Count];
				kurirString = new string[json["cart_details"]["detail_by_seller"].Count];
				
				for (int i = 0; i < json["cart_details"]["detail_by_seller"].Count; i++){
					GameObject seller;
					// Both branches clone the template the same way. The template stays active
					// until the last seller is built, then the end of this loop hides it.
					if (i > 0) seller = (GameObject)Instantiate(defaultSellerBase, new Vector3(defaultSellerBase.transform.position.x, defaultSellerBase.transform.position.y, defaultSellerBase.transform.position.z), Quaternion.identity);
					else seller = (GameObject)Instantiate(defaultSellerBase, new Vector3(defaultSellerBase.transform.position.x, defaultSellerBase.transform.position.y, defaultSellerBase.transform.position.z), Quaternion.identity);
					
					// OnDeleteClicked and OnCatatanClicked parse the 1-based Seller_N name back.
					seller.name = "Seller_" + (i + 1);
					// Clones take the template's parent and scale, and start at the template's
					// position.
					seller.transform.parent = defaultSellerBase.transform.parent;
					seller.transform.localScale = defaultSellerBase.transform.localScale;
					
					((Text) seller.transform.Find("Header_Container").transform.Find("Header_Base").transform.Find("Seller_Title_Text").gameObject.GetComponent(typeof(Text))).text = "Seller: " + (string) json["cart_details"]["detail_by_seller"][i]["seller_name"];
					
					kurirButton[i] = seller.transform.Find("Kurir").transform.Find("Kurir_DD").transform.Find("Kurir_Button").gameObject;
					kurirButton[i].name = "Kurir_Button_" + (i + 1);
					
					((Text) seller.transform.Find("Kurir").transform.Find("Dikirim_Dari_Text").gameObject.GetComponent(typeof(Text))).text = "Dikirim dari: " + json["cart_details"]["detail_by_seller"][i]["region_from"].Value;
					
					// Seller i's courier list takes dropdownList slot 2 + i.
					dropdownList[2 + i] = seller.transform.Find("Kurir").transform.Find("Kurir_DD").transform.Find("Kurir_Dropdown").gameObject;
					// One entry per shipping option, cloned from the list's child "0". Each clone
					// moves down 0.4 units per index, scaled by the screen's width-to-height ratio
					// divided by 0.5625. At that ratio, entry 2 sits 0.8 below the template.
					for (int l = 0; l < json["cart_details"]["detail_by_seller"][i]["shipping"].Count; l++){
						GameObject kurirItem = dropdownList[2 + i].transform.Find("Kurir_ScrollView").transform.Find("Kurir_ScrollContent").transform.Find("0").gameObject;
						GameObject kurirDropdown = (GameObject)Instantiate(kurirItem, new Vector3(kurirItem.transform.position.x, kurirItem.transform.position.y - 0.4f * l * (Screen.width * 1f / (Screen.height * 1f) / 0.5625f), kurirItem.transform.position.z), Quaternion.identity);
						
						// The name fields are the shipping name, the 1-based seller number, the
						// shipping _id, the seller_id and a price of 0. The handlers split this on
						// '_', so none of these values may contain '_'.
						kurirDropdown.name = json["cart_details"]["detail_by_seller"][i]["shipping"][l]["name"].Value + "_" + (i + 1) + "_" + json["cart_details"]["detail_by_seller"][i]["shipping"][l]["_id"].Value + "_" + (string) json["cart_details"]["detail_by_seller"][i]["seller_id"] + "_0";
						kurirDropdown.transform.parent = kurirItem.transform.parent;
						kurirDropdown.transform.localScale = kurirItem.transform.localScale;
						((Text) kurirDropdown.GetComponent(typeof(Text))).text = json["cart_details"]["detail_by_seller"][i]["shipping"][l]["name"].Value;
						// kurirContent grows by one per entry, collecting every seller's entries
						// in build order.
						UpdateKurirContent(kurirContent.Length + 1);
						kurirContent[kurirContent.Length - 1] = kurirDropdown;
						
						// The first option becomes the seller's selected courier until the user
						// picks another.
						if (l == 0) selectedKurir[i] = kurirDropdown;
						
						// After the last entry, the content and its scroll view are sized to 20 +
						// 40 per entry, so three options give 140.
						if (l == (json["cart_details"]["detail_by_seller"][i]["shipping"].Count - 1)) {
							int adjKurir = 20 + (40 * (l + 1));
							kurirDropdown.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(kurirDropdown.transform.parent.GetComponent<RectTransform>().sizeDelta.x, adjKurir);
							
							//Scrollrect
							int adjKurirScrollView = 20 + (40 * (l + 1));
							(kurirDropdown.transform.parent.parent.parent.gameObject.GetComponent(typeof(RectTransform)) as RectTransform).sizeDelta = new Vector2((kurirDropdown.transform.parent.parent.parent.GetComponent<RectTransform>().sizeDelta.x), adjKurirScrollView);
						}
					}
					
					// The label and kurirString start on the first option, matching
					// selectedKurir[i].
					kurirChosenText[i] = (Text) seller.transform.Find("Kurir").transform.Find("Kurir_DD").transform.Find("Kurir_Text").GetComponent(typeof(Text));
					kurirChosenText[i].text = json["cart_details"]["detail_by_seller"][i]["shipping"][0]["name"].Value;
					kurirString[i] = json["cart_details"]["detail_by_seller"][i]["shipping"][0]["_id"].Value;
					
					totalHargaPerSellerText[i] = (Text) seller.transform.Find("Footer_Container").transform.Find("Footer_Base").transform.Find("Total_Harga_In_Seller_Text").gameObject.GetComponent(typeof(Text));
					
					// Sum of quantity times unit weight over this seller's products, used for the
					// first courier charge.
					int totalBeratKurirPerSeller = 0;
					GameObject product = null;
					
					for (int j = 0; j < json["cart_details"]["detail_by_seller"][i]["products"].Count; j++){
						// Product_0 inside the seller clone is the row template. It is cloned once
						// per product and hidden after the loop.
						product = seller.transform.Find("Product_0").gameObject;
						GameObject productItem = (GameObject) Instantiate(product, new Vector3(product.transform.position.x, product.transform.position.y, product.transform.position.z), Quaternion.identity);
						productItem.name = "Product_" + (j + 1);
						productItem.transform.parent = seller.transform;
						productItem.transform.localScale = product.transform.localScale;
						
						// Places the new row just before the seller's last two children, so rows
						// follow one another in product order ahead of those two.
						productItem.transform.SetSiblingIndex(product.transform.parent.transform.childCount - 3);
						
						// Each per-product array grows by one here, so this row's data shares the
						// index hargaItemText.Length - 1 in all of them.
						UpdateJumlahBarangInputFieldAndStringList(jumlahBarangInputField.Length + 1);
						UpdateCatatanStringList(catatanString.Length + 1);
						
						jumlahBarangInputField[jumlahBarangInputField.Length - 1] = (InputField) productItem.transform.Find("Jumlah_IF").transform.Find("Jumlah_Input_Field").gameObject.GetComponent(typeof(InputField));
						jumlahBarangInputField[jumlahBarangInputField.Length - 1].text = json["cart_details"]["detail_by_seller"][i]["products"][j]["quantities"].Value;
						
						// UpdateHargaItemSatuan also grows hargaItemText, which is why
						// hargaItemText's last slot can be written without its own resize.
						UpdateHargaItemSatuan(hargaItemSatuan.Length + 1);
						hargaItemSatuan[hargaItemSatuan.Length - 1] = json["cart_details"]["detail_by_seller"][i]["products"][j]["price"].AsInt - json["cart_details"]["detail_by_seller"][i]["products"][j]["discount"].AsInt;
						hargaItemText[hargaItemText.Length - 1] = (Text) productItem.transform.Find("Harga_Title_Text").transform.Find("Harga_Text").gameObject.GetComponent(typeof(Text));
						
						((Text) productItem.transform.Find("Product_Name_Text").gameObject.GetComponent(typeof(Text))).text = json["cart_details"]["detail_by_seller"][i]["products"][j]["name"].Value;
						((Text) productItem.transform.Find("Max_Quantity_Text").gameObject.GetComponent(typeof(Text))).text = json["cart_details"]["detail_by_seller"][i]["products"][j]["max_qty"].Value;
						
						// Each thumbnail loads in its own coroutine, so rows appear before their
						// images.
						StartCoroutine(GetThumbnailImage(json["cart_details"]["detail_by_seller"][i]["products"][j]["_id"].Value, json["cart_details"]["detail_by_seller"][i]["products"][j]["display_pict"].Value, productItem.transform.Find("Image_Mask").transform.Find("Image").gameObject)); // menampilkan thumbnail produk
						
						UpdateBeratItemSatuan(beratItemSatuan.Length + 1);
						beratItemSatuan[beratItemSatuan.Length - 1] = json["cart_details"]["detail_by_seller"][i]["products"][j]["weight_estimation"].AsInt;
						
						totalBeratKurirPerSeller += int.Parse(jumlahBarangInputField[jumlahBarangInputField.Length - 1].text) * beratItemSatuan[beratItemSatuan.Length - 1];
						
						// The first and last products record this seller's slice bounds in the
						// flat arrays.
						if (j == 0) indexMinItemPerSeller[i] = hargaItemText.Length - 1;
						if (j == (json["cart_details"]["detail_by_seller"][i]["products"].Count - 1)) indexMaxItemPerSeller[i] = hargaItemText.Length - 1;
					}
					// Hides the row template so only the clones show and count as active rows.
					product.SetActive(false);
					
					hargaKurirPerSellerText[i] = (Text) seller.transform.Find("Kurir").transform.Find("Ongkos_Kurir_Text").gameObject.GetComponent(typeof(Text));
					
					// This per-kg price is later replaced from the chosen courier entry's price
					// field.
					hargaDefaultKurirPerSeller[i] = json["cart_details"]["detail_by_seller"][i]["default_shipping_price_1_kg"].AsInt;
					
					// Weight is divided by 1000 and rounded up. Rows of 2 × 300 and 1 × 500 weigh
					// 1100, which gives 2 × default_shipping_price_1_kg.
					hargaKurirPerSeller[i] = json["cart_details"]["detail_by_seller"][i]["default_shipping_price_1_kg"].AsInt * Mathf.CeilToInt(totalBeratKurirPerSeller / 1000f);
					
					// The "C" format with the id-ID culture shows the amount as currency.
					hargaKurirPerSellerText[i].text = hargaKurirPerSeller[i].ToString("C", CultureInfo.CreateSpecificCulture("id-ID"));
					
					// The seller template stays active while it is cloned and is hidden after the
					// last seller.
					if (i == (json["cart_details"]["detail_by_seller"].Count - 1)) defaultSellerBase.SetActive(false);
				}
				
				AssignPriceDetail();
				
				remainingProductCount = jumlahProdukMin - 1;
				
			} else {
				scrollView.transform.parent.Find("Warning_Text").gameObject.SetActive(true);
			}
		}
		
		// Runs whether or not the request worked. GetRegionInfo(5) parses regionJSONString[4],
		// picks its first region and asks for shipping prices. GetProvinceInfo then sets the
		// province and region labels and ids to its own fixed values.
		GetRegionInfo(5);
		GetProvinceInfo();
		
		loadingIcon.SetActive(false);
		shadow.SetActive(false);
	}
	
	/// <summary>
	/// Recomputes every line total, each seller's courier charge and total, and the grand total
	/// from the flat arrays. json must already hold the cart, since the free-shipping test reads it
	/// per seller.
	/// </summary>
	public virtual void  AssignPriceDetail (){
		for (int k = 0; k < jumlahBarangInputField.Length; k++){ // memberikan harga per harga item
			jumlahBarangString[k] = jumlahBarangInputField[k].text;
			// Line total is unit price times quantity: 25000 × 3 gives 75000, shown as id-ID
			// currency.
			hargaItemText[k].text = (hargaItemSatuan[k] * int.Parse(jumlahBarangString[k])).ToString("C", CultureInfo.CreateSpecificCulture("id-ID"));
		}
		
		for (int m = 0; m < totalHargaPerSellerText.Length; m++){ // memberikan harga per seller
			int hargaItemSeller = 0;
			int totalBeratItemPerSeller = 0;
			
			// totalHarga is zeroed only at the first seller, so with no sellers it keeps its
			// earlier value.
			if (m == 0) totalHarga = 0;
			// Deleted rows have weight 0, so only the rows still shown add to the seller's weight.
			for (int n = indexMinItemPerSeller[m]; n < (indexMaxItemPerSeller[m] + 1); n++) totalBeratItemPerSeller += int.Parse(jumlahBarangInputField[n].text) * beratItemSatuan[n];
			
			hargaKurirPerSeller[m] = hargaDefaultKurirPerSeller[m] * Mathf.CeilToInt(totalBeratItemPerSeller / 1000f);
			
			// When default_shipping_price differs from default_shipping_price_discounted, the
			// courier charge is forced to 0 and shown as "Free Shipping".
			if (json["cart_details"]["detail_by_seller"][m]["default_shipping_price"].AsInt == json["cart_details"]["detail_by_seller"][m]["default_shipping_price_discounted"].AsInt) hargaKurirPerSellerText[m].text = hargaKurirPerSeller[m].ToString("C", CultureInfo.CreateSpecificCulture("id-ID"));
			else {
				hargaKurirPerSeller[m] = 0;
				hargaKurirPerSellerText[m].text = "Free Shipping";
			}
			
			// Adds each line in the slice, and adds the courier charge once at the slice's last
			// index. Lines of 75000 and 20000 with an 18000 charge give 113000.
			for (int n = indexMinItemPerSeller[m]; n < (indexMaxItemPerSeller[m] + 1); n++) {
				hargaItemSeller += hargaItemSatuan[n] * int.Parse(jumlahBarangString[n]);
				if (n == indexMaxItemPerSeller[m]) hargaItemSeller += hargaKurirPerSeller[m];
			}
			
			totalHargaPerSellerText[m].text = hargaItemSeller.ToString("C", CultureInfo.CreateSpecificCulture("id-ID")); // menambahkan harga kurir dan harga item
			totalHarga = totalHarga + hargaItemSeller;
		}
		
		totalHargaAtasText.text = totalHarga.ToString("C", CultureInfo.CreateSpecificCulture("id-ID"));
		totalHargaBawahText.text = totalHarga.ToString("C", CultureInfo.CreateSpecificCulture("id-ID"));
	}
	
	/// <summary>
	/// Sets the province and region labels and ids to fixed values, then fills the province
	/// dropdown from provinceJSONString by cloning NamaProvinsi_ID once per province.
	/// </summary>
	public virtual void  GetProvinceInfo (){
		jsonProvince = JSON.Parse(provinceJSONString);
		
		((Text) provinsiDropdown.transform.parent.gameObject.transform.Find("Provinsi_Text").gameObject.GetComponent(typeof(Text))).text = "DKI Jakarta";
		provinsiString = "533f812d6d07364195779445";
		
		((Text) regionDropdown.transform.parent.gameObject.transform.Find("Region_Text").gameObject.GetComponent(typeof(Text))).text = "Jakarta Pusat";
		regionString = "53a6b9630ceb958f78000027";
		
		for (int i = 0; i < jsonProvince.Count; i++){
			GameObject provinsiItem = provinsiDropdown.transform.Find("Provinsi_ScrollView").transform.Find("Provinsi_ScrollContent").transform.Find("NamaProvinsi_ID").gameObject;
			// Clones step down 0.7 units per index, with the same aspect scaling as the courier
			// list.
			GameObject provinsiDropdownItem = (GameObject) Instantiate(provinsiItem, new Vector3(provinsiItem.transform.position.x, provinsiItem.transform.position.y - 0.7f * i * (Screen.width * 1f / (Screen.height * 1f) / 0.5625f), provinsiItem.transform.position.z), Quaternion.identity);
			
			// The name is name_position_id. OnProvinsiDropdownContentClicked uses the 1-based
			// position to pick the matching region list.
			provinsiDropdownItem.name = jsonProvince[i]["name"].Value + "_" + (i + 1) + "_" + jsonProvince[i]["_id"].Value;
			provinsiDropdownItem.transform.parent = provinsiItem.transform.parent;
			provinsiDropdownItem.transform.localScale = provinsiItem.transform.localScale;
			
			((Text) provinsiDropdownItem.GetComponent(typeof(Text))).text = jsonProvince[i]["name"].Value;
			
			// Content height is 25 + 70 per province, so 10 provinces give 725.
			if (i == (jsonProvince.Count - 1)) {
				int adjProvinsi = 25 + 70 * (i + 1);
				(provinsiDropdownItem.transform.parent.gameObject.GetComponent(typeof(RectTransform)) as RectTransform).sizeDelta = new Vector2((provinsiDropdownItem.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta.x), adjProvinsi);
			}
		}
	}

    /// <summary>
    /// id is a 1-based province position, so regionJSONString[id - 1] is parsed. Its first region
    /// becomes the current choice, and shipping prices are requested for it.
    /// </summary>
    public virtual void GetRegionInfo (int id){
		jsonRegion = JSON.Parse(regionJSONString[id - 1]);
		
		((Text) regionDropdown.transform.parent.gameObject.transform.Find("Region_Text").gameObject.GetComponent(typeof(Text))).text = jsonRegion[0]["name"].Value;
		regionString = jsonRegion[0]["_id"].Value;

        StartCoroutine(GetShippingPriceBySeller(jsonRegion[0]["_id"].Value));

        // Old clones are destroyed, keeping the NamaRegion_ID template. Unity removes destroyed
        // objects at the end of the frame, after the new clones have been added.
        foreach (Transform child in regionDropdown.transform.Find("Region_ScrollView").transform.Find("Region_ScrollContent").transform){
            if (child.name != "NamaRegion_ID"){
                Destroy(child.gameObject);
            }
        }
		
		for (int i = 0; i < jsonRegion.Count; i++){
			GameObject regionItem = regionDropdown.transform.Find("Region_ScrollView").transform.Find("Region_ScrollContent").transform.Find("NamaRegion_ID").gameObject;
			GameObject regionDropdownItem = (GameObject) Instantiate(regionItem, new Vector3(regionItem.transform.position.x, regionItem.transform.position.y - 0.7f * i * (Screen.width * 1f / (Screen.height * 1f) / 0.5625f), regionItem.transform.position.z), Quaternion.identity);
			
			// Same name_position_id layout as the province items. OnRegionDropdownContentClicked
			// indexes jsonRegion with the position.
			regionDropdownItem.name = jsonRegion[i]["name"].Value + "_" + (i + 1) + "_" + jsonRegion[i]["_id"].Value;
			regionDropdownItem.transform.parent = regionItem.transform.parent;
			regionDropdownItem.transform.localScale = regionItem.transform.localScale;

            ((Text)regionDropdownItem.GetComponent(typeof(Text))).text = jsonRegion[i]["name"].Value;
			
			// Height is 25 + 70 per region, as for provinces.
			if (i == (jsonRegion.Count - 1)) {
				int adjRegion = 25 + 70 * (i + 1);
				(regionDropdownItem.transform.parent.gameObject.GetComponent(typeof(RectTransform)) as RectTransform).sizeDelta = new Vector2((regionDropdownItem.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta.x), adjRegion);
			}
		}
	}
	
	/// <summary>
	/// Asks for per-kg prices of every courier entry in the target region, then writes each
	/// returned price into the matching entry's last name field. After that it refreshes each
	/// seller's per-kg price from its selected entry.
	/// </summary>
	public virtual IEnumerator  GetShippingPriceBySeller (string targetRegionId){
		String shippingArray = null;
		// Builds one object per kurirContent entry with the stored transaction id. With no
		// entries, the array sent is "[]".
		for (int i = 0; i < kurirContent.Length; i++){
			String[] kurirContentName = kurirContent[i].name.Split('_');
			
			// Field 3 is the seller id and field 2 is the shipping id, as laid out in the courier
			// name that GetDefaultInfo gives each dropdown entry.
			string sellerID = kurirContentName[3];
			string shippingID = kurirContentName[2];
			
			shippingArray += "{" + "\"" + "transaction_id" + "\"" + ":" + "\"" + PlayerPrefs.GetString("Transaction ID") + "\""+ "," + "\"" + "shipping_id" + "\""+ ":" + "\"" + shippingID + "\""+ ","+ "\"" + "target_region_id"+ "\"" + ":"+ "\"" + targetRegionId + "\"" + "," +"\"" + "seller_id" + "\"" + ":" + "\"" + sellerID + "\"" + "}";
			// Entries are comma-separated, with none after the last.
			if (kurirContent.Length > 1 && i != (kurirContent.Length - 1)) shippingArray += ",";
		}
		
		string shippingInfoJson = "[" + shippingArray + "]";
		WWWForm form = new WWWForm ();
		Hashtable headers = form.headers;
		byte[] rawData = form.data;
		
		headers ["Cookie"] = PlayerPrefs.GetString("Cookie");
		headers ["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" +  PlayerPrefs.GetString("Password")));
		
		// The JSON goes into the array_shipping_info query parameter as it is. Null post data
		// makes WWW send a GET request.
		WWW shippingPrice = new WWW (SylelinPath.server + "/transaction/getShippingPriceBySeller" + "?array_shipping_info=" + shippingInfoJson, null, headers);
		
		yield return shippingPrice;
		
		if (!string.IsNullOrEmpty(shippingPrice.error)){
			Debug.Log(shippingPrice.error);
			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			StartCoroutine(BasicFunctions.ShowToastScale1("Ada masalah dengan koneksi Kamu. :)"));
		} else {
			jsonShippingPrice = JSON.Parse(shippingPrice.text);
			// An entry matches a result when both its shipping id and seller id agree. Its first
			// four fields are kept and the fifth becomes shipping_price_1_kg.
			for (int i = 0; i < jsonShippingPrice["data"].Count; i++){
				for (int j = 0; j < kurirContent.Length; j++){
					String[] kurirContentName = kurirContent[j].name.Split('_');
					if (kurirContentName[2] == jsonShippingPrice["data"][i]["shipping_id"].Value && kurirContentName[3] == jsonShippingPrice["data"][i]["seller_id"].Value) kurirContent[j].name = kurirContentName[0] + "_" + kurirContentName[1] + "_" + kurirContentName[2] + "_" + kurirContentName[3] + "_" + jsonShippingPrice["data"][i]["shipping_price_1_kg"].Value;
				}
			}
			
			// Each seller's per-kg price is re-read from its selected entry. A courier missing
			// from the reply keeps the price its name already held, and int.Parse needs that field
			// to be integer text.
			for (int k = 0; k < selectedKurir.Length; k++) {
				String[] kurirName = selectedKurir[k].name.Split('_');
				hargaDefaultKurirPerSeller[k] = int.Parse(kurirName[4]);
			}
		}
	}
	
	/// <summary>
	/// Shows a product thumbnail cached as Thumbnail_&lt;id&gt;.jpg under persistentDataPath. A
	/// missing file is downloaded from the image host, shown and saved as JPG; an existing file is
	/// loaded instead. The cache is keyed by product id only, so imageURL is not read once a file
	/// exists.
	/// </summary>
	public virtual IEnumerator  GetThumbnailImage (String id, String imageURL, GameObject @object){
		if (!System.IO.File.Exists(Application.persistentDataPath + "/" + "Thumbnail_" + id + ".jpg")){
			WWW thumb = new WWW (SylelinPath.image + "/products/" + id + "/thumbnails/" + imageURL);
			yield return thumb;
			// A failed download leaves the image unchanged.
			if (!string.IsNullOrEmpty(thumb.error)) yield break;

			Texture2D thumbnailTexture = new Texture2D(240, 240, TextureFormat.RGBA32, false);
			thumb.LoadImageIntoTexture(thumbnailTexture);
			thumb.Dispose();
			thumb = null;
			// The downloaded sprite uses a fixed 240 × 240 rect, while the cached branch below
			// uses the loaded texture's own size.
			Sprite thumbnail = Sprite.Create(thumbnailTexture, new Rect (0, 0, 240, 240), new Vector2(0.5f, 0.5f));
			@object.GetComponent<Image>().sprite = thumbnail;
			
			byte[] bytes = thumbnailTexture.EncodeToJPG();
			System.IO.File.WriteAllBytes(Application.persistentDataPath + "/" + "Thumbnail_" + id + ".jpg", bytes);
			
			thumbnailTexture = null;
			thumbnail = null;
		} else {
			byte[] bytes = System.IO.File.ReadAllBytes(Application.persistentDataPath + "/" + "Thumbnail_" + id + ".jpg");
			
			Texture2D thumbnailTexture = new Texture2D(240, 240, TextureFormat.RGBA32, false);
			thumbnailTexture.LoadImage(bytes);
			@object.GetComponent<Image>().sprite = Sprite.Create(thumbnailTexture, new Rect (0, 0, thumbnailTexture.width, thumbnailTexture.height), new Vector2(0.5f, 0.5f));
			thumbnailTexture = null;
			bytes = null;
		}
	}

    /// <summary>
    /// Reallocates to size, keeping only slots 0 and 1 from the old array, which must therefore
    /// hold at least two. The caller fills the rest.
    /// </summary>
    public virtual void  UpdateDropDownList (int size){
		GameObject[] objectHolder = dropdownList;
		dropdownList = new GameObject[size];
		
		dropdownList [0] = objectHolder [0];
		dropdownList [1] = objectHolder [1];
	}
	
	/// <summary>
	/// Unlike the copying helpers below, these per-seller resizes keep nothing, since
	/// GetDefaultInfo calls them before its seller loop fills them.
	/// </summary>
	public virtual void  UpdateTotalHargaPerSeller (int size){
		totalHargaPerSellerText = new Text[size];
	}
	
	public virtual void  UpdateIndexMinAndMaxItemPerSeller (int size){
		indexMaxItemPerSeller = new int[size];
		indexMinItemPerSeller = new int[size];
	}
	
	public virtual void  UpdateHargaKurirPerSeller (int size){
		hargaKurirPerSellerText = new Text[size];
		hargaKurirPerSeller = new int[size];
		hargaDefaultKurirPerSeller = new int[size];
	}
	
	public virtual void  UpdateSelectedKurir (int size){
		selectedKurir = new GameObject[size];
	}
	
	/// <summary>
	/// Grows both arrays, copying every old slot and leaving the new last slot null for the caller.
	/// Called with Length + 1, each call adds one slot. jumlahBarangString must be at least as long
	/// as jumlahBarangInputField.
	/// </summary>
	public virtual void  UpdateJumlahBarangInputFieldAndStringList (int size){ // salin data lama ke array baru
		InputField[] inputFieldHolder = jumlahBarangInputField;
		String[] stringHolder = jumlahBarangString;
		
		jumlahBarangInputField = new InputField[size];
		jumlahBarangString = new String[size];

        for (int i = 0; i < jumlahBarangInputField.Length - 1; i++){
			jumlahBarangInputField[i] = inputFieldHolder[i];
			jumlahBarangString[i] = stringHolder[i];
		}
	}
	
	/// <summary>
	/// Grows catatanString by one when called with Length + 1, keeping existing notes and leaving
	/// the new slot null.
	/// </summary>
	public virtual void  UpdateCatatanStringList (int size){
		String[] stringHolder = catatanString;
		
		catatanString = new String[size];
		
		for (int i = 0; i < catatanString.Length - 1; i++){
			catatanString[i] = stringHolder[i];
		}
	}
	
	/// <summary>
	/// Grows hargaItemText together with hargaItemSatuan, copying both and leaving the new last
	/// slots empty.
	/// </summary>
	public virtual void  UpdateHargaItemSatuan (int size){
		int[]  intHolder = hargaItemSatuan;
		Text[] textHolder = hargaItemText;
		
		hargaItemSatuan = new int[size];
		hargaItemText = new Text[size];
		
		for (int i = 0; i < hargaItemSatuan.Length - 1; i++){
			hargaItemSatuan[i] = intHolder[i];
			hargaItemText[i] = textHolder[i];
		}
	}
	
	/// <summary>
	/// Same one-slot growth for the unit weights; the new slot starts at 0.
	/// </summary>
	public virtual void  UpdateBeratItemSatuan (int size){
		int[]  holder = beratItemSatuan;
		
		beratItemSatuan = new int[size];
		for (int i = 0; i < beratItemSatuan.Length - 1; i++){
			beratItemSatuan[i] = holder[i];
		}
	}
	
	/// <summary>
	/// Same growth for kurirContent; GetDefaultInfo puts the new entry in the last slot.
	/// </summary>
	public virtual void  UpdateKurirContent (int size){
		GameObject[] objectHolder = kurirContent;
		
		kurirContent = new GameObject[size];
		for (int i = 0; i < kurirContent.Length - 1; i++){
			kurirContent[i] = objectHolder[i];
		}
	}
	
	/// <summary>
	/// Every dropdownList slot must hold an object, since each one's activeSelf is read.
	/// </summary>
	public virtual bool  CheckIsAnyDropdownOpened (){
		for (int i = 0; i < dropdownList.Length; i++) if (dropdownList[i].activeSelf) return true;
		return false;
	}
	
	public virtual int  CountActiveChild (GameObject @object){
		int childCount = 0;
		
		for (int i = 0; i < @object.transform.childCount; i++) {
			if (@object.transform.GetChild(i).gameObject.activeInHierarchy) {
				childCount++;
			}
		}
		return childCount;
	}
	
	public virtual void  OnDeleteClicked (GameObject @object){ // pada saat tombol hapus barang dipencet
		jumlahProdukMin--;
		
		GameObject hargaitemObject = @object.transform.parent.gameObject;
		String[] product = hargaitemObject.name.Split('_');
		int productIdx = int.Parse(product[1]);
		
		GameObject sellerObject = hargaitemObject.transform.parent.gameObject;
		String[] seller = sellerObject.name.Split('_');
		int sellerIdx = int.Parse(seller[1]);
		
		String productName = ((Text) hargaitemObject.transform.Find("Product_Name_Text").GetComponent(typeof(Text))).text;
		
		@object.transform.parent.gameObject.SetActive(false); // disable item yang dihapus
		hargaItemSatuan[indexMinItemPerSeller[sellerIdx - 1] + (productIdx - 1)] = 0; // ganti harga item yang didelete menjadi 0
		beratItemSatuan[indexMinItemPerSeller[sellerIdx - 1] + (productIdx - 1)] = 0; // matikan berat item yang dihapus sehingga ia tidak diperhitungkan dalam satuan berat di kurir
		
		// When this reaches 0, the empty-cart view appears below.
		remainingProductCount = remainingProductCount - 1;
		
		// ListOfCart itself is left unchanged here; SaveCart rewrites it later from the rows still
		// shown.
		String[] cartArray = System.Text.RegularExpressions.Regex.Split(PlayerPrefs.GetString("ListOfCart"), "&(?=Cart;)");
		// The row's own key, written as SaveCart writes it, so another variation of the same
		// product keeps its entry.
		JSONNode deletedProduct = json["cart_details"]["detail_by_seller"][sellerIdx - 1]["products"][productIdx - 1];
		String deletedKey = "Cart;" + deletedProduct["_id"].Value + ";" + productName + ";" + deletedProduct["n_sizes"].Value + ";" + deletedProduct["feature"]["size"].Value + ";" + deletedProduct["feature"]["color"].Value + ";" + deletedProduct["feature"]["type"].Value;
		// Only the first matching entry is removed.
		for (int i = 0; i < cartArray.Length; i++){
			if (cartArray[i] == deletedKey){
				PlayerPrefs.DeleteKey(cartArray[i]);
				PlayerPrefs.DeleteKey("TimeStampOf" + cartArray[i]);
				break;
			}
		}
		
		// An open dropdown is closed and moved back to its recorded parent before the layout
		// changes.
		if (CheckIsAnyDropdownOpened()){
			CloseAllDropdown();
			MoveAllDropdownBack();
		}
		
		for (int i = 0; i < json["cart_details"]["detail_by_seller"][sellerIdx - 1]["products"].Count; i++) {
			if (i >= productIdx - 1) productIdx++;
		}
		
		// A seller block left with three active children is treated as having no rows shown, so it
		// is hidden. VerifyField then skips it.
		if (CountActiveChild(sellerObject) == 3) {
			@object.transform.parent.transform.parent.gameObject.SetActive(false);
			for (int i = sellerIdx - 1; i < json["cart_details"]["detail_by_seller"].Count; i++) sellerIdx++;
		}
		else {
			for (int i = sellerIdx - 1; i < json["cart_details"]["detail_by_seller"].Count; i++) sellerIdx++;
		}
		
		// Recomputes totals now that the deleted row's price and weight are 0.
		AssignPriceDetail();
		
		if (remainingProductCount == 0){
			emptyCart.SetActive(true);
			checkout.SetActive(false);
		}
	}
	
	public virtual void  OnProvinsiClicked (){
		OpenOrCloseDropdown(provinsiDropdown);
	}
	
	public virtual void  OnRegionClicked (){
		OpenOrCloseDropdown(regionDropdown);
	}
	
	/// <summary>
	/// Kurir_Button_N opens seller N's courier list, which sits in dropdownList slot N + 1.
	/// </summary>
	public virtual void  OnKurirClicked (GameObject @object){
		OpenOrCloseDropdown(dropdownList[int.Parse(@object.name.Split('_')[2]) + 1]);
	}
	
	/// <summary>
	/// As in Akun Saya: a closed list is opened above the content (MoveAllDropdown records the
	/// parents that the choice handlers move the lists back to); an open one is closed.
	/// </summary>
	public virtual void  OpenOrCloseDropdown (GameObject dropdown){
		if (dropdown.active == false){
			CloseAllDropdown();
			MoveAllDropdown(scrollView.transform.Find("Content").transform.Find("Dropdown_List").gameObject);
			dropdown.SetActive(true);
		} else {
			CloseAllDropdown();
			MoveAllDropdownBack();
		}
	}
	
	/// <summary>
	/// The item name reads name_position_id. The label shows the name, provinsiString gets the id,
	/// and the position selects that province's regions, which resets the region choice and fetches
	/// new prices.
	/// </summary>
	public virtual void  OnProvinsiDropdownContentClicked (GameObject @object){
		String[] itemProvinsi = @object.name.Split('_');
		provinsiChosenText.text = itemProvinsi[0];
		provinsiString = itemProvinsi[2];
		CloseAllDropdown();
		MoveAllDropdownBack();
		
		int itemIndex = int.Parse(itemProvinsi[1]);
		GetRegionInfo(itemIndex);
	}
	
	/// <summary>
	/// The position field indexes jsonRegion, so it refers to the region list built last. Its _id
	/// is sent for new shipping prices.
	/// </summary>
	public virtual void  OnRegionDropdownContentClicked (GameObject @object){
		String[] itemRegion = @object.name.Split('_');
		regionChosenText.text = itemRegion[0];
		regionString = itemRegion[2];
		CloseAllDropdown();
		MoveAllDropdownBack();

        StartCoroutine(GetShippingPriceBySeller(jsonRegion[int.Parse(itemRegion[1]) - 1]["_id"].Value));
	}
	
	/// <summary>
	/// Uses the entry's own name fields: the seller number picks the slot, field 2 is the shipping
	/// id, and field 4 is the per-kg price, which stays 0 until a price reply has renamed the
	/// entry.
	/// </summary>
	public virtual void  OnKurirDropdownContentClicked (GameObject @object){
		String[] itemKurir = @object.name.Split('_');
		int itemIndex = int.Parse(itemKurir[1]);
		kurirChosenText[itemIndex - 1].text = itemKurir[0];
		kurirString[itemIndex - 1] = itemKurir[2];
		hargaDefaultKurirPerSeller[itemIndex - 1] = int.Parse(itemKurir[4]);
		
		CloseAllDropdown();
		MoveAllDropdownBack();
		
		selectedKurir[itemIndex - 1] = @object;
	}
	
	/// <summary>
	/// contentText's parent holds Jumlah_Input_Field, and its grandparent is the product row with
	/// Max_Quantity_Text and Product_Name_Text. The text written here reaches the totals through
	/// AssignPriceDetail on the next frame.
	/// </summary>
	public virtual void  OnEndEditJumlahInputField (Text contentText){
		print("On End Edit Terpanggil");
		
		// An empty, non-numeric or zero quantity becomes 1; quantities above the max_qty shown on
		// the row are clamped to it, with a toast.
		int jumlah;
		if (!int.TryParse(contentText.text, out jumlah) || jumlah < 1){
			((InputField) contentText.gameObject.transform.parent.transform.Find("Jumlah_Input_Field").gameObject.GetComponent(typeof(InputField))).text = "1";
			return;
		}
		// With max_qty 5 and 8 typed, a toast appears and the field becomes 5.
		if (jumlah > int.Parse(((Text) contentText.gameObject.transform.parent.parent.transform.Find("Max_Quantity_Text").gameObject.GetComponent(typeof(Text))).text)){
			StartCoroutine(BasicFunctions.ShowToastScale1("Maksimal kuantitas " + ((Text) contentText.gameObject.transform.parent.parent.transform.Find("Product_Name_Text").gameObject.GetComponent(typeof(Text))).text +  " adalah " + ((Text) contentText.gameObject.transform.parent.parent.transform.Find("Max_Quantity_Text").gameObject.GetComponent(typeof(Text))).text));
			((InputField) contentText.gameObject.transform.parent.transform.Find("Jumlah_Input_Field").gameObject.GetComponent(typeof(InputField))).text = ((Text) contentText.gameObject.transform.parent.parent.transform.Find("Max_Quantity_Text").gameObject.GetComponent(typeof(Text))).text;
		}
	}
	
	public virtual void  OnCheckoutClicked (){
		print("Checkout barang!!!");

        // The request starts only when every shown seller has a courier price and at least one
        // seller is shown.
        if (VerifyField()) StartCoroutine(SendCheckoutRequest());
    }
	
	/// <summary>
	/// Posts only the rows still shown, each with its seller's courier id, quantity, features and
	/// note, plus transaction id, region id and email. On success it keeps the shipping details and
	/// balance from the reply, loads the next scene additively, and hides this screen's parent
	/// before moving it under allController.
	/// </summary>
	public virtual IEnumerator  SendCheckoutRequest (){
		print("Mulai lakukan Checkout!");
		loadingIcon.SetActive(true);
		shadow.SetActive(true);
		
		String cartHolder = null;
		int itemCount = 0;
		int itemIndex = 0;
		
		// itemIndex walks the flat arrays in the order they were built, so it advances for hidden
		// rows too.
		for (int i = 0; i < json["cart_details"]["detail_by_seller"].Count; i++){
			for (int j = 0; j < json["cart_details"]["detail_by_seller"][i]["products"].Count; j++, itemIndex++){
				// The line-total text's grandparent is the product row, which OnDeleteClicked
				// deactivates.
				if (hargaItemText[itemIndex].transform.parent.transform.parent.gameObject.active) {
					itemCount++;
					
					if (itemCount > 1) cartHolder += ",";
					cartHolder +=
					"{" +
						"\"" + "product_id" + "\"" + ":" + "\"" + json["cart_details"]["detail_by_seller"][i]["products"][j]["_id"].Value + "\"" + "," +
						"\"" + "shipping_id" + "\"" + ":" + "\"" + kurirString[i] + "\"" + "," +
						"\"" + "quantities" + "\"" + ":" + "\"" + jumlahBarangString[itemIndex] + "\"" + "," +
						"\"" + "feature" + "\"" + ":" +
						"{" +
							"\"" + "size" + "\"" + ":" + ((JSONNode) json["cart_details"]["detail_by_seller"][i]["products"][j]["feature"]["size"].Value).ToString() + "," +
							"\"" + "color" + "\"" + ":" + ((JSONNode) json["cart_details"]["detail_by_seller"][i]["products"][j]["feature"]["color"].Value).ToString() + "," +
							"\"" + "fragrance" + "\"" + ":" + ((JSONNode) json["cart_details"]["detail_by_seller"][i]["products"][j]["feature"]["fragrance"].Value).ToString() + "," +
							"\"" + "flavour" + "\"" + ":" + ((JSONNode) json["cart_details"]["detail_by_seller"][i]["products"][j]["feature"]["flavour"].Value).ToString() + "," +
							"\"" + "type" + "\"" + ":" + ((JSONNode) json["cart_details"]["detail_by_seller"][i]["products"][j]["feature"]["type"].Value).ToString() +
						"}" + "," +
						"\"" + "time" + "\"" + ":" + "\"" + DateTime.UtcNow.ToString("yyyy-MM-dd") + "T" + DateTime.UtcNow.ToString("HH:mm:ss") + ".000Z" + "\"" + "," +
						"\"" + "message" + "\"" + ":" + ((JSONNode) (catatanString[itemIndex] ?? string.Empty)).ToString() +
					"}";
				}
			}
		}
		
		print ("Array: " + cartHolder);
		string cartItemsJson = "[" + cartHolder + "]";
		Debug.Log("Cart yang mau dicheckout: " + cartItemsJson);
		
		WWWForm form = new WWWForm (); // update cart detailnya
		form.AddField("cart_items", cartItemsJson);
		form.AddField("transaction_id", PlayerPrefs.GetString("Transaction ID"));
		form.AddField("region_id", regionString);
		form.AddField("user_email", PlayerPrefs.GetString("Email"));
		
		Hashtable headers = form.headers;
		byte[] rawData = form.data;
		headers ["Cookie"] = PlayerPrefs.GetString("Cookie");
		headers ["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" +  PlayerPrefs.GetString("Password")));
		
		WWW keranjang = new WWW (SylelinPath.server + "/transaction/updateCartDetail",rawData,headers);
		
		yield return keranjang;
		print("Keranjang: " + keranjang.text);
		
		if (!string.IsNullOrEmpty(keranjang.error)){
			print (keranjang.error);
			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			StartCoroutine(BasicFunctions.ShowToastScale1("Ada masalah dengan koneksi Kamu. :)"));
		} else {
			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			print (keranjang.text);
			JSONNode jsonCheckOutRequest = JSON.Parse(keranjang.text);
			print("phoneNumber = " + jsonCheckOutRequest["shipping_phone"].Value);
			print("postalCode = " + jsonCheckOutRequest["shipping_postal_code"].Value);
			print("address = " + jsonCheckOutRequest["shipping_address"].Value);
			print("saldoKleoCoin = " + jsonCheckOutRequest["kleocoin_balance"].AsInt);
			phoneNumber = jsonCheckOutRequest["shipping_phone"].Value;
			postalCode = jsonCheckOutRequest["shipping_postal_code"].Value;
			address = jsonCheckOutRequest["shipping_address"].Value;
			saldoKleoCoin = jsonCheckOutRequest["kleocoin_balance"].AsInt;
			// The scene name is pushed before the next scene loads.
			allController.prevSceneNames.Push("Keranjang Belanja");
			Application.LoadLevelAdditive("Shipping & Payment");
			transform.parent.gameObject.SetActive(false);
			transform.parent.gameObject.transform.parent = allController.transform;
		}
	}
	
	/// <summary>
	/// For each seller block still shown, found six parents up from its selected courier entry, it
	/// requires a non-zero per-kg price. It also fails when no block is shown, and each failure
	/// shows a toast.
	/// </summary>
	public virtual bool  VerifyField (){
		int itemCount = 0;
		for (int i = 0; i < json["cart_details"]["detail_by_seller"].Count; i++){
			// Six parents up from a courier entry is the Seller_N block: scroll content, scroll
			// view, Kurir_Dropdown, Kurir_DD, Kurir, then the seller.
			if (selectedKurir[i].transform.parent.transform.parent.transform.parent.transform.parent.transform.parent.transform.parent.gameObject.active){
				Debug.Log("Ada seller");
				if (hargaDefaultKurirPerSeller[i] == 0) {
					StartCoroutine(BasicFunctions.ShowToastScale1("Tidak bisa checkout. Coba cek kurir kamu."));
					return false;
				}
				itemCount++;
			}
		}
		if (itemCount == 0) {
			StartCoroutine(BasicFunctions.ShowToastScale1("Tidak ada barang dalam keranjang belanja kamu :)"));
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Every slot is deactivated, so every slot must hold an object.
	/// </summary>
	public virtual void  CloseAllDropdown (){
		for (int j = 0; j < dropdownList.Length; j++) dropdownList[j].SetActive(false);
	}
	
	/// <summary>
	/// Records each dropdown's current parent, replacing any earlier record, then moves all of them
	/// under target.
	/// </summary>
	public virtual void  MoveAllDropdown (GameObject target){
		dropdownParentList = new GameObject[dropdownList.Length];
		
		for (int j = 0; j < dropdownList.Length; j++) dropdownParentList[j] = dropdownList[j].transform.parent.gameObject;
		for (int j = 0; j < dropdownList.Length; j++) dropdownList[j].transform.parent = target.transform;
	}
	
	/// <summary>
	/// Needs MoveAllDropdown to have run first, since dropdownParentList is null before that.
	/// </summary>
	public virtual void  MoveAllDropdownBack (){
		for (int j = 0; j < dropdownParentList.Length; j++) dropdownList[j].transform.parent = dropdownParentList[j].transform;
	}

    /// <summary>
    /// Finds the note's flat index by adding the product counts of the sellers before Seller_N,
    /// then the product number minus 1. With earlier sellers holding 2 and 3 products, Product_2 of
    /// Seller_3 gives 6. idProductNote must be 0 on entry.
    /// </summary>
    public virtual void OnCatatanClicked(GameObject @object){
        GameObject hargaItemObject = @object.transform.parent.gameObject;
        GameObject sellerObject = hargaItemObject.transform.parent.gameObject;
        String[] seller;
        seller = sellerObject.name.Split('_');
        int sellerIdx = int.Parse(seller[1]);
        print("Klik");
        addNoteWindow.SetActive(true);
        
        for (int i = 0; i < sellerIdx - 1; i++) idProductNote += json["cart_details"]["detail_by_seller"][i]["products"].Count;
        String[] product = hargaItemObject.name.Split('_');
        idProductNote = idProductNote + int.Parse(product[1]) - 1;
        print(idProductNote);
        
        // A null slot shows an empty field.
        if (catatanString[idProductNote] != null) catatanStringInputField.text = catatanString[idProductNote];
        else catatanStringInputField.text = string.Empty;
    }

    /// <summary>
    /// Stores the typed note, then resets idProductNote so the next OnCatatanClicked starts from 0.
    /// </summary>
    public virtual void OnTambahkanNoteClicked(){
        TambahkanNote(idProductNote);
        addNoteWindow.SetActive(false);
        idProductNote = 0;
    }

    /// <summary>
    /// id is a flat product index, as computed by OnCatatanClicked.
    /// </summary>
    public virtual void TambahkanNote(int id){
        catatanString[id] = catatanStringInputField.text;
    }

    /// <summary>
    /// Closes without storing anything, resetting the index for the next note.
    /// </summary>
    public virtual void OnBatalNoteClicked(){
        addNoteWindow.SetActive(false);
        idProductNote = 0;
    }

    /// <summary>
    /// Follows the same path as the back key.
    /// </summary>
    public virtual void OnLanjutBelanjaClicked(){
        Back();
    }
	
	/// <summary>
	/// Saves the cart; the screen is left once the request succeeds.
	/// </summary>
	public virtual void  OnKeluarClicked (){
		StartCoroutine(SaveCart());
	}
	
	/// <summary>
	/// Rebuilds both the server item list and ListOfCart from the rows still shown, then posts the
	/// list to updateCartDetail. On success it keeps the shipping details from the reply and closes
	/// the overlay; on error it stays on this screen.
	/// </summary>
	public virtual IEnumerator SaveCart(){
		loadingIcon.SetActive(true);
		shadow.SetActive(true);
		
		String cartHolder = null;
		String saveCartString = string.Empty;
		int itemCount = 0;
		int itemIndex = 0;
		
		for (int i = 0; i < json["cart_details"]["detail_by_seller"].Count; i++){
			for (int j = 0; j < json["cart_details"]["detail_by_seller"][i]["products"].Count; j++, itemIndex++){
				// Same row test as checkout: the line-total text's grandparent is the product row.
				if (hargaItemText[itemIndex].transform.parent.parent.gameObject.active) {
					itemCount++;
					if (itemCount > 1) cartHolder += ",";
					cartHolder +=
					"{" +
						"\"" + "product_id" + "\"" + ":" + "\"" + json["cart_details"]["detail_by_seller"][i]["products"][j]["_id"].Value + "\"" + "," +
						"\"" + "shipping_id" + "\"" + ":" + "\"" + kurirString[i] + "\"" + "," +
						"\"" + "quantities" + "\"" + ":" + "\"" + jumlahBarangString[itemIndex] + "\"" + "," +
						"\"" + "feature" + "\"" + ":" +
						"{" +
							"\"" + "size" + "\"" + ":" + ((JSONNode) json["cart_details"]["detail_by_seller"][i]["products"][j]["feature"]["size"].Value).ToString() + "," +
							"\"" + "color" + "\"" + ":" + ((JSONNode) json["cart_details"]["detail_by_seller"][i]["products"][j]["feature"]["color"].Value).ToString() + "," +
							"\"" + "fragrance" + "\"" + ":" + ((JSONNode) json["cart_details"]["detail_by_seller"][i]["products"][j]["feature"]["fragrance"].Value).ToString() + "," +
							"\"" + "flavour" + "\"" + ":" + ((JSONNode) json["cart_details"]["detail_by_seller"][i]["products"][j]["feature"]["flavour"].Value).ToString() + "," +
							"\"" + "type" + "\"" + ":" + ((JSONNode) json["cart_details"]["detail_by_seller"][i]["products"][j]["feature"]["type"].Value).ToString() +
						"}" + "," +
						"\"" + "time" + "\"" + ":" + "\"" + DateTime.UtcNow.ToString("yyyy-MM-dd") + "T" + DateTime.UtcNow.ToString("HH:mm:ss") + ".000Z" + "\"" + "," +
						"\"" + "message" + "\"" + ":" + ((JSONNode) (catatanString[itemIndex] ?? string.Empty)).ToString() +
					"}";
					
					// This writes the same "&Cart;id;name;n_sizes;size;color;type" keys that
					// Product_Detail_Controller.AddToCart writes and GetDefaultInfo parses when the
					// screen opens, each with the row's quantity stored under it.
					saveCartString += 
					"&Cart" + ";" + 
					json["cart_details"]["detail_by_seller"][i]["products"][j]["_id"].Value + ";" +
					json["cart_details"]["detail_by_seller"][i]["products"][j]["name"].Value + ";" + 
					json["cart_details"]["detail_by_seller"][i]["products"][j]["n_sizes"].Value + ";" + 
					json["cart_details"]["detail_by_seller"][i]["products"][j]["feature"]["size"].Value + ";" + 
					json["cart_details"]["detail_by_seller"][i]["products"][j]["feature"]["color"].Value + ";" + 
					json["cart_details"]["detail_by_seller"][i]["products"][j]["feature"]["type"].Value;
					// Stores the quantity under this entry's key without its leading '&'. For
					// "&Cart;a;...&Cart;b;...", the key is "Cart;b;...".
					PlayerPrefs.SetInt(saveCartString.Substring(saveCartString.LastIndexOf("&Cart;") + 1), int.Parse(jumlahBarangString[itemIndex]));
				}
			}
		}
		
		print ("Array: " + cartHolder);
		string cartItemsJson = "[" + cartHolder + "]";
		Debug.Log("Cart yang mau disave: " + cartItemsJson);
		print("Cart playerprefs: " + saveCartString);
		
		// With no rows shown, the list key is removed instead of being saved as an empty string.
		if (cartItemsJson == "[]") {
			PlayerPrefs.DeleteKey("ListOfCart");
			print("Save keranjang kosong");
		} else PlayerPrefs.SetString("ListOfCart", saveCartString);
		
		WWWForm form = new WWWForm (); // update cart detailnya
		form.AddField("cart_items", cartItemsJson);
		form.AddField("transaction_id", PlayerPrefs.GetString("Transaction ID"));
		form.AddField("region_id", regionString);
		form.AddField("user_email", PlayerPrefs.GetString("Email"));
		
		Hashtable headers = form.headers;
		byte[] rawData = form.data;
		headers ["Cookie"] = PlayerPrefs.GetString("Cookie");
		headers ["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" +  PlayerPrefs.GetString("Password")));
		
		WWW keranjang = new WWW (SylelinPath.server + "/transaction/updateCartDetail",rawData,headers);
		
		yield return keranjang;
		print("Keranjang: " + keranjang.text);
		
		if (!string.IsNullOrEmpty(keranjang.error)){
			print (keranjang.error);
			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			StartCoroutine(BasicFunctions.ShowToastScale1("Ada masalah dengan koneksi Kamu. :)"));
		} else {
			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			print (keranjang.text);
			JSONNode jsonSaveCart = JSON.Parse(keranjang.text);
			phoneNumber = jsonSaveCart["shipping_phone"].Value;
			postalCode = jsonSaveCart["shipping_postal_code"].Value;
			address = jsonSaveCart["shipping_address"].Value;
			saldoKleoCoin = jsonSaveCart["kleocoin_balance"].AsInt;
			// Keeps the item list just sent; it stays null when no rows were left.
			cartContent = cartHolder;
			allController.BackOverlay();
		}
	}
	
	/// <summary>
	/// Hides the warning and stays on the cart.
	/// </summary>
	public virtual void  OnBatalClicked (){
		warning.SetActive(false);
	}
	
	/// <summary>
	/// Shows message on the toast, sized to 44 plus a third of the text's preferred height, so a
	/// preferred height of 60 gives 64. The colour fades in over 0.5 s, holds for 2 s, then fades
	/// out.
	/// </summary>
	public virtual IEnumerator ShowToast (string message){
		((Text) toast.transform.Find("Toast_Text").gameObject.GetComponent(typeof(Text))).text = message;
		print("Layout vertikal toast: " + ((Text) toast.transform.Find("Toast_Text").gameObject.GetComponent(typeof(Text))).preferredHeight / 3);
		(toast.GetComponent(typeof(RectTransform)) as RectTransform).sizeDelta = new Vector2(toast.GetComponent<RectTransform>().sizeDelta.x, 44 + ((Text) toast.transform.Find("Toast_Text").gameObject.GetComponent(typeof(Text))).preferredHeight / 3);
		HOTween.To((toast.GetComponent(typeof(Image)) as Image), 0.5f, "color", new Color(0.4745f, 0.7725f, 0.6588f, 1f), false, EaseType.EaseOutBack, 0f);
		yield return new WaitForSeconds(2);
		// The text is cleared at once, while the fade-out is still running.
		HOTween.To((toast.GetComponent(typeof(Image)) as Image), 0.5f, "color", new Color(0.4745f, 0.7725f, 0.6588f, 0), false, EaseType.EaseOutBack, 0f);
		((Text) toast.transform.Find("Toast_Text").gameObject.GetComponent(typeof(Text))).text = string.Empty;
	}
}
