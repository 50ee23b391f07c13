/*
 * Drives one product tile in a scrolling list. Each frame it checks whether the tile's world
 * position lies inside a fixed box; on entering, it loads thumbnails, sets the price text and
 * turns on the PO, preloved and discount badges, and on leaving it hides the badges. All product
 * data comes from allController.productJSON at [index]["data"][id], where index is read from the
 * All_Controller params at Start and id is set from outside. Thumbnails are cached as PNG files
 * under the temporary cache path, and productController.fileList records which ones have been
 * written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Product_Button : MonoBehaviour {
	/// <summary>
	/// Position of this product within the "data" array of the selected productJSON entry.
	/// </summary>
	public int id;
	public bool isOnScreen;
	
	private All_Controller allController;
	private Product_Controller productController;
	
	private int index;
	
	// Sprites this tile made, by picture index; each is destroyed with its texture when the next
	// crossing replaces it.
	private Hashtable madeSprites = new Hashtable();
	
	public void Start () {
		allController = (All_Controller)GameObject.Find("All_Controller").GetComponent(typeof(All_Controller));
		productController = (Product_Controller)GameObject.Find("Product_Controller").GetComponent(typeof(Product_Controller));
		
		// Chooses which productJSON entry every data lookup in this tile reads, so Start must run
		// before any of them.
		index = allController.GetParams()["index"].AsInt;
	}
	
	public void Update () {
		// World-space box with y strictly between -10 and 10 and x strictly between -3.6 and 3.6;
		// a tile exactly on an edge counts as off screen.
		if (gameObject.transform.position.y > -10 && gameObject.transform.position.y < 10 && gameObject.transform.position.x > -3.6f && gameObject.transform.position.x < 3.6f) {
			if (!isOnScreen) {
				isOnScreen = true;
				this.DoesOnScreen();
			}
		}
		else {
			if (isOnScreen) {
				isOnScreen = false;
				this.DoesOffScreen();
			}
		}
	}
	
	public void OnBecameVisible() {
	}
	
	public void OnBecameInvisible() {
	}
	
	public void DoesOnScreen() {
		// Started by name, so a new download pass begins on every entry into the box.
		StartCoroutine("DownloadAndSetThumbnails");
		SetPrice();
		ShowPOorPreloved();
		ShowRibbon();
	}
	
	public void DoesOffScreen() {
		HidePOorPreloved();
		HideRibbon();
	}
	
	public void GoToProductDetail() {
		// Opens the detail overlay with a parameter string built from the product's _id; for
		// example, _id abc gives {ID:abc,tab:description}.
		allController.PushOverlay("Product Detail", "{ID:" + (string)allController.productJSON[index]["data"][id]["_id"] + ",tab:description}");
	}
	
	/// <summary>
	/// True only when the entry stored under path equals the boxed int 1, the value written after a
	/// successful download.
	/// </summary>
	public bool FileExists(string path) {
		return object.Equals(productController.fileList[path], 1);
	}
	
	public IEnumerator DownloadAndSetThumbnails() {
		for (int i = 0; i < allController.productJSON[index]["data"][id]["thumbnail"].Count; i++) {
			string baseUrl = allController.productJSON[index]["data"][id]["thumbnail"][i].Value;
			baseUrl = baseUrl.Replace("?fit=crop&h=160&w=160","");
			
			string[] urlArray = baseUrl.Split('/');
			string imageName = urlArray[urlArray.Length-1];
			
			// Replaces characters that file names cannot hold, so the last URL segment can serve
			// as the cache file name; for example, abc%20d.jpg becomes abc_20d.jpg.
			imageName = imageName.Replace('%', '_');
			imageName = imageName.Replace('/', '_');
			imageName = imageName.Replace('\\', '_');
			imageName = imageName.Replace(':', '_');
			imageName = imageName.Replace('*', '_');
			imageName = imageName.Replace('?', '_');
			imageName = imageName.Replace('"', '_');
			imageName = imageName.Replace('<', '_');
			imageName = imageName.Replace('>', '_');
			imageName = imageName.Replace('|', '_');
			
			Texture2D texture;
			Sprite sprite;
			
			if (this.FileExists(Application.temporaryCachePath + "/" + imageName)) {
				WWW fileContent = new WWW("file:///" + Application.temporaryCachePath + "/" + imageName);
				yield return fileContent;
				texture = fileContent.texture;
				fileContent.Dispose();
				sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
			}
			else {
				string url = baseUrl + "?fit=crop&h=160&w=160";
				
				WWW www = new WWW(url);
				yield return www;
				
				// A failed download leaves the picture as it was, and uncached.
				if (!String.IsNullOrEmpty(www.error)) {
					www.Dispose();
					continue;
				}
				
				// The file is marked as cached before it is written, so later tiles with the same
				// image name take the file path.
				productController.fileList[Application.temporaryCachePath + "/" + imageName] = 1;
				
				texture  = www.texture;
				www.Dispose();
				byte[] data = texture.EncodeToPNG();
				System.IO.File.WriteAllBytes(Application.temporaryCachePath + "/" + imageName, data);
				
				sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
			}
			
			if (madeSprites[i] != null) {
				Destroy(((Sprite)madeSprites[i]).texture);
				Destroy((Sprite)madeSprites[i]);
			}
			madeSprites[i] = sprite;
			
			// Picture 0 goes on this tile's own Image, and picture i goes on a sibling named
			// Base_Image_i, which must exist under the same parent.
			if (i == 0)
				gameObject.GetComponent<Image>().sprite = sprite;
			else {
				transform.parent.Find("Base_Image_" + i).GetComponent<Image>().sprite = sprite;
			}
		}
	}
	
	public void ShowPOorPreloved() {
		// Badges are only switched on here; HidePOorPreloved switches both off when the tile
		// leaves, so each entry starts from a cleared state.
		if (allController.productJSON[index]["data"][id]["_id"] != null) {
			if (allController.productJSON[index]["data"][id]["is_po"].AsBool)
				gameObject.transform.parent.transform.Find("POPreloved_Container").transform.Find("PO").gameObject.SetActive(true);
			if (allController.productJSON[index]["data"][id]["is_preloved"].AsBool)
				gameObject.transform.parent.transform.Find("POPreloved_Container").transform.Find("Preloved").gameObject.SetActive(true);
		}
	}
	
	public void SetPrice() {
		// Type 0 is a percentage discount, the only kind that changes the shown price; other
		// discount types fall through to the plain price branch.
		if (allController.productJSON[index]["data"][id]["discount"]["is_discounted"].AsBool && allController.productJSON[index]["data"][id]["discount"]["detail"]["type"].AsInt == 0) {
			
			print(allController.productJSON[index]["data"][id]["price"].Value);
			
			string priceText = allController.productJSON[index]["data"][id]["price_raw"].Value;
			// price_raw uses dots as thousands separators, so 150.000 becomes 150000 before
			// parsing; int.Parse throws on any other non-digit.
			priceText = priceText.Replace(".", "");
			
			int price = int.Parse(priceText);
			price = price / 1;
			// type_nominal is a percentage: 150000 at 20 gives discount = 30000 and price = 120000.
			float discount = allController.productJSON[index]["data"][id]["discount"]["detail"]["type_nominal"].AsInt * 0.01f * price;
			price = (int)(price - discount);
			
			gameObject.transform.parent.Find("Product0_Base_Image/Product0_Price_Text").gameObject.SetActive(false);
			gameObject.transform.parent.Find("Product0_Base_Image/Product0_OldPrice_Text").gameObject.SetActive(true);
			gameObject.transform.parent.Find("Product0_Base_Image/Product0_OldPrice_Text").gameObject.GetComponent<Text>().text = "Rp " + allController.productJSON[index]["data"][id]["price_raw"].Value;
			
			// Formats with the culture's group separator and then swaps commas for dots, so under
			// a comma-grouping culture 120000 becomes 120,000 and then 120.000; the 0,0 pattern
			// also pads values under 10 to two digits, as 05.
			priceText = String.Format("{0:0,0}", price);
			priceText = priceText.Replace(",", ".");
			gameObject.transform.parent.Find("Product0_Base_Image/Product0_DiscPrice_Text").gameObject.SetActive(true);
			gameObject.transform.parent.Find("Product0_Base_Image/Product0_DiscPrice_Text").gameObject.GetComponent<Text>().text = "Rp " + priceText;
			
			gameObject.transform.parent.Find("Product0_Base_Image/Striketrough").gameObject.SetActive(true);
			
		}
		else {
			// With no percentage discount, the old price, strikethrough and discounted price are
			// hidden before price_raw is shown, which undoes any earlier discounted layout on this
			// tile.
			gameObject.transform.parent.Find("Product0_Base_Image/Product0_OldPrice_Text").gameObject.SetActive(false);
			gameObject.transform.parent.Find("Product0_Base_Image/Striketrough").gameObject.SetActive(false);
			gameObject.transform.parent.Find("Product0_Base_Image/Product0_DiscPrice_Text").gameObject.SetActive(false);
			gameObject.transform.parent.Find("Product0_Base_Image/Product0_Price_Text").gameObject.SetActive(true);
			gameObject.transform.parent.Find("Product0_Base_Image/Product0_Price_Text").gameObject.GetComponent<Text>().text = "Rp " + allController.productJSON[index]["data"][id]["price_raw"].Value;
		}
	}

	public void HidePOorPreloved() {
		gameObject.transform.parent.transform.Find("POPreloved_Container").transform.Find("PO").gameObject.SetActive(false);
		gameObject.transform.parent.transform.Find("POPreloved_Container").transform.Find("Preloved").gameObject.SetActive(false);
	}
	
	public void ShowRibbon() {
		if (allController.productJSON[index]["data"][id]["_id"] != null && allController.productJSON[index]["data"][id]["discount"]["is_discounted"].AsBool) {
			gameObject.transform.parent.transform.Find("Ribbon").gameObject.SetActive(true);
			
			// Type 1 shows FreeOngkir_Text; type 0 shows Sale_Text and type_nominal followed by a
			// percent sign, as 20%; any other type shows the ribbon alone.
			if (allController.productJSON[index]["data"][id]["discount"]["detail"]["type"].AsInt == 1) {
				gameObject.transform.parent.transform.Find("Ribbon").transform.Find("FreeOngkir_Text").gameObject.SetActive(true);
			}
			else if (allController.productJSON[index]["data"][id]["discount"]["detail"]["type"].AsInt == 0) {
				gameObject.transform.parent.transform.Find("Ribbon").transform.Find("Sale_Text").gameObject.SetActive(true);
				gameObject.transform.parent.transform.Find("Ribbon").transform.Find("Discount_Text").gameObject.SetActive(true);
				gameObject.transform.parent.transform.Find("Ribbon").transform.Find("Discount_Text").gameObject.GetComponent<Text>().text = allController.productJSON[index]["data"][id]["discount"]["detail"]["type_nominal"].Value + "%";
			}
		}
	}
	
	public void HideRibbon() {
		// Deactivates the ribbon and all of its children, so texts switched on by ShowRibbon are
		// off again the next time it runs.
		gameObject.transform.parent.transform.Find("Ribbon").gameObject.SetActiveRecursively(false);
	}
	
}
