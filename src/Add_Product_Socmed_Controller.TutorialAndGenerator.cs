/*
 * Uploads a product from the add-product form to the server's add_product endpoint as a multipart
 * form. After a successful upload it can share the product to Facebook, Twitter and Instagram,
 * then moves the form on to the next product in the batch. The work runs as a Boo generator meant
 * to be driven as a Unity coroutine. The first MoveNext validates the fields, builds the form and
 * yields the WWW request; the next MoveNext, once the request has finished, handles the error or
 * the success. All inputs and UI objects are read from the shared controller instance, and two
 * tutorial handlers switch between the tutorial overlays.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using Holoville.HOTween;

public partial class Add_Product_Socmed_Controller : MonoBehaviour
{

	/// <summary>
	/// This is the first tutorial step: it hides the first overlay and shows the share tutorial,
	/// which OnTutorialClicked2 later closes together with the shadow.
	/// </summary>
	public virtual void OnTutorialClicked ()
	{
		tutorial.SetActive(false);
		tutorialShare.SetActive(true);
	}

	/// <summary>
	/// Closes the share tutorial and the shadow behind it, and leaves tutorial as the first step
	/// set it.
	/// </summary>
	public virtual void OnTutorialClicked2 ()
	{
		shadow.SetActive(false);
		tutorialShare.SetActive(false);
	}

	public virtual void Main ()
	{
	}

	/// <summary>
	/// Enumerable wrapper that hands out a fresh AddProductEnumerator bound to the same controller
	/// on each GetEnumerator call, so every enumeration performs its own upload.
	/// </summary>
	[Serializable]
	internal sealed class AddProductGenerator : Boo.Lang.GenericGenerator<WWW>
	{
		internal Add_Product_Socmed_Controller controller;

		public AddProductGenerator(Add_Product_Socmed_Controller self_) 
		{
			this.controller = self_;
		}

		public override System.Collections.Generic.IEnumerator<WWW> GetEnumerator ()
		{
			return new Add_Product_Socmed_Controller.AddProductGenerator.AddProductEnumerator(this.controller);
		}

		/// <summary>
		/// State machine for one upload, which keeps in fields every local that must survive the
		/// yield. State 2 handles the finished request and state 1 means finished. Any other state,
		/// including the initial one, builds and sends the request.
		/// </summary>
		[Serializable]
		internal sealed class AddProductEnumerator : Boo.Lang.GenericGeneratorEnumerator<WWW>, System.Collections.IEnumerator
		{
			internal WWWForm form;
			/// <summary>
			/// Counts the stock-bearing variant rows sent so far, and gives the 1-based suffix for
			/// the next variant's field names.
			/// </summary>
			internal int sizeCount;
			internal int index;
			internal byte[] image1Bytes;
			internal byte[] image2Bytes;
			internal byte[] image3Bytes;
			internal byte[] image4Bytes;
			internal byte[] image5Bytes;
			internal Hashtable headers;
			internal byte[] postData;
			internal WWW request;
			internal KeyValuePair<string, string> errorHeader;
			internal IEnumerator errorHeaderEnumerator;
			internal KeyValuePair<string, string> header;
			internal IEnumerator headerEnumerator;
			internal Texture2D shareImage2;
			internal Texture2D shareImage3;
			internal Texture2D shareImage4;
			internal Texture2D shareImage5;
			internal Add_Product_Socmed_Controller controller;

			public AddProductEnumerator(Add_Product_Socmed_Controller self_) 
			{
				this.controller = self_;
			}

			public override bool MoveNext ()
			{
				switch (this._state) {
				// Finished, so further calls report no more items.
				case 1:
					return false;
				// Resumed after the yielded WWW completed; request.error is non-empty when the
				// request failed.
				case 2:
					if (!string.IsNullOrEmpty(this.request.error)) {
						UnityEngine.Debug.Log(this.request.error);
						// Headers and body are written to the log; on this path the product index
						// is not advanced.
						if (this.request.responseHeaders.Count > 0)
							for (this.errorHeaderEnumerator = UnityRuntimeServices.GetEnumerator(this.request.responseHeaders);
								this.errorHeaderEnumerator.MoveNext();
								) {
								this.errorHeader = (KeyValuePair<string, string>) this.errorHeaderEnumerator.Current;
								UnityEngine.Debug.Log(this.errorHeader.Key + "=" + this.errorHeader.Value);
							}
						UnityEngine.Debug.Log(this.request.text);
						this.controller.loadingIcon.SetActive(false);
						this.controller.shadow.SetActive(false);
						// The toast runs as its own coroutine on the controller, so this
						// enumerator finishes without waiting for it.
						this.controller.StartCoroutine_Auto(BasicFunctions.ShowErrorToast(this.request.error));
					}
					else {
						this.controller.loadingIcon.SetActive(false);
						this.controller.shadow.SetActive(false);
						if (this.request.responseHeaders.Count > 0)
							for (this.headerEnumerator = UnityRuntimeServices.GetEnumerator(this.request.responseHeaders);
								this.headerEnumerator.MoveNext();
								) {
								this.header = (KeyValuePair<string, string>) this.headerEnumerator.Current;
								UnityEngine.Debug.Log(this.header.Key + "=" + this.header.Value);
							}
						UnityEngine.Debug.Log(this.request.text);
						// Image slots 1–4 may be empty, and their textures are then passed as
						// null. Slot 0 is read directly, so the first image must be present.
						if (this.controller.isShareFacebook) {
							this.shareImage2 = this.controller.takenImage[1] ? this.controller.takenImage[1].texture : null;
							this.shareImage3 = this.controller.takenImage[2] ? this.controller.takenImage[2].texture : null;
							this.shareImage4 = this.controller.takenImage[3] ? this.controller.takenImage[3].texture : null;
							this.shareImage5 = this.controller.takenImage[4] ? this.controller.takenImage[4].texture : null;
							// The Facebook text is the price formatted as currency with the id-ID
							// culture, then the description and a hashtag. priceText must parse as
							// an int, or int.Parse throws.
							this.controller.allController.ShareToFacebook(this.controller.takenImage[0].texture, this.shareImage2, this.shareImage3, this.shareImage4, this.shareImage5, int.Parse(this.controller.priceText).ToString("C", CultureInfo.CreateSpecificCulture("id-ID")) + " " + this.controller.descriptionText + " #sylelin", this.controller.categoryText);
						}
						// Twitter and Instagram get only the first image, with the product name,
						// the shop name stored in PlayerPrefs and the formatted price.
						if (this.controller.isShareTwitter)
							this.controller.allController.ShareToTwitter(this.controller.takenImage[0].texture, this.controller.productNameText + " " + UnityEngine.PlayerPrefs.GetString("Shop Name") + " " + int.Parse(this.controller.priceText).ToString("C", CultureInfo.CreateSpecificCulture("id-ID")) + " #sylelin");
						if (this.controller.isShareInstagram)
							this.controller.allController.ShareToInstagram(this.controller.takenImage[0].texture, this.controller.productNameText + " " + UnityEngine.PlayerPrefs.GetString("Shop Name") + " " + int.Parse(this.controller.priceText).ToString("C", CultureInfo.CreateSpecificCulture("id-ID")) + " #sylelin");
						// The three socmedID branches run the same steps, and any other socmedID
						// skips this part. While products remain (Count differs from
						// currentProductID), the form moves to the next product. Otherwise
						// allController is cleared and the "Produk Saya" scene is pushed.
						if (this.controller.socmedID == 0)
							if (this.controller.addedProduct.Count != this.controller.currentProductID) {
								// currentProductID is 1-based, so after the increment index
								// currentProductID-2 is the product just uploaded and
								// currentProductID-1 is the next one. Example: with 3 added
								// products and currentProductID 1, it becomes 2. thumbnails[0]
								// then shows its Centang child and is darkened to grey, and
								// thumbnails[1] turns white.
								this.controller.currentProductID = this.controller.currentProductID + 1;
								this.controller.thumbnails[this.controller.currentProductID - 2].transform.parent.gameObject.transform.Find("Centang").gameObject.SetActive(true);
								((UnityEngine.UI.Image) this.controller.thumbnails[this.controller.currentProductID - 2].GetComponent(typeof(UnityEngine.UI.Image))).color = new Color(0.2f, 0.2f, 0.2f, 1f);
								((UnityEngine.UI.Image) this.controller.thumbnails[this.controller.currentProductID - 1].GetComponent(typeof(UnityEngine.UI.Image))).color = new Color(1f, 1f, 1f, 1f);
								// Assigns the next product's thumbnail, then calls SetThumbnail
								// for each of image slots 0–4 that holds an image, before the
								// title and fields are reset.
								this.controller.AssignSpriteThumbnail(this.controller.currentProductID - 1);
								this.index = 0;
								while (this.index < 5) {
									if (this.controller.takenImage[this.index])
										this.controller.SetThumbnail(this.index);
									this.index++;
								}
								this.controller.SetTitle();
								this.controller.ResetAllFields();
								// Tweens the category button's grandparent to (0, 6.4, 0) over
								// 0.25 s with EaseOutBack.
								HOTween.To(this.controller.categoryButton.transform.parent.gameObject.transform.parent.gameObject.transform, 0.25f, "position", new Vector3(0f, 6.4f, 0f), false, EaseType.EaseOutBack, 0f);
							}
							else {
								this.controller.allController.Clear();
								this.controller.allController.PushScene("Produk Saya", null);
							}
						else if (this.controller.socmedID == 1)
							if (this.controller.addedProduct.Count != this.controller.currentProductID) {
								// Same steps as the socmedID 0 branch.
								this.controller.currentProductID = this.controller.currentProductID + 1;
								this.controller.thumbnails[this.controller.currentProductID - 2].transform.parent.gameObject.transform.Find("Centang").gameObject.SetActive(true);
								((UnityEngine.UI.Image) this.controller.thumbnails[this.controller.currentProductID - 2].GetComponent(typeof(UnityEngine.UI.Image))).color = new Color(0.2f, 0.2f, 0.2f, 1f);
								((UnityEngine.UI.Image) this.controller.thumbnails[this.controller.currentProductID - 1].GetComponent(typeof(UnityEngine.UI.Image))).color = new Color(1f, 1f, 1f, 1f);
								this.controller.AssignSpriteThumbnail(this.controller.currentProductID - 1);
								this.index = 0;
								while (this.index < 5) {
									if (this.controller.takenImage[this.index])
										this.controller.SetThumbnail(this.index);
									this.index++;
								}
								this.controller.SetTitle();
								this.controller.ResetAllFields();
								HOTween.To(this.controller.categoryButton.transform.parent.gameObject.transform.parent.gameObject.transform, 0.25f, "position", new Vector3(0f, 6.4f, 0f), false, EaseType.EaseOutBack, 0f);
							}
							else {
								this.controller.allController.Clear();
								this.controller.allController.PushScene("Produk Saya", null);
							}
						else if (this.controller.socmedID == 2)
							if (this.controller.addedProduct.Count != this.controller.currentProductID) {
								// Same steps as the socmedID 0 branch.
								this.controller.currentProductID = this.controller.currentProductID + 1;
								this.controller.thumbnails[this.controller.currentProductID - 2].transform.parent.gameObject.transform.Find("Centang").gameObject.SetActive(true);
								((UnityEngine.UI.Image) this.controller.thumbnails[this.controller.currentProductID - 2].GetComponent(typeof(UnityEngine.UI.Image))).color = new Color(0.2f, 0.2f, 0.2f, 1f);
								((UnityEngine.UI.Image) this.controller.thumbnails[this.controller.currentProductID - 1].GetComponent(typeof(UnityEngine.UI.Image))).color = new Color(1f, 1f, 1f, 1f);
								this.controller.AssignSpriteThumbnail(this.controller.currentProductID - 1);
								this.index = 0;
								while (this.index < 5) {
									if (this.controller.takenImage[this.index])
										this.controller.SetThumbnail(this.index);
									this.index++;
								}
								this.controller.SetTitle();
								this.controller.ResetAllFields();
								HOTween.To(this.controller.categoryButton.transform.parent.gameObject.transform.parent.gameObject.transform, 0.25f, "position", new Vector3(0f, 6.4f, 0f), false, EaseType.EaseOutBack, 0f);
							}
							else {
								this.controller.allController.Clear();
								this.controller.allController.PushScene("Produk Saya", null);
							}
					}
					// Both outcomes end the generator here by setting the finished state 1.
					this.YieldDefault(1);
					return false;
				default:
					// If validation fails, nothing is sent and the generator ends without yielding
					// a request.
					if (!this.controller.VerifyField()) {
						this.YieldDefault(1);
						return false;
					}
					// The loading icon and shadow stay on until the response branch hides them.
					this.controller.loadingIcon.SetActive(true);
					this.controller.shadow.SetActive(true);
					this.form = new WWWForm();
					this.form.AddField("category", this.controller.categoryID);
					this.form.AddField("name", this.controller.productNameText);
					this.form.AddField("condition", this.controller.conditionText);
					this.form.AddField("price", this.controller.priceText);
					this.form.AddField("weight", this.controller.beratText);
					this.form.AddField("description", this.controller.descriptionText);
					// Only the exact text "Ya" counts as yes. Any other value, including empty,
					// sends is_po false with no po field.
					if (this.controller.preOrderText != "Ya") {
						MonoBehaviour.print("Gak pake PO");
						this.form.AddField("is_po", "false");
					}
					else {
						MonoBehaviour.print("Pake PO");
						this.form.AddField("is_po", "true");
						this.form.AddField("po", this.controller.lamaBarangText);
					}
					// The return policy follows the same rule: return_policy is sent only together
					// with is_returnable true.
					if (this.controller.returnPolicyText != "Ya") {
						MonoBehaviour.print("Gak pake Return Policy");
						this.form.AddField("is_returnable", "false");
					}
					else {
						MonoBehaviour.print("Pake Return Policy");
						this.form.AddField("is_returnable", "true");
						this.form.AddField("return_policy", this.controller.requirementText);
					}
					// An active object named "Single" in the scene selects single-stock mode,
					// which sends one quantity-1 field and n_sizes 0. GameObject.Find ignores
					// inactive objects.
					if (GameObject.Find("Single")) {
						this.form.AddField("quantity-1", this.controller.stockTextSingle);
						this.form.AddField("n_sizes", "0");
					}
					else {
						this.sizeCount = default(int);
						this.index = 0;
						// Scans all 10 variant rows and sends only rows with non-blank stock whose
						// stokTextMultiple entry is enabled, numbered contiguously from 1.
						// Example: stock in rows 0 and 2 only gives quantity-1 from row 0,
						// quantity-2 from row 2 and n_sizes 2.
						while (this.index < 10) {
							// A row without stock is no variant: its size, type and colour are not sent either.
							bool hasStock = this.controller.stockTextMultiple[this.index].Trim() != "" && this.controller.stokTextMultiple[this.index].enabled;
							// Size, flavour-model and color are optional per row. Each is sent
							// only if it is non-blank and its ukuranTextMultiple, tipeTextMultiple
							// or warnaTextMultiple entry is enabled, and it shares the row's
							// suffix.
							if (hasStock && this.controller.sizeTextMultiple[this.index].Trim() != "" && this.controller.ukuranTextMultiple[this.index].enabled) {
								MonoBehaviour.print("size-" + (this.sizeCount + 1) + " " + this.controller.sizeTextMultiple[this.index]);
								this.form.AddField("size-" + (this.sizeCount + 1), this.controller.sizeTextMultiple[this.index]);
							}
							if (hasStock && this.controller.typeTextMultiple[this.index].Trim() != "" && this.controller.tipeTextMultiple[this.index].enabled) {
								MonoBehaviour.print("flavour-model-" + (this.sizeCount + 1) + " " + this.controller.typeTextMultiple[this.index]);
								this.form.AddField("flavour-model-" + (this.sizeCount + 1), this.controller.typeTextMultiple[this.index]);
							}
							if (hasStock && this.controller.colorTextMultiple[this.index].Trim() != "" && this.controller.warnaTextMultiple[this.index].enabled) {
								MonoBehaviour.print("color-" + (this.sizeCount + 1) + " " + this.controller.colorTextMultiple[this.index]);
								this.form.AddField("color-" + (this.sizeCount + 1), this.controller.colorTextMultiple[this.index]);
							}
							if (hasStock) {
								MonoBehaviour.print("quantity-" + (this.sizeCount + 1) + " " + this.controller.stockTextMultiple[this.index]);
								this.form.AddField("quantity-" + (this.sizeCount + 1), this.controller.stockTextMultiple[this.index]);
								// Incremented only after the row's fields are added, so they all
								// use the same suffix.
								this.sizeCount++;
							}
							// n_sizes is added once, after the last row, with the count of rows
							// sent.
							if (this.index == 9)
								this.form.AddField("n_sizes", "" + this.sizeCount);
							this.index++;
						}
					}
					this.form.AddField("is_from_socmed", "true");
					// Each filled slot among takenImage 0–4 is JPEG-encoded and attached as
					// imageN.jpg. Empty slots are omitted, so image numbers can have gaps.
					if (this.controller.takenImage[0]) {
						this.image1Bytes = this.controller.takenImage[0].texture.EncodeToJPG();
						this.form.AddBinaryData("image1", this.image1Bytes, "image1.jpg", "image/jpeg");
					}
					if (this.controller.takenImage[1]) {
						this.image2Bytes = this.controller.takenImage[1].texture.EncodeToJPG();
						this.form.AddBinaryData("image2", this.image2Bytes, "image2.jpg", "image/jpeg");
					}
					if (this.controller.takenImage[2]) {
						this.image3Bytes = this.controller.takenImage[2].texture.EncodeToJPG();
						this.form.AddBinaryData("image3", this.image3Bytes, "image3.jpg", "image/jpeg");
					}
					if (this.controller.takenImage[3]) {
						this.image4Bytes = this.controller.takenImage[3].texture.EncodeToJPG();
						this.form.AddBinaryData("image4", this.image4Bytes, "image4.jpg", "image/jpeg");
					}
					if (this.controller.takenImage[4]) {
						this.image5Bytes = this.controller.takenImage[4].texture.EncodeToJPG();
						this.form.AddBinaryData("image5", this.image5Bytes, "image5.jpg", "image/jpeg");
					}
					// The form's own headers carry the multipart content type that matches
					// postData. The stored cookie and Basic credentials, built from the stored
					// email and password, are added to them.
					this.headers = this.form.headers;
					this.postData = this.form.data;
					this.headers["Cookie"] = UnityEngine.PlayerPrefs.GetString("Cookie");
					this.headers["Authorization"] = "Basic " + System.Convert.ToBase64String(Encoding.ASCII.GetBytes(UnityEngine.PlayerPrefs.GetString("Email") + ":" + UnityEngine.PlayerPrefs.GetString("Password")));
					// Posts to server plus /seller/add_product. Yielding the WWW lets the
					// coroutine runner wait for it to complete, after which MoveNext resumes in
					// state 2.
					this.request = new WWW(SylelinPath.server + "/seller/add_product", this.postData, this.headers);
					return this.Yield(2, this.request);
				}
			}
		}
	}
}
