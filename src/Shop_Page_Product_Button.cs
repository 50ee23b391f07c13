/*
 * Fills one product tile on the shop page from the shop controller's parsed JSON and opens the
 * product detail overlay when the tile is clicked. The parent object's name is parsed as the index
 * into json["data"]["products"], and this object's own name is used as the product ID. When no
 * cached file name appears in the controller's fileInfo, the thumbnail is downloaded and handed to
 * the controller's write queues; otherwise it is pushed onto read queues for the controller to
 * load. Price, PO and preloved badges, and the ribbon are set by switching named child objects on
 * and off.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class Shop_Page_Product_Button : MonoBehaviour
{
	public bool isOnScreen;
	/// <summary>
	/// Both are assigned in Start, and every other method except FileExists's null check reads
	/// them, so calling those methods before Start throws a null reference.
	/// </summary>
	private All_Controller allController;
	private Shop_Page_Controller shopPageController;

	public virtual void Start()
	{
		// GameObject.Find returns null when no active object has that name, so these lookups throw
		// if either controller is missing or inactive at Start.
		allController = (All_Controller)GameObject.Find("All_Controller").GetComponent(typeof(All_Controller));
		shopPageController = (Shop_Page_Controller)GameObject.Find("Shop_Page_Controller").GetComponent(typeof(Shop_Page_Controller));
		DoesOnScreen();
	}

	public virtual void Update()
	{
	}

	public virtual void DoesOnScreen()
	{
		// A coroutine runs synchronously up to its first yield, so a cached thumbnail is queued
		// before SetPrice runs, while a download finishes in later frames.
		StartCoroutine("DownloadAndSetThumbnails");
		SetPrice();
		ShowPOorPreloved();
		ShowRibbon();
	}

	public virtual void DoesOffScreen()
	{
	}

	public virtual void OnProductButtonClick()
	{
		// For an object named "42" the argument is "{ID:42,tab:description}".
		allController.PushOverlay("Product Detail", "{ID:" + transform.name + ",tab:description}");
	}

	/// <summary>
	/// Linear scan with exact, case-sensitive equality against each entry's Name. A null fileInfo
	/// counts as not cached, which sends the caller down the download path.
	/// </summary>
	public virtual bool FileExists(string path)
	{
		if (shopPageController.fileInfo != null)
		{
			for (int i = 0; i < shopPageController.fileInfo.Length; i++)
			{
				if (path == shopPageController.fileInfo[i].Name)
				{
					return true;
				}
			}
		}
		return false;
	}

	public virtual IEnumerator DownloadAndSetThumbnails()
	{
		// int.Parse throws if the parent's name is not an integer. Tiles at indexes 30, 60, 90 and
		// so on unload unreferenced assets, and index 0 is excluded.
		if (int.Parse(transform.parent.name) % 30 == 0 && int.Parse(transform.parent.name) != 0)
		{
			Resources.UnloadUnusedAssets();
		}
		// An empty name gives no product ID, so nothing is fetched or queued.
		if (transform.name != string.Empty)
		{
			if (!FileExists("Thumbnail_" + transform.name + ".jpg"))
			{
				WWW thumb = new WWW(SylelinPath.image+"/products/" + transform.name + "/thumbnails/" + (string)shopPageController.json["data"]["products"][int.Parse(transform.parent.name)]["display_picts"][0]);
				yield return thumb;
				// On failure the error is only logged, and the image keeps whatever sprite it
				// already had.
				if (!String.IsNullOrEmpty(thumb.error))
				{
					print("gagal dengan error: " + thumb.error);
					thumb.Dispose();
				}
				else
				{
					// LoadImageIntoTexture resizes the texture to the downloaded image, so the
					// sprite rect reads the width and height instead of assuming 240.
					Texture2D thumbnailTexture = new Texture2D(240, 240, TextureFormat.RGBA32, false);
					thumb.LoadImageIntoTexture(thumbnailTexture);
					thumb.Dispose();
					thumb = null;
					Sprite thumbnail = Sprite.Create(thumbnailTexture, new Rect(0, 0, thumbnailTexture.width, thumbnailTexture.height), new Vector2(0.5f, 0.5f));
					((Image)transform.parent.FindChild("Product0_Button_Image").gameObject.GetComponent(typeof(Image))).sprite = thumbnail;
					// The texture and its ID go into two separate collections, so the controller
					// must take them out in step for each texture to match its ID.
					shopPageController.queueToWriteTexture.Push(thumbnailTexture);
					shopPageController.queueToWriteID.Push(transform.name);
					thumbnailTexture = null;
					thumbnail = null;
				}
			}
			else
			{
				// The name is pushed without ".jpg". The three pushes pair by position: file,
				// product ID and tile index.
				shopPageController.queueToReadTexture.Push("Thumbnail_" + transform.name);
				shopPageController.queueToReadID.Push(transform.name);
				shopPageController.queueToReadName.Push(transform.parent.name);
			}
		}
	}

	public virtual void SetPrice()
	{
		// Only a discount of type 0, a percentage, changes the displayed price. Any other type, or
		// no discount, takes the else branch.
		if (shopPageController.json["data"]["products"][int.Parse(transform.parent.name)]["discount"]["is_discounted"].AsBool && shopPageController.json["data"]["products"][int.Parse(transform.parent.name)]["discount"]["detail"]["type"].AsInt == 0)
		{
			print("Harga: " + shopPageController.json["data"]["products"][int.Parse(transform.parent.name)]["price"].Value);
			// Example: price_raw "150.000" loses its dots and becomes 150000. A type_nominal of 20
			// takes off 20 × 0.01 × 150000 = 30000, so price is 120000, and the int cast drops any
			// fraction.
			string formattedPrice = shopPageController.json["data"]["products"][int.Parse(transform.parent.name)]["price_raw"].Value;
			formattedPrice = formattedPrice.Replace(".", string.Empty);
			int price = UnityBuiltins.parseInt(formattedPrice);
			price = price / 1;
			float priceDiscount = shopPageController.json["data"]["products"][int.Parse(transform.parent.name)]["discount"]["detail"]["type_nominal"].AsInt * 0.01f * price;
			price = (int)(price - priceDiscount);
			print("Harga setelah diskon: " + price);
			transform.parent.FindChild("Product0_Base_Image").transform.Find("Product0_Price_Text").gameObject.SetActive(false);
			transform.parent.FindChild("Product0_Base_Image").transform.Find("Product0_OldPrice_Text").gameObject.SetActive(true);
			((Text)transform.parent.FindChild("Product0_Base_Image").transform.Find("Product0_OldPrice_Text").gameObject.GetComponent(typeof(Text))).text = "Rp " + shopPageController.json["data"]["products"][int.Parse(transform.parent.name)]["price_raw"].Value;
			// "{0:0,0}" uses the current culture's group separator. With a comma it yields
			// "120,000", which the Replace turns into "120.000" to match price_raw's style.
			formattedPrice = String.Format("{0:0,0}", price);
			formattedPrice = formattedPrice.Replace(",", ".");
			print(formattedPrice);
			transform.parent.FindChild("Product0_Base_Image").transform.Find("Product0_DiscPrice_Text").gameObject.SetActive(true);
			((Text)transform.parent.FindChild("Product0_Base_Image").transform.Find("Product0_DiscPrice_Text").gameObject.GetComponent(typeof(Text))).text = "Rp " + formattedPrice;
			transform.parent.FindChild("Product0_Base_Image").transform.Find("Striketrough").gameObject.SetActive(true);
		}
		else
		{
			// Resets every element the discount branch toggles, so the tile shows only the plain
			// price.
			transform.parent.FindChild("Product0_Base_Image").transform.Find("Product0_OldPrice_Text").gameObject.SetActive(false);
			transform.parent.FindChild("Product0_Base_Image").transform.Find("Striketrough").gameObject.SetActive(false);
			transform.parent.FindChild("Product0_Base_Image").transform.Find("Product0_DiscPrice_Text").gameObject.SetActive(false);
			transform.parent.FindChild("Product0_Base_Image").transform.Find("Product0_Price_Text").gameObject.SetActive(true);
			((Text)transform.parent.FindChild("Product0_Base_Image").transform.Find("Product0_Price_Text").gameObject.GetComponent(typeof(Text))).text = "Rp " + shopPageController.json["data"]["products"][int.Parse(transform.parent.name)]["price_raw"].Value;
		}
	}

	public virtual void ShowPOorPreloved()
	{
		// Badges are only switched on here and never off, so a tile keeps whatever state its
		// children already had.
		if (shopPageController.json["data"]["products"][int.Parse(transform.parent.name)]["_id"] != null)
		{
			if (shopPageController.json["data"]["products"][int.Parse(transform.parent.name)]["is_po"].AsBool)
			{
				transform.parent.FindChild("POPreloved_Container").transform.Find("PO").gameObject.SetActive(true);
			}
			if (shopPageController.json["data"]["products"][int.Parse(transform.parent.name)]["is_preloved"].AsBool)
			{
				transform.parent.FindChild("POPreloved_Container").transform.Find("Preloved").gameObject.SetActive(true);
			}
		}
	}

	public virtual void ShowRibbon()
	{
		// The ribbon appears for any discount. Type 1 adds one text, type 0 adds the sale text and
		// a percentage such as "20%", and other types show the ribbon with neither.
		if (shopPageController.json["data"]["products"][int.Parse(transform.parent.name)]["_id"] != null && shopPageController.json["data"]["products"][int.Parse(transform.parent.name)]["discount"]["is_discounted"].AsBool)
		{
			transform.parent.FindChild("Ribbon").gameObject.SetActive(true);
			if (shopPageController.json["data"]["products"][int.Parse(transform.parent.name)]["discount"]["detail"]["type"].AsInt == 1)
			{
				transform.parent.FindChild("Ribbon").transform.Find("FreeOngkir_Text").gameObject.SetActive(true);
			}
			else if (shopPageController.json["data"]["products"][int.Parse(transform.parent.name)]["discount"]["detail"]["type"].AsInt == 0)
			{
				transform.parent.FindChild("Ribbon").transform.Find("Sale_Text").gameObject.SetActive(true);
				transform.parent.FindChild("Ribbon").transform.Find("Discount_Text").gameObject.SetActive(true);
				((Text)transform.parent.FindChild("Ribbon").transform.Find("Discount_Text").gameObject.GetComponent(typeof(Text))).text = shopPageController.json["data"]["products"][int.Parse(transform.parent.name)]["discount"]["detail"]["type_nominal"].Value + "%";
			}
		}
	}

	public virtual void Main()
	{
	}
}
