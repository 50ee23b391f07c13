/*
 * Builds and sends the add-product or edit-product request, fills the category dropdown and tracks
 * which social networks to share to afterwards. UploadBarang runs only when VerifyField passes: it
 * packs the text fields, the variant rows and up to five taken images into one multipart form,
 * adds a cookie and Basic credentials read from PlayerPrefs, and posts to the add or edit endpoint
 * depending on allController.isEdit. On success it shares to each network whose flag the share
 * toggle handlers set, then loads the "Produk Saya" scene. SetCategoryList clones template rows
 * named "name_id", which OnCategoryDropdownContentClicked splits back into the chosen name and ID.
 * FromMultipleToSingleVariety shifts the layout back up by the space the variant rows took.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SimpleJSON;
using System;
using UnityEngine.UI;
using System.Globalization;
using System.Text;

public partial class Add_Product_Camera_Controller : MonoBehaviour {
	
	
	/**
	* METHODS
	*/


	// UPLOAD BARANG
	public IEnumerator UploadBarang() {
		/*
		* -----------
		* Upload part
		* -----------
		* 
		* Uploading product using sylelin server (WWWForm).
		*/
		
		if(VerifyField()) {
			// Call loading icon while uploading.
			loadingIcon.SetActive(true);
			// The loading icon and shadow stay on for the whole request; both the error and
			// success branches turn them off again.
			shadow.SetActive(true);
			
			// New form is created.
			WWWForm form = new WWWForm();
			
			// Inserts variables needed by add_product.
			form.AddField("category", categoryID);
			// categoryID and categoryText are set by SetCategoryList in edit mode or by a dropdown
			// click.
			form.AddField("name", productNameText);
			form.AddField("condition", conditionText);
			form.AddField("price", priceText);
			form.AddField("weight", beratText);
			form.AddField("description", descriptionText);
			
			// Any value other than exactly "Ya" counts as no pre-order, and the "po" duration
			// field is sent only in the "Ya" case.
			if(preOrderText != "Ya") {
				print("Gak pake PO");
				form.AddField("is_po", "false");
			}
			else {
				print("Pake PO");
				form.AddField("is_po", "true");
				form.AddField("po", lamaBarangText);
			}
			
			// Same rule as pre-order: "return_policy" is sent only when the text is exactly "Ya".
			if(returnPolicyText != "Ya") {
				print("Gak pake Return Policy");
				form.AddField("is_returnable", "false");
			}
			else {
				print("Pake Return Policy");
				form.AddField("is_returnable", "true");
				form.AddField("return_policy", requirementText);
			}
			
			// GameObject.Find only returns active objects, so single-variety mode is chosen by
			// whether an active object named "Single" exists, and it always reports zero sizes.
			if(GameObject.Find("Single")) {
				form.AddField("quantity-1", stockTextSingle);
				form.AddField("n_sizes", "0");
			}
			
			else {
				// n counts the rows actually sent, and every key uses n + 1, so suffixes stay
				// contiguous when rows are skipped: with stock only in rows 0 and 2, they go out
				// as quantity-1 and quantity-2 with n_sizes 2.
				int n = 0;
				// The loop reads indices 0 to 9 of every variant array, so each must hold at least
				// ten entries.
				for(int i = 0; i < 10; i++) {
					// A row without stock is no variant: its size, type and colour are not sent either.
					bool hasStock = stockTextMultiple[i].Trim() != string.Empty && stokTextMultiple[i].enabled;
					// Size is also skipped when its own field is disabled, even if the row has
					// stock.
					if(hasStock && sizeTextMultiple[i].Trim() != string.Empty) {
						if(ukuranTextMultiple[i].enabled) {
							print("size-" + (n + 1) + " " + sizeTextMultiple[i]);
							form.AddField("size-" + (n + 1), sizeTextMultiple[i]);
						}
					}
					if(hasStock && typeTextMultiple[i].Trim() != string.Empty) {
						if(tipeTextMultiple[i].enabled) {
							print("flavour-model-" + (n + 1) + " " + typeTextMultiple[i]);
							form.AddField("flavour-model-" + (n + 1), typeTextMultiple[i]);
						}
						
					}
					if(hasStock && colorTextMultiple[i].Trim() != string.Empty) {
						if(warnaTextMultiple[i].enabled) {
							print("color-" + (n + 1) + " " + colorTextMultiple[i]);
							form.AddField("color-" + (n + 1), colorTextMultiple[i]);
						}

					}
					// Quantity is added and n incremented last, so size, type and colour of the
					// same row are sent with the same suffix as its quantity.
					if(stockTextMultiple[i].Trim() != string.Empty) {
						if(stokTextMultiple[i].enabled) {
							print("quantity-" + (n + 1) + " " + stockTextMultiple[i]);
							form.AddField("quantity-" + (n + 1), stockTextMultiple[i]);
							n++;
						}

					}
					// n_sizes is added once, on the final pass, after all ten rows have been
					// counted.
					if(i == 9) {
						form.AddField("n_sizes", "" + n);
					}
				}
			}
			
			form.AddField("is_from_socmed", "false");
			
			// Adds option to edit a product.
			if(allController.isEdit) {
				// In edit mode the product ID identifies the record, and the endpoint chosen below
				// also switches to edit_product.
				form.AddField("product_id", allController.productID);
			}
			
			// Adds taken image to be sent.
			if(takenImage[0]) {
				// Each slot is tested with Unity's object truth check, so empty slots are skipped
				// without renumbering: slots 0 and 2 alone send image1 and image3.
				byte[] image1 = takenImage[0].texture.EncodeToJPG();
				form.AddBinaryData("image1", image1, "image1.jpg", "image/jpeg");
			}
			
			if(takenImage[1]) {
				byte[] image2 = takenImage[1].texture.EncodeToJPG();
				form.AddBinaryData("image2", image2, "image2.jpg", "image/jpeg");
			}
			
			if(takenImage[2]) {
				byte[] image3 = takenImage[2].texture.EncodeToJPG();
				form.AddBinaryData("image3", image3, "image3.jpg", "image/jpeg");
			}
			
			if(takenImage[3]) {
				byte[] image4 = takenImage[3].texture.EncodeToJPG();
				form.AddBinaryData("image4", image4, "image4.jpg", "image/jpeg");
			}
			
			if(takenImage[4]) {
				byte[] image5 = takenImage[4].texture.EncodeToJPG();
				form.AddBinaryData("image5", image5, "image5.jpg", "image/jpeg");
			}
			
			// Sends new form with several fields added and taken image.
			Hashtable header = form.headers;
			// The form's headers are taken out and extended here, then passed to the WWW
			// constructor together with the body.
			byte[] rawData = form.data;
			
			// Authorization is based on email and password login.
			
			header["Cookie"] = PlayerPrefs.GetString("Cookie");
			// Basic auth is the Base64 of ASCII "email:password"; ASCII encoding turns any
			// non-ASCII character into '?', so such credentials are sent altered.
			header["Authorization"] = "Basic " + Convert.ToBase64String(
				Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email")
					+ ":" + PlayerPrefs.GetString("Password")));
			
			// Passes forms and data to post.
			WWW add_product_post;
			
			// The same form goes to edit_product or add_product depending on the edit flag.
			if(allController.isEdit) {
				add_product_post = new WWW(SylelinPath.server 
					+ "/seller/edit_product", rawData, header);
			}
			else {
				add_product_post = new WWW(SylelinPath.server 
					+ "/seller/add_product", rawData, header);
			}
			
			// Waits until post is completed.
			yield return add_product_post;
			
			// Notify any errors that happened while waiting for a response.
			if (!string.IsNullOrEmpty(add_product_post.error)) {
				// On error the error text, any response headers and the body are logged, and no
				// share or scene change happens.
				Debug.Log(add_product_post.error);
				
				// Prints response header when there is error.
				if(add_product_post.responseHeaders.Count > 0) {
					foreach(KeyValuePair<string, string> entry in add_product_post.responseHeaders) {
						Debug.Log(entry.Key + "=" + entry.Value);
					}
				}
				
				Debug.Log(add_product_post.text);
				
				// Close loading icon after error.
				loadingIcon.SetActive(false);
				shadow.SetActive(false);

				// Show error toast.
				StartCoroutine(BasicFunctions.ShowErrorToast(add_product_post.error));
			} 
			
			else {
				// Close loading icon after success.
				loadingIcon.SetActive(false);
				// On success the response is logged but not parsed; success is decided only by the
				// empty error string.
				shadow.SetActive(false);

				// Prints response header when there is no error.
				if(add_product_post.responseHeaders.Count > 0) {
					foreach(KeyValuePair<string, string> entry in add_product_post.responseHeaders) {
						Debug.Log(entry.Key + "=" + entry.Value);
					}
				}

				Debug.Log(add_product_post.text);

				// Share to facebook first.
				if (isShareFacebook) {
					// Slots 1 to 4 are optional and passed as null when empty, while the first
					// image's texture is read directly.
					Texture2D secondImage = (takenImage[1] ? takenImage[1].texture : null);
					Texture2D thirdImage = (takenImage[2] ? takenImage[2].texture : null);
					Texture2D fourthImage = (takenImage[3] ? takenImage[3].texture : null);
					Texture2D fifthImage = (takenImage[4] ? takenImage[4].texture : null);
					// The price text is parsed as an integer and formatted as currency in the
					// id-ID culture, so priceText must hold plain digits here and in the Twitter
					// and Instagram captions.
					allController.ShareToFacebook(takenImage[0].texture, secondImage, thirdImage, fourthImage, fifthImage,
						int.Parse(priceText).ToString("C", CultureInfo.CreateSpecificCulture("id-ID")) + " "
						+ descriptionText + " #sylelin", categoryText);
				}
				// Share to twitter second.
				if(isShareTwitter)
					allController.ShareToTwitter(takenImage[0].texture, productNameText + " "
						+ PlayerPrefs.GetString("Shop Name") + " "
						+ int.Parse(priceText).ToString("C", CultureInfo.CreateSpecificCulture("id-ID")) + " #sylelin");
				
				// Share to instagram last.
				if(isShareInstagram)
					allController.ShareToInstagram(takenImage[0].texture, productNameText + " "
						+ PlayerPrefs.GetString("Shop Name") + " "
						+ int.Parse(priceText).ToString("C", CultureInfo.CreateSpecificCulture("id-ID")) + " #sylelin");

				// Redirect to "Produk-Saya" scene.
				Application.LoadLevel("Produk Saya");
			}
		}
	}

	// SetCategoryList METHOD
	public void SetCategoryList() {
		// The top-level categories are read from the children of the first entry in "data".
		JSONNode json = JSON.Parse(categoryJSONString);
		
		// Two hidden template rows are looked up by their path in the scroll view: a bold one for
		// the first two levels and a non-bold one for the third.
		categoryListText = categoryDropdownContent.transform
			.Find("Kategori_ScrollView_Base")
			.transform.Find("Kategori_ScrollView")
			.transform.Find("Kategori_ScrollView_Content")
			.transform.Find("Dummy").gameObject;
		categoryListNonBoldText = categoryDropdownContent.transform
			.Find("Kategori_ScrollView_Base")
			.transform.Find("Kategori_ScrollView")
			.transform.Find("Kategori_ScrollView_Content")
			.transform.Find("Dummy_NonBold").gameObject;

		// index counts rows across all three levels, and each new row is placed 0.7 units below
		// the template for every row already placed, so the list reads top to bottom in tree
		// order.
		int index = 0;
		
		for(int i = 0; i < json["data"][0]["children"].Count; i++) {
			GameObject insText = (GameObject) Instantiate(categoryListText,
				new Vector3(categoryListText.transform.position.x,
					categoryListText.transform.position.y - 0.7f * index,
					categoryListText.transform.position.z),
				Quaternion.identity);
			// The object name encodes "name_id"; the click handler splits it on '_' to recover the
			// name and ID.
			insText.name = (string) json["data"][0]["children"][i]["name"] + "_" + (string) json["data"][0]["children"][i]["_id"];
			// Clones are parented beside the template, so they scroll with the content object.
			insText.transform.parent = categoryListText.transform.parent.gameObject.transform;
			insText.transform.localScale = new Vector3(1, 1, 1);
			insText.GetComponent<Text>().text = "" + (string) json["data"][0]["children"][i]["name"];

			// In edit mode a category matching the product's stored category_id is preselected,
			// and this check is repeated at every level.
			if (allController.isEdit
				&& jsonDetailInfo["data"]["category_id"].Value == json["data"][0]["children"][i]["_id"].Value) {
				categoryChosenText.text = json["data"][0]["children"][i]["name"].Value;
				categoryID = json["data"][0]["children"][i]["_id"].Value;
				categoryText = json["data"][0]["children"][i]["name"].Value;
			}
			
			index++;

			for(int j = 0; j < json["data"][0]["children"][i]["children"].Count; j++) {
				insText = (GameObject) Instantiate(categoryListText,
					new Vector3(categoryListText.transform.position.x,
						categoryListText.transform.position.y - 0.7f * index,
						categoryListText.transform.position.z),
					Quaternion.identity);
				insText.name = (string) json["data"][0]["children"][i]["children"][j]["name"] + "_" + (string) json["data"][0]["children"][i]["children"][j]["_id"];
				insText.transform.parent = categoryListText.transform.parent.gameObject.transform;
				insText.transform.localScale = new Vector3(1, 1, 1);
				// Second-level rows are marked with ">> " and third-level rows are indented with
				// spaces, which shows the depth in a flat list.
				insText.GetComponent<Text>().text = ">> " + (string) json["data"][0]["children"][i]["children"][j]["name"];

				if (allController.isEdit
					&& jsonDetailInfo["data"]["category_id"].Value == json["data"][0]["children"][i]["children"][j]["_id"].Value) {
					categoryChosenText.text = json["data"][0]["children"][i]["children"][j]["name"].Value;
					categoryID = json["data"][0]["children"][i]["children"][j]["_id"].Value;
					categoryText = json["data"][0]["children"][i]["children"][j]["name"].Value;
				}
				
				index++;
				
				for(int k = 0; k < json["data"][0]["children"][i]["children"][j]["children"].Count; k++) {
					insText = (GameObject) Instantiate(categoryListNonBoldText,
						new Vector3(categoryListNonBoldText.transform.position.x,
							categoryListNonBoldText.transform.position.y - 0.7f * index,
							categoryListNonBoldText.transform.position.z),
						Quaternion.identity);
					insText.name = (string) json["data"][0]["children"][i]["children"][j]["children"][k]["name"] + "_" + (string) json["data"][0]["children"][i]["children"][j]["children"][k]["_id"];
					insText.transform.parent = categoryListNonBoldText.transform.parent.gameObject.transform;
					insText.transform.localScale = new Vector3(1, 1, 1);
					insText.GetComponent<Text>().text = "     " + (string) json["data"][0]["children"][i]["children"][j]["children"][k]["name"];

					if (allController.isEdit
						&& jsonDetailInfo["data"]["category_id"].Value == json["data"][0]["children"][i]["children"][j]["children"][k]["_id"].Value) {
						categoryChosenText.text = json["data"][0]["children"][i]["children"][j]["children"][k]["name"].Value;
						categoryID = json["data"][0]["children"][i]["children"][j]["children"][k]["_id"].Value;
						categoryText = json["data"][0]["children"][i]["children"][j]["children"][k]["name"].Value;
					}
					
					index++;
				}
			}
		}

		// The templates are hidden only after all clones are made, so that only the clones show.
		categoryListText.SetActive(false);
		categoryListNonBoldText.SetActive(false);
		
		// Height grows 70 per row, scaled by 0.5625 divided by the screen's width/height ratio;
		// with a ratio of 0.5625 and 10 rows it is 59 + 700 = 759.
		categoryListText.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta =
			new Vector2(636, 59 + index * 70 * (0.5625f / ((Screen.width * 1f) / (Screen.height *1f))));
	}

	public void OnCategoryDropdownClicked() {
		// The flag and the panel's active state are flipped together, so calling this twice
		// restores the original state.
		if(!isCategoryScrollOpened) {
			isCategoryScrollOpened = true;
			categoryDropdownContent.SetActive(true);
		}

		else {
			isCategoryScrollOpened = false;
			categoryDropdownContent.SetActive(false);
		}
	}

	public void OnCategoryDropdownContentClicked(GameObject @object) {
		string[] splitObject = @object.name.Split('_');
		// For a row named "Shoes_42" the label and categoryText become "Shoes" and categoryID
		// becomes "42".
		categoryChosenText.text = categoryText = splitObject[0];
		categoryID = splitObject[1];
		// Called while the dropdown is open, this toggle closes it.
		OnCategoryDropdownClicked();
	}

	// OnFacebookShareClicked
	public void OnFacebookShareClicked(GameObject @object) {
		// The toggle state is read from which icon is active, and the flag and both icons are
		// switched in one step.
		if(@object.transform.Find("Toggled_Icon").gameObject.active == true) {
			isShareFacebook = false;
			@object.transform.Find("Toggled_Icon").gameObject.SetActive(false);
			@object.transform.Find("Untoggled_Icon").gameObject.SetActive(true);
		}
		else {
			isShareFacebook = true;
			@object.transform.Find("Toggled_Icon").gameObject.SetActive(true);
			@object.transform.Find("Untoggled_Icon").gameObject.SetActive(false);

			// Facebook login starts only when switching sharing on while the stored token or user
			// ID is empty or the literal "null".
			if(PlayerPrefs.GetString("FB Access Token") == string.Empty || PlayerPrefs.GetString("FB User ID") == string.Empty ||
				PlayerPrefs.GetString("FB User ID") == "null" || PlayerPrefs.GetString("FB Access Token") == "null") {
				loadingIcon.SetActive(true);
				print("Login facebook!");
				this.gameObject.GetComponent<Socmed_Authentication_Controller>().
				authenticateFacebook();
			}
		}

		
	}

	// OnTwitterShareClicked
	public void OnTwitterShareClicked(GameObject @object) {
		if(@object.transform.Find("Toggled_Icon").gameObject.active == true) {

			isShareTwitter = false;
			@object.transform.Find("Toggled_Icon").gameObject.SetActive(false);
			@object.transform.Find("Untoggled_Icon").gameObject.SetActive(true);
		}
		else {
			
			isShareTwitter = true;
			@object.transform.Find("Toggled_Icon").gameObject.SetActive(true);
			@object.transform.Find("Untoggled_Icon").gameObject.SetActive(false);

			// Twitter needs an ID, a token and a token secret, and any one that is empty or "null"
			// starts authentication.
			if(PlayerPrefs.GetString("Twitter ID") == string.Empty ||
				PlayerPrefs.GetString("Twitter Access Token") == string.Empty ||
				PlayerPrefs.GetString("Twitter Access Token Secret") == string.Empty ||
				PlayerPrefs.GetString("Twitter ID") == "null" ||
				PlayerPrefs.GetString("Twitter Access Token") == "null" ||
				PlayerPrefs.GetString("Twitter Access Token Secret") == "null") {
				shadow.SetActive(true);
				loadingIcon.SetActive(true);
				print("Mulai request token dari add!");
				this.gameObject.GetComponent<Socmed_Authentication_Controller>().
				authenticateTwitter();
			}
		}
	}

	// OnInstagramShareClicked
	public void OnInstagramShareClicked(GameObject @object) {
		if(@object.transform.Find("Toggled_Icon").gameObject.active == true) {
			
			isShareInstagram = false;
			@object.transform.Find("Toggled_Icon").gameObject.SetActive(false);
			@object.transform.Find("Untoggled_Icon").gameObject.SetActive(true);
		}
		else {
			
			isShareInstagram = true;
			@object.transform.Find("Toggled_Icon").gameObject.SetActive(true);
			@object.transform.Find("Untoggled_Icon").gameObject.SetActive(false);

			// Instagram needs an ID and an access token stored; if either is missing,
			// authentication starts.
			if(PlayerPrefs.GetString("Instagram ID") == string.Empty ||
				PlayerPrefs.GetString("Instagram ID") == "null" ||
				PlayerPrefs.GetString("Instagram Access Token") == string.Empty ||
				PlayerPrefs.GetString("Instagram Access Token") == "null") {
				shadow.SetActive(true);
				loadingIcon.SetActive(true);
				print("Ayo login instagram!");
				this.gameObject.GetComponent<Socmed_Authentication_Controller>().
				authenticateInstagram();
			}
		}
	}

	// Dari multiple jadi single.
	public void  FromMultipleToSingleVariety() {
		// Return_Policy moves up by 140 plus 86 per extra variant row; with amountMultipleVariety
		// of 3 that is 140 + 172 = 312.
		GameObject.Find("Return_Policy").GetComponent<RectTransform>().anchoredPosition = new Vector2(
			GameObject.Find("Return_Policy").GetComponent<RectTransform>().anchoredPosition.x,
			(GameObject.Find("Return_Policy").GetComponent<RectTransform>().anchoredPosition.y + 
			 		(140 + (86 * (amountMultipleVariety - 1)))
			 )
		);
		// If no active Share object exists, Find returns null, the GetComponent call throws, and
		// the empty catch skips this move.
		try {
			GameObject.Find("Share").GetComponent<RectTransform>().anchoredPosition = new Vector2(
				GameObject.Find("Share").GetComponent<RectTransform>().anchoredPosition.x,
				(GameObject.Find("Share").GetComponent<RectTransform>().anchoredPosition.y + 
				 (140 + (86 * (amountMultipleVariety - 1)))
				 )
				);
		}
		catch (Exception) {
		}
		
		// The add-variation button moves only by the 86-per-row part, without the 140 offset.
		GameObject.Find("Tambah_Variasi_Button").GetComponent<RectTransform>().anchoredPosition = new Vector2(
			GameObject.Find("Tambah_Variasi_Button").GetComponent<RectTransform>().anchoredPosition.x,
			GameObject.Find("Tambah_Variasi_Button").GetComponent<RectTransform>().anchoredPosition.y +
			(86 * (amountMultipleVariety - 1))
			);
		
		// The Share object's parent shrinks by the same 86 per extra row, and this is skipped
		// silently when Share cannot be found.
		try {
			GameObject.Find("Share").transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(
				GameObject.Find("Share").transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta.x,
				GameObject.Find("Share").transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta.y -
				(86 * (amountMultipleVariety - 1))
				);
		}
		catch (Exception) {
		}
		
		// The panels are swapped only after every position change, which all use the current
		// amountMultipleVariety.
		singleVariety.SetActive(true);
		multipleVariety.SetActive(false);
	}
	
}
