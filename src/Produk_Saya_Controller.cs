/*
 * Shows the signed-in seller's product list in a scrolling Unity UI panel and lets the seller
 * delete, activate, deactivate, edit or open each product. Start first confirms the account email
 * is verified, either from a stored flag or by asking the server, and only then runs
 * populateProduk. populateProduk clones a hidden template row per product and then starts one
 * thumbnail download per row. Every request carries the stored cookie and a Basic header built
 * from the stored email and password. Rows are named by product id and later found by that name,
 * so the row names and the parsed list in productJson must stay in step.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Holoville.HOTween;

[System.Serializable]
public class Produk_Saya_Controller : MonoBehaviour
{
	/// <summary>
	/// Template row cloned once per product; it is hidden once the list is built, when the list is
	/// empty, or when the email is unverified.
	/// </summary>
	public GameObject productItem;
	public GameObject content;
	public GameObject verifikasiAkunWindow;
	public GameObject toast;
	public GameObject EmailText;
	public GameObject loadingImage;
	public GameObject addProductButton;
	public GoogleAnalyticsV3 googleAnalytics;
	private All_Controller allController;
	/// <summary>
	/// Product list last parsed by populateProduk; deleteProduct reads it to find the rows below a
	/// deleted one.
	/// </summary>
	private SimpleJSON.JSONNode productJson = default(SimpleJSON.JSONNode);
	/// <summary>
	/// Registers this screen on the shared controller and clears two of its keys before anything
	/// else. A stored "Email Verified" value of exactly "true" skips the server check; any other
	/// value, including a missing key, sends the check request first.
	/// </summary>
	public virtual IEnumerator Start()
	{
		allController = (All_Controller)GameObject.Find("All_Controller").GetComponent(typeof(All_Controller));
		allController.productScreen = GameObject.Find("Produk Saya");
		allController.Clear("added_products");
		allController.Clear("product_thumbnail");
		googleAnalytics.LogScreen("Dashboard - My Product");
		if (PlayerPrefs.GetString("Email Verified") == "true")
		{
			StartCoroutine_Auto(populateProduk());
		}
		else
		{
			WWWForm email_verification_form = new WWWForm();
			Hashtable email_verification_headers = email_verification_form.headers;
			email_verification_headers["Cookie"] = PlayerPrefs.GetString("Cookie");
			email_verification_headers["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));
			// A null body makes WWW send a GET with these headers.
			WWW email_verification_get = new WWW(SylelinPath.server + "/user/check_user_email_verification", (byte[])null, email_verification_headers);
			yield return email_verification_get;
			// On a network or HTTP error the spinner is hidden, an error toast is shown and the
			// product list is never requested.
			if (!string.IsNullOrEmpty(email_verification_get.error))
			{
				print("gagal dengan error: " + email_verification_get.error);
				loadingImage.SetActive(false);
				StartCoroutine_Auto(BasicFunctions.ShowErrorToast(email_verification_get.error));
				yield break;
			}
			SimpleJSON.JSONNode email_verification_json = SimpleJSON.JSON.Parse(email_verification_get.text);
			print("email_verification_get " + (string)email_verification_json["data"]);
			// Only a true is_verified loads the list; false or a missing field shows the
			// verification window with the stored email instead.
			if (email_verification_json["data"]["is_verified"].AsBool == true)
			{
				StartCoroutine_Auto(populateProduk());
			}
			else
			{
				loadingImage.SetActive(false);
				((Text)EmailText.GetComponent(typeof(Text))).text = PlayerPrefs.GetString("Email");
				productItem.SetActive(false);
				verifikasiAkunWindow.SetActive(true);
			}
		}
	}
	/// <summary>
	/// Fetches the seller's products, builds one row per entry under the template's parent, and
	/// stores the parsed response in productJson for deleteProduct.
	/// </summary>
	public virtual IEnumerator populateProduk()
	{
		print("Get Daftar Produk Saya");
		WWWForm form = new WWWForm();
		Hashtable headers = form.headers;
		headers["Cookie"] = PlayerPrefs.GetString("Cookie");
		headers["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));
		WWW product_get = new WWW(SylelinPath.server + "/seller/product/list", (byte[])null, headers);
		yield return product_get;
		if (!string.IsNullOrEmpty(product_get.error))
		{
			print("gagal dengan error: " + product_get.error);
			loadingImage.SetActive(false);
			StartCoroutine_Auto(BasicFunctions.ShowErrorToast(product_get.error));
		}
		else
		{
			loadingImage.SetActive(false);
			print(product_get.text);
			productJson = SimpleJSON.JSON.Parse(product_get.text);
			// An empty data array shows the warning text instead of any rows.
			if (productJson["data"].Count > 0)
			{
				for (int i = 0; i < productJson["data"].Count; i++)
				{
					GameObject newProductItem = (GameObject)Instantiate(productItem, new Vector3(productItem.transform.position.x, productItem.transform.position.y, productItem.transform.position.z), Quaternion.identity);
					// The row is named by product id so that getImage, deleteProduct and the
					// button handlers can find or identify it.
					newProductItem.name = productJson["data"][i]["_id"];
					newProductItem.transform.parent = productItem.transform.parent.gameObject.transform;
					newProductItem.transform.localScale = productItem.transform.localScale;
					((Text)newProductItem.transform.GetChild(0).transform.GetChild(0).transform.Find("Produk_Item_Text_Name").GetComponent(typeof(Text))).text = productJson["data"][i]["name"];
					((Text)newProductItem.transform.GetChild(0).transform.GetChild(0).transform.Find("Produk_Item_Text_Price").GetComponent(typeof(Text))).text = "Rp " + (string)productJson["data"][i]["sell_price"];
					// Rows are spaced 200 units downward from the template; with the template at y
					// -100, row 0 sits at -100 and row 3 at -700.
					float anchoredPositionY = ((RectTransform)productItem.GetComponent(typeof(RectTransform))).anchoredPosition.y - 200 * i;
					Vector2 newProductItemAnchoredPosition = ((RectTransform)newProductItem.GetComponent(typeof(RectTransform))).anchoredPosition;
					newProductItemAnchoredPosition.y = anchoredPositionY;
					((RectTransform)newProductItem.GetComponent(typeof(RectTransform))).anchoredPosition = newProductItemAnchoredPosition;
					newProductItem.SetActive(true);
					// Only one of the two buttons stays visible: active products keep Deactivate,
					// inactive ones keep Activate, and onProductClick relies on this.
					if (productJson["data"][i]["is_active"].AsBool)
					{
						newProductItem.transform.GetChild(0).transform.GetChild(0).transform.Find("Activate_Button").gameObject.SetActive(false);
					}
					else
					{
						newProductItem.transform.GetChild(0).transform.GetChild(0).transform.Find("Deactivate_Button").gameObject.SetActive(false);
					}
					// On the last row the content height is set to that row's depth plus 100, so a
					// last row at y -700 gives 800; the width is fixed at 720.
					if (i == productJson["data"].Count - 1)
					{
						productItem.SetActive(false);
						((RectTransform)content.transform.GetComponent(typeof(RectTransform))).sizeDelta = new Vector2(720, -((RectTransform)newProductItem.GetComponent(typeof(RectTransform))).anchoredPosition.y + 100);
					}
				}
				// Thumbnails are requested only after every row exists and is active, because
				// getImage finds its row with GameObject.Find, which returns only active objects.
				for (int j = 0; j < productJson["data"].Count; j++)
				{
					StartCoroutine_Auto(getImage(j, productJson));
				}
				addProductButton.SetActive(true);
			}
			else
			{
				productItem.SetActive(false);
				loadingImage.transform.parent.transform.Find("Warning_Text").gameObject.SetActive(true);
			}
		}
	}
	/// <summary>
	/// Downloads the first display_picts entry of product i, copies it into an RGBA32 texture and
	/// sets it as the sprite of that row's Produk_Item_Image. On a download error nothing changes
	/// and the row keeps the template's image.
	/// </summary>
	public virtual IEnumerator getImage(int i, SimpleJSON.JSONNode productJson)
	{
		print(SylelinPath.image + "/products/" + (string)productJson["data"][i]["_id"] + "/thumbnails/" + (string)productJson["data"][i]["display_picts"][0]);
		WWW thumb = new WWW(SylelinPath.image + "/products/" + (string)productJson["data"][i]["_id"] + "/thumbnails/" + (string)productJson["data"][i]["display_picts"][0]);
		yield return thumb;
		print(thumb);
		if (string.IsNullOrEmpty(thumb.error))
		{
			Texture2D tex = thumb.texture;
			// The image is loaded into a texture owned here so the download can be disposed right
			// after.
			Texture2D thumbnailTexture = new Texture2D(tex.width, tex.height, TextureFormat.RGBA32, false);
			thumb.LoadImageIntoTexture(thumbnailTexture);
			thumb.Dispose();
			thumb = null;
			// The sprite covers the whole texture with its pivot at the centre.
			Sprite fullThumbnail = Sprite.Create(thumbnailTexture, new Rect(0, 0, thumbnailTexture.width, thumbnailTexture.height), new Vector2(0.5f, 0.5f));
			Image thumbImage = (Image)GameObject.Find(productJson["data"][i]["_id"]).transform.GetChild(0).transform.Find("Produk_Item_Image").GetComponent(typeof(Image));
			thumbImage.sprite = fullThumbnail;
		}
	}
	/// <summary>
	/// Polled every frame; backspace or escape leaves the screen through the shared controller.
	/// </summary>
	public virtual void Update()
	{
		if (Input.GetKeyDown("backspace") || Input.GetKeyDown("escape"))
		{
			Back();
		}
	}
	public virtual void Back()
	{
		allController.Back();
	}
	/// <summary>
	/// Posts the row's name as product_id. On error only a toast is shown and no row moves or
	/// hides.
	/// </summary>
	public virtual IEnumerator deleteProduct(GameObject productItem)
	{
		WWWForm form = new WWWForm();
		form.AddField("product_id", productItem.name);
		Hashtable headers = form.headers;
		byte[] rawData = form.data;
		headers["Cookie"] = PlayerPrefs.GetString("Cookie");
		headers["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));
		WWW product_delete = new WWW(SylelinPath.server + "/seller/product/delete", rawData, headers);
		yield return product_delete;
		if (!string.IsNullOrEmpty(product_delete.error))
		{
			StartCoroutine_Auto(BasicFunctions.ShowErrorToast(product_delete.error));
			yield break;
		}
		// The sibling index minus one is taken as the product's position in productJson, counting
		// the template as the first sibling. From there each row still found by name is raised 200
		// units to close the gap; rows hidden by earlier deletes are not found and are skipped.
		int index = productItem.transform.GetSiblingIndex();
		print(productJson["data"][index - 2]);
		for (int i = index - 1; i < productJson["data"].Count; i++)
		{
			if (GameObject.Find(productJson["data"][i]["_id"]))
			{
				GameObject currentProduct = GameObject.Find(productJson["data"][i]["_id"]);
				float anchoredPositionY = ((RectTransform)currentProduct.GetComponent(typeof(RectTransform))).anchoredPosition.y + 200;
				Vector2 currentProductAnchoredPosition = ((RectTransform)currentProduct.GetComponent(typeof(RectTransform))).anchoredPosition;
				currentProductAnchoredPosition.y = anchoredPositionY;
				((RectTransform)currentProduct.GetComponent(typeof(RectTransform))).anchoredPosition = currentProductAnchoredPosition;
			}
		}
		// The row is hidden, not destroyed, and productJson is left unchanged, so the indexes
		// above still line up with earlier deletes.
		productItem.SetActive(false);
	}
	/// <summary>
	/// Swaps the buttons before the request so the row responds at once, shows the spinner only
	/// while waiting, and swaps them back with an error toast if the request fails.
	/// </summary>
	public virtual IEnumerator activateProduct(GameObject productItem)
	{
		productItem.transform.GetChild(0).transform.GetChild(0).transform.Find("Activate_Button").gameObject.SetActive(false);
		productItem.transform.GetChild(0).transform.GetChild(0).transform.Find("Deactivate_Button").gameObject.SetActive(true);
		WWWForm form = new WWWForm();
		form.AddField("product_id", productItem.name);
		Hashtable headers = form.headers;
		byte[] rawData = form.data;
		headers["Cookie"] = PlayerPrefs.GetString("Cookie");
		headers["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));
		WWW product = new WWW(SylelinPath.server + "/seller/product/activate", rawData, headers);
		loadingImage.SetActive(true);
		yield return product;
		loadingImage.SetActive(false);
		if (!string.IsNullOrEmpty(product.error))
		{
			productItem.transform.GetChild(0).transform.GetChild(0).transform.Find("Activate_Button").gameObject.SetActive(true);
			productItem.transform.GetChild(0).transform.GetChild(0).transform.Find("Deactivate_Button").gameObject.SetActive(false);
			StartCoroutine_Auto(BasicFunctions.ShowErrorToast(product.error));
		}
	}
	/// <summary>
	/// Mirror of activateProduct: shows Activate first and restores Deactivate if the request
	/// fails.
	/// </summary>
	public virtual IEnumerator deactivateProduct(GameObject productItem)
	{
		productItem.transform.GetChild(0).transform.GetChild(0).transform.Find("Activate_Button").gameObject.SetActive(true);
		productItem.transform.GetChild(0).transform.GetChild(0).transform.Find("Deactivate_Button").gameObject.SetActive(false);
		WWWForm form = new WWWForm();
		form.AddField("product_id", productItem.name);
		Hashtable headers = form.headers;
		byte[] rawData = form.data;
		headers["Cookie"] = PlayerPrefs.GetString("Cookie");
		headers["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));
		WWW product_deactivate = new WWW(SylelinPath.server + "/seller/product/deactivate", rawData, headers);
		loadingImage.SetActive(true);
		yield return product_deactivate;
		loadingImage.SetActive(false);
		if (!string.IsNullOrEmpty(product_deactivate.error))
		{
			productItem.transform.GetChild(0).transform.GetChild(0).transform.Find("Activate_Button").gameObject.SetActive(false);
			productItem.transform.GetChild(0).transform.GetChild(0).transform.Find("Deactivate_Button").gameObject.SetActive(true);
			StartCoroutine_Auto(BasicFunctions.ShowErrorToast(product_deactivate.error));
		}
	}
	/// <summary>
	/// Asks the server to send the verification email; on success the server's message is shown as
	/// a toast and the verification window closes, and on error only an error toast is shown.
	/// </summary>
	public virtual IEnumerator sendEmailVerification()
	{
		WWWForm form = new WWWForm();
		Hashtable headers = form.headers;
		byte[] rawData = form.data;
		headers["Cookie"] = PlayerPrefs.GetString("Cookie");
		headers["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));
		WWW verify_email_get = new WWW(SylelinPath.server + "/user/send_verify_email", (byte[])null, headers);
		yield return verify_email_get;
		if (!string.IsNullOrEmpty(verify_email_get.error))
		{
			StartCoroutine_Auto(BasicFunctions.ShowErrorToast(verify_email_get.error));
			yield break;
		}
		SimpleJSON.JSONNode resultJson = SimpleJSON.JSON.Parse(verify_email_get.text);
		StartCoroutine_Auto(ShowToast((string)resultJson["message"]));
		print(resultJson);
		verifikasiAkunWindow.SetActive(false);
	}
	public virtual void onDeleteProduct(GameObject productItem)
	{
		StartCoroutine_Auto(deleteProduct(productItem));
	}
	public virtual void onActivateProduct(GameObject productItem)
	{
		StartCoroutine_Auto(activateProduct(productItem));
	}
	public virtual void onDeactivateProduct(GameObject productItem)
	{
		StartCoroutine_Auto(deactivateProduct(productItem));
	}
	/// <summary>
	/// Stores the edit flag and product id on the shared controller, then loads the product editing
	/// scene.
	/// </summary>
	public virtual void onEditProduct(GameObject productItem)
	{
		allController.isEdit = true;
		allController.productID = productItem.name;
		Application.LoadLevel("Add Product - Camera");
	}
	public virtual void onSendEmailVerification()
	{
		StartCoroutine_Auto(sendEmailVerification());
	}
	/// <summary>
	/// Closing the verification window shows the second warning text, a sibling of the spinner, in
	/// place of the list.
	/// </summary>
	public virtual void onBatal()
	{
		verifikasiAkunWindow.SetActive(false);
		loadingImage.transform.parent.transform.Find("Warning_Text_2").gameObject.SetActive(true);
	}
	/// <summary>
	/// Opens the detail overlay only for active products, judged by whether Deactivate_Button is
	/// visible as set in populateProduk and toggled by the activate and deactivate handlers. The
	/// overlay receives a string carrying the id and the description tab.
	/// </summary>
	public virtual void onProductClick(GameObject productItem)
	{
		if (productItem.transform.GetChild(0).transform.GetChild(0).transform.Find("Deactivate_Button").gameObject.active == true)
		{
			allController.productID = productItem.name;
			allController.PushOverlay("Product Detail", "{ID:" + productItem.name + ",tab:description}");
		}
	}
	/// <summary>
	/// Records this screen as the previous scene on the shared controller before loading Home.
	/// </summary>
	public virtual void GoToAddProduct()
	{
		allController.prevSceneName = "Produk Saya";
		Application.LoadLevel("Home");
	}
	/// <summary>
	/// Sizes the toast to 44 plus one third of the text's preferred height, so a preferred height
	/// of 60 gives 64. It fades the image in over half a second, waits two seconds, then starts the
	/// fade-out and clears the text at once, so the text vanishes before the fade ends.
	/// </summary>
	public virtual IEnumerator ShowToast(string message)
	{
		((Text)toast.transform.Find("Toast_Text").gameObject.GetComponent(typeof(Text))).text = message;
		print("Layout vertikal toast: " + ((Text)toast.transform.Find("Toast_Text").gameObject.GetComponent(typeof(Text))).preferredHeight / 3);
		float toastHeight = 44f + ((Text)toast.transform.Find("Toast_Text").gameObject.GetComponent(typeof(Text))).preferredHeight / 3f;
		Vector2 toastSizeDelta = ((RectTransform)toast.GetComponent(typeof(RectTransform))).sizeDelta;
		toastSizeDelta.y = toastHeight;
		((RectTransform)toast.GetComponent(typeof(RectTransform))).sizeDelta = toastSizeDelta;
		HOTween.To((Image)toast.GetComponent(typeof(Image)), 0.5f, "color", new Color(0.4745f, 0.7725f, 0.6588f, 1f), false, EaseType.EaseOutBack, 0f);
		yield return new WaitForSeconds(2f);
		HOTween.To((Image)toast.GetComponent(typeof(Image)), 0.5f, "color", new Color(0.4745f, 0.7725f, 0.6588f, 0f), false, EaseType.EaseOutBack, 0f);
		((Text)toast.transform.Find("Toast_Text").gameObject.GetComponent(typeof(Text))).text = string.Empty;
	}
}
