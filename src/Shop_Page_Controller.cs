/*
 * Shows a seller's shop page: on start it requests the shop by seller ID with the saved cookie and
 * Basic credentials, parses the JSON reply, and fills the header, statistics, description, star
 * rating, a two-column product grid and a review list. The seller and reviewer pictures are loaded
 * by coroutines that read a JPG cached under the persistent data path, or download and then cache
 * it. Once the loading overlay is hidden, Update drains two parallel-array queues each frame,
 * writing queued textures to disk and loading thumbnails from disk into named product buttons.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Text;
using SimpleJSON;
using System.Collections.Generic;
using System.IO;

public class Shop_Page_Controller : MonoBehaviour {

	public GameObject loadingSet, menuView, contentView;
	/// <summary>
	/// Parsed shop reply, kept after GetShopPageInfo so DownloadAndSetSellerThumbnail can read the
	/// picture path from it.
	/// </summary>
	public JSONNode json;
	
	private All_Controller allController;
	/// <summary>
	/// Set in Start from the controller's "ID" parameter; used in the request query and as the
	/// cached seller picture's file name.
	/// </summary>
	public string sellerID;

	public GameObject shopHeaderText, shopNameText, shopJoinDateText, shopLoginDateText, shopRejectedText, shopSoldText, shopDescriptionText;

	public GameObject shopReviewButton, shopReviewRating, shopReviewProdukValue;

	/// <summary>
	/// Makes the description resize in Update run only once per page.
	/// </summary>
	private bool isDescriptionTextHeightUpdated = false;

	public GameObject reviewSet, reviewScrollContent, reviewItem, reviewEmptyText;

	public GoogleAnalyticsV3 googleAnalytics;

	/// <summary>
	/// Snapshot of the persistent data folder, taken in Start and again after each SaveToDisk
	/// write.
	/// </summary>
	public FileInfo [] fileInfo;

	/// <summary>
	/// Write queue as parallel arrays: entry 0 of the texture and ID arrays form one job, so both
	/// must be added and removed together.
	/// </summary>
	public UnityScript.Lang.Array queueToWriteTexture = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array queueToWriteID = new UnityScript.Lang.Array();

	/// <summary>
	/// Read queue as three parallel arrays (file name without ".jpg", ID, and name of the object to
	/// set); entry 0 of each belongs to one job.
	/// </summary>
	public UnityScript.Lang.Array queueToReadTexture = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array queueToReadID = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array queueToReadName = new UnityScript.Lang.Array();

	/// <summary>
	/// Frame count since the loading overlay was hidden; SaveToDisk acts only when it is a multiple
	/// of 20.
	/// </summary>
	private int counter = 0;
	private Texture2D loadedTexture;
	private GameObject thumbnailGameObject, thumbnailObjectToSet;

	void Start () {
		// Start also clears the counter and the resize flag before requesting the page, so values
		// left in these fields do not carry over.
		allController = GameObject.Find ("All_Controller").GetComponent <All_Controller> ();
		sellerID = allController.GetParams ()["ID"].Value;

		counter = 0;
		isDescriptionTextHeightUpdated = false;

		StartCoroutine (GetShopPageInfo ());
		GetFileNameListInPersistentDataPath ();
		googleAnalytics.LogScreen("Shop Page");
	}

	void Update() {
		// Runs on the first frame the description differs from that literal string, that is, after
		// GetShopPageInfo has written it, so preferredHeight reflects the real text. The 30 extra
		// units are added to both the parent layout height and the text's own rect.
		if (!isDescriptionTextHeightUpdated && shopDescriptionText.GetComponent<Text>().text != "Description is not available") {
			shopDescriptionText.transform.parent.GetComponent <LayoutElement>().preferredHeight = shopDescriptionText.GetComponent <Text>().preferredHeight + 30;
			Vector2 shopDescriptionTextRectTransformSizeDelta = shopDescriptionText.GetComponent<RectTransform>().sizeDelta;
			shopDescriptionTextRectTransformSizeDelta.y = shopDescriptionText.GetComponent<Text>().preferredHeight + 30;
			shopDescriptionText.GetComponent<RectTransform>().sizeDelta = shopDescriptionTextRectTransformSizeDelta;
			isDescriptionTextHeightUpdated = true;

			// Hiding the loading overlay here, not when the request ends, keeps it up until the
			// description has its final size.
			loadingSet.SetActive (false);
		}

		// Disk queues are only serviced after the overlay is gone; writes are throttled to one per
		// 20 frames while reads run one per frame.
		if (!loadingSet.active) {
			counter++;
			SaveToDisk ();
			ReadFromDisk ();
		}

		// Either key leaves the page the same way as the Back button.
		if (Input.GetKeyDown("backspace") || Input.GetKeyDown("escape")) {
			Back ();
		}
	}

	public void Back() {
		allController.BackOverlay ();
	}
	
	/// <summary>
	/// Runs the single shop request; on an error it hides the overlay and shows a toast, otherwise
	/// it fills every part of the page from the reply's "data" object.
	/// </summary>
	IEnumerator GetShopPageInfo () {
		WWWForm form = new WWWForm ();
		Hashtable header = form.headers;
		header ["Cookie"] = PlayerPrefs.GetString ("Cookie");
		// Basic authorization is the Base64 of "email:password" as saved in PlayerPrefs.
		header ["Authorization"] = "Basic " + System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));
		WWW shopinfo_get = new WWW(SylelinPath.server + "/shop?" + "seller_id=" + sellerID, null, header);
		print ("request: " + SylelinPath.server + "/shop?" + "seller_id=" + sellerID);
		yield return shopinfo_get;

		if(!string.IsNullOrEmpty(shopinfo_get.error)) {
			print ("shopinfo_get gagal dengan error: " + shopinfo_get.error);
			loadingSet.SetActive (false);
			StartCoroutine (BasicFunctions.ShowErrorToast (shopinfo_get.error));
		}
		else {
			contentView.SetActive (true);
			print ("shopinfo_get.text = " + shopinfo_get.text);
			
			//parsing the json
			json = JSON.Parse (shopinfo_get.text);

			shopHeaderText.GetComponent <Text>().text = json ["data"] ["shop_name"];
			shopNameText.GetComponent <Text>().text = json ["data"] ["shop_name"];
			shopJoinDateText.GetComponent <Text>().text = json ["data"] ["register_time"];
			shopLoginDateText.GetComponent <Text>().text = json ["data"] ["last_login"];
			// The rejected-orders count is fixed text, not read from the reply.
			shopRejectedText.GetComponent <Text>().text = "0 pesanan";
			shopSoldText.GetComponent <Text>().text = (string) json ["data"] ["sold_product"] + " produk terjual";
			shopDescriptionText.GetComponent<Text>().text = json ["data"] ["description"];
			// The product count shown is the length of the products array.
			shopReviewProdukValue.GetComponent <Text>().text = "" + json ["data"] ["products"].Count;

			// A blank or whitespace-only description gets a fixed message; otherwise escaped
			// sequences and two HTML entities are turned back into plain text.
			if (shopDescriptionText.GetComponent<Text>().text.Trim () == string.Empty) {
				shopDescriptionText.GetComponent<Text>().text = "Seller belum menambahkan deskripsi.";
			}
			else {
				// Converts the two-character text backslash-n, as it arrives, into a real line
				// break; backslash-r is dropped and backslash-t becomes a space.
				shopDescriptionText.GetComponent<Text>().text = shopDescriptionText.GetComponent<Text>().text.Replace("\\n", "\n");
				shopDescriptionText.GetComponent<Text>().text = shopDescriptionText.GetComponent<Text>().text.Replace("\\r", "");
				shopDescriptionText.GetComponent<Text>().text = shopDescriptionText.GetComponent<Text>().text.Replace("\\t", " ");
				shopDescriptionText.GetComponent<Text>().text = shopDescriptionText.GetComponent<Text>().text.Replace("&amp;", "&");
				shopDescriptionText.GetComponent<Text>().text = shopDescriptionText.GetComponent<Text>().text.Replace("&quot;", "\"");
			}

			// The seller picture is only fetched when the path differs from that default image
			// path, so the scene's own picture stays otherwise.
			if(json ["data"] ["pict"] != "../default-seller.jpg")
				StartCoroutine(DownloadAndSetSellerThumbnail());

			// Stars are filled cumulatively with no rounding up: a score of 3.5 turns on the first
			// three star fills and not the fourth. Stars are only switched on here, never off.
			float ratingScore = float.Parse (json ["data"] ["final_review"]);
			
			if (ratingScore >= 1)
				shopReviewRating.transform.GetChild (0).GetChild (0).gameObject.SetActive (true);
			if (ratingScore >= 2)
				shopReviewRating.transform.GetChild (1).GetChild (0).gameObject.SetActive (true);
			if (ratingScore >= 3)
				shopReviewRating.transform.GetChild (2).GetChild (0).gameObject.SetActive (true);
			if (ratingScore >= 4)
				shopReviewRating.transform.GetChild (3).GetChild (0).gameObject.SetActive (true);
			if (ratingScore >= 5)
				shopReviewRating.transform.GetChild (4).GetChild (0).gameObject.SetActive (true);

			// Products go two to a row. Items 0 and 1 use the scene's objects named "0" and "1";
			// each later even index clones a grid row for the left slot, and the following odd
			// index uses the right slot of that same clone. With 5 products, items 2 and 3 share
			// one clone and item 4 sits alone in another.
			GameObject newButtonGrid = null;
			GameObject buttonObject = null;
			for (int i = 0; i < json ["data"] ["products"].Count; i++) {
				GameObject productBaseObject = null;
				if(i%2 == 0) {														//kalo genap
					if(i/2 == 0) {													//kalo row pertama
						productBaseObject = GameObject.Find("0").transform.FindChild("Product0_Base_Image").gameObject;
						GameObject.Find ("0").name = "" + i;
						buttonObject = GameObject.Find ("0").transform.GetChild (GameObject.Find ("0").transform.childCount - 1).gameObject;
					}
					else {															//row selanjutnya (last bukan termasuk last row)
						// Cloning by name copies the first object found under that name, and the
						// clone is put beside the shop info block with reset scale and position.
						newButtonGrid = (GameObject) Instantiate (GameObject.Find ("Products_Button_Grid"));
						
						newButtonGrid.transform.parent = GameObject.Find ("Shop_Info").transform.parent;
						newButtonGrid.GetComponent <RectTransform> ().localScale = Vector3.one;
						newButtonGrid.GetComponent <RectTransform> ().localPosition = Vector3.zero;
						
						productBaseObject = newButtonGrid.transform.GetChild (0).FindChild ("Product0_Base_Image").gameObject;
						newButtonGrid.transform.GetChild (0).name = "" + i; 
						
						buttonObject = newButtonGrid.transform.GetChild (0).GetChild (newButtonGrid.transform.GetChild (0).childCount - 1).gameObject;
					}
				}
				else if(i/2 == 0) {													//row pertama
					productBaseObject = GameObject.Find("1").transform.FindChild("Product0_Base_Image").gameObject;
					GameObject.Find ("1").name = "" + i;
					buttonObject = GameObject.Find ("1").transform.GetChild (GameObject.Find ("1").transform.childCount - 1).gameObject;
				}
				else {																//row selanjutnya
					// Relies on newButtonGrid having been created by the previous even iteration.
					productBaseObject =newButtonGrid.transform.GetChild (1).FindChild ("Product0_Base_Image").gameObject;
					newButtonGrid.transform.GetChild (1).name = "" + i; 
					
					buttonObject = newButtonGrid.transform.GetChild (1).GetChild (newButtonGrid.transform.GetChild (1).childCount - 1).gameObject;
				}
				
				productBaseObject.transform.FindChild ("Product0_Name_Text").GetComponent <Text> ().text = json ["data"] ["products"][i] ["name"];
				productBaseObject.transform.FindChild ("Product0_Price_Text").GetComponent <Text> ().text = "Rp " + (string) json ["data"] ["products"][i] ["price"];
				
				productBaseObject.transform.FindChild ("Product0_Comment").GetComponent <Image> ().enabled = true;
				
				GameObject comment = productBaseObject.transform.FindChild ("Product0_Comment").gameObject;
				GameObject love = productBaseObject.transform.FindChild ("Product0_Love").gameObject;
				
				comment.transform.FindChild ("Product0_Comment_Text").GetComponent <Text> ().text =  json ["data"] ["products"] [i] ["discussions"];
				love.transform.FindChild ("Product0_Love_Text").GetComponent <Text> ().text = json ["data"] ["products"] [i] ["love"];
				
				productBaseObject.transform.FindChild ("Product0_Highlight").GetComponent <Image> ().enabled = true;
				
				// The last child of each product slot is renamed to the product's _id, and its
				// button script is enabled only after the slot is filled.
				productBaseObject.transform.parent.GetChild (productBaseObject.transform.parent.GetChildCount () - 1).name = json ["data"] ["products"] [i] ["_id"];
				buttonObject.GetComponent <Shop_Page_Product_Button> ().enabled = true;
			}

			// Hides unused slots: no products hides the whole first row, one product hides its
			// right slot, and any other odd count hides and unnames the right slot of the last
			// clone.
			if (json ["data"] ["products"].Count == 0) {
				GameObject.Find ("Products_Button_Grid").SetActive (false);
			}
			else if (json ["data"] ["products"].Count == 1) {
				GameObject.Find ("Products_Button_Grid").transform.GetChild (1).gameObject.SetActive (false);
			}
			else if (json ["data"] ["products"].Count % 2 != 0) {
				newButtonGrid.transform.GetChild(1).gameObject.SetActive(false);
				newButtonGrid.transform.GetChild(1).name = string.Empty;
			}
			
			if (json ["data"] ["reviews"].Count > 0) {
				reviewScrollContent.transform.parent.gameObject.SetActive(true);
				reviewEmptyText.SetActive (false);
				for(int i = 0; i < json ["data"] ["reviews"].Count; i++) {
					if(i > 0) {
						// Each new review is cloned from the previously filled item, so it
						// inherits that item's texts and stars until overwritten; this is why
						// every star is set both on and off below.
						reviewItem = (GameObject) Instantiate (reviewItem);
						reviewItem.transform.parent = reviewScrollContent.transform;
						reviewItem.GetComponent <RectTransform>().localScale = Vector3.one;
						reviewItem.GetComponent <RectTransform>().localPosition = Vector3.zero;
					}
					
					reviewItem.transform.FindChild ("Reviewer_Text").GetComponent <Text>().text = json ["data"] ["reviews"] [i] ["user_name"];
					reviewItem.transform.FindChild ("Review_Content_Text").GetComponent <Text>().text = json ["data"] ["reviews"] [i] ["message"];
					reviewItem.transform.FindChild ("Review_Time_Text").GetComponent <Text>().text = json ["data"] ["reviews"] [i] ["time"];
					// Each reviewer picture loads in its own coroutine, tied to this item by
					// reference, so later clones do not redirect it.
					StartCoroutine (DownloadAndSetReviewerThumbnail (json ["data"] ["reviews"] [i] ["user_pict"], reviewItem));
	
					float reviewItemRatingScore = float.Parse (json ["data"] ["reviews"] [i] ["star"]);
					
					if (reviewItemRatingScore >= 1)
						reviewItem.transform.FindChild ("Shop_Review_Rating").GetChild (0).GetChild (0).gameObject.SetActive (true);
					else
						reviewItem.transform.FindChild ("Shop_Review_Rating").GetChild (0).GetChild (0).gameObject.SetActive (false);
					
					if (reviewItemRatingScore >= 2)
						reviewItem.transform.FindChild ("Shop_Review_Rating").GetChild (1).GetChild (0).gameObject.SetActive (true);
					else
						reviewItem.transform.FindChild ("Shop_Review_Rating").GetChild (1).GetChild (0).gameObject.SetActive (false);
					
					if (reviewItemRatingScore >= 3)
						reviewItem.transform.FindChild ("Shop_Review_Rating").GetChild (2).GetChild (0).gameObject.SetActive (true);
					else
						reviewItem.transform.FindChild ("Shop_Review_Rating").GetChild (2).GetChild (0).gameObject.SetActive (false);
					
					if (reviewItemRatingScore >= 4)
						reviewItem.transform.FindChild ("Shop_Review_Rating").GetChild (3).GetChild (0).gameObject.SetActive (true);
					else
						reviewItem.transform.FindChild ("Shop_Review_Rating").GetChild (3).GetChild (0).gameObject.SetActive (false);
					
					if (reviewItemRatingScore >= 5)
						reviewItem.transform.FindChild ("Shop_Review_Rating").GetChild (4).GetChild (0).gameObject.SetActive (true);
					else
						reviewItem.transform.FindChild ("Shop_Review_Rating").GetChild (4).GetChild (0).gameObject.SetActive (false);
				}
			}
			else {
				// With no reviews, the button that opens the review set is hidden.
				shopReviewButton.SetActive (false);
			}
		}
	}
	
	/// <summary>
	/// Fills the thumbnail box along the shorter side and lets the longer side overflow while
	/// keeping the aspect ratio. A 200x400 picture becomes 160.7 wide and 400*162.9/200 = 325.8
	/// high; a 400x200 picture becomes 321.4 wide and 162.9 high.
	/// </summary>
	public void resizeThumbnailObject (GameObject thumbObj, Rect spriteRect) {
		if(spriteRect.width <= spriteRect.height)
			thumbObj.GetComponent<RectTransform>().sizeDelta = new Vector2(160.7f, spriteRect.height * 162.9f/spriteRect.width);
		else
			thumbObj.GetComponent<RectTransform>().sizeDelta = new Vector2(spriteRect.width * 160.7f/spriteRect.height, 162.9f);
	}
	
	/// <summary>
	/// Cached seller picture is "&lt;sellerID&gt;.jpg" in the persistent data path; a hit loads
	/// from disk, a miss downloads from the seller's image folder, shows it and writes it as JPG
	/// for next time.
	/// </summary>
	public IEnumerator DownloadAndSetSellerThumbnail () {
		Texture2D thumbnailTexture;
		Sprite thumbnail;
		byte[] bytes;
		
		if(!File.Exists (Application.persistentDataPath + "/" + sellerID + ".jpg")) {
			string thumb_path = SylelinPath.image + "/" + sellerID + "/" + json ["data"] ["pict"];
			WWW thumb = new WWW(thumb_path);
			
			yield return thumb;
			
			// A failed download leaves the picture as it was, and uncached.
			if(!string.IsNullOrEmpty(thumb.error)) {
				thumb.Dispose ();
				yield break;
			}
			
			// The 240x240 size is only an initial size; loading the image resizes the texture to
			// the picture, so the sprite rect uses the real dimensions.
			thumbnailTexture = new Texture2D(240, 240, TextureFormat.RGBA32, false);
			thumb.LoadImageIntoTexture (thumbnailTexture);
			
			thumb.Dispose ();
			
			thumbnail = Sprite.Create(thumbnailTexture, 
			                          new Rect(0,0,thumbnailTexture.width, thumbnailTexture.height), 
			                          new Vector2(0.5f, 0.5f));
			
			// The target is found by name at the moment the picture is ready, not held from the
			// start.
			thumbnailObjectToSet = GameObject.Find ("Profile_Pict");
			thumbnailObjectToSet.GetComponent <Image> ().sprite = thumbnail;
			resizeThumbnailObject (thumbnailObjectToSet, thumbnail.rect);
			
			bytes = thumbnailTexture.EncodeToJPG ();
			File.WriteAllBytes (Application.persistentDataPath + "/" + sellerID + ".jpg", bytes);
			
			thumb = null;
			thumbnailTexture = null;
			thumbnail = null;
			bytes = null;
		}
		else {
			bytes = File.ReadAllBytes (Application.persistentDataPath  + "/" + sellerID + ".jpg");
			
			thumbnailTexture = new Texture2D(240, 240, TextureFormat.RGBA32, false);
			thumbnailTexture.LoadImage (bytes);
			
			thumbnail = Sprite.Create(thumbnailTexture, 
			                          new Rect(0,0,thumbnailTexture.width, thumbnailTexture.height), 
			                          new Vector2(0.5f, 0.5f));
			thumbnailObjectToSet = GameObject.Find ("Profile_Pict");
			thumbnailObjectToSet.GetComponent <Image> ().sprite = thumbnail;
			resizeThumbnailObject (thumbnailObjectToSet, thumbnail.rect);
			
			bytes = null;
			thumbnailTexture = null;
			thumbnail = null;
		}
	}
	
	/// <summary>
	/// Same cache-or-download flow for a reviewer picture, but the cache name is the picture path
	/// with each '/' replaced by '_', so "a/b.jpg" is stored as "a_b.jpg". The sprite is set
	/// without resizing.
	/// </summary>
	public IEnumerator DownloadAndSetReviewerThumbnail (string imgName, GameObject reviewItem) {
		Texture2D thumbnailTexture;
		Sprite thumbnail;
		byte[] bytes;
		
		if(!File.Exists (Application.persistentDataPath + "/" + imgName.Replace('/', '_'))) {
			string thumb_path = SylelinPath.image + "/" + imgName;
			WWW thumb = new WWW(thumb_path);
			
			yield return thumb;
			
			// A failed download leaves the picture as it was, and uncached.
			if(!string.IsNullOrEmpty(thumb.error)) {
				thumb.Dispose ();
				yield break;
			}
			
			thumbnailTexture = new Texture2D(163, 163, TextureFormat.RGBA32, false);
			thumb.LoadImageIntoTexture (thumbnailTexture);
			thumb.Dispose ();
			
			thumbnail = Sprite.Create(thumbnailTexture, 
			                          new Rect(0,0,thumbnailTexture.width, thumbnailTexture.height), 
			                          new Vector2(0.5f, 0.5f));
			
			reviewItem.transform.FindChild ("Reviewer_Image").GetComponent <Image> ().sprite = thumbnail;
			
			bytes = thumbnailTexture.EncodeToJPG ();
			File.WriteAllBytes (Application.persistentDataPath + "/" + imgName.Replace('/', '_'), bytes);
			
			thumb = null;
			thumbnailTexture = null;
			thumbnail = null;
			bytes = null;
		}
		else {
			bytes = File.ReadAllBytes (Application.persistentDataPath + "/" + imgName.Replace('/', '_'));
			
			thumbnailTexture = new Texture2D(163, 163, TextureFormat.RGBA32, false);
			thumbnailTexture.LoadImage (bytes);
			
			thumbnail = Sprite.Create(thumbnailTexture, 
			                          new Rect(0,0,thumbnailTexture.width, thumbnailTexture.height), 
			                          new Vector2(0.5f, 0.5f));
			reviewItem.transform.FindChild ("Reviewer_Image").GetComponent <Image> ().sprite = thumbnail;
			
			bytes = null;
			thumbnailTexture = null;
			thumbnail = null;
		}
	}
	
	/// <summary>
	/// The clicked button is not used; every product opens the same "Product Detail" overlay with
	/// an empty parameter.
	/// </summary>
	public void OnProductButtonClick (GameObject btn) {
		allController.PushOverlay ("Product Detail", string.Empty);
	}

	public void OnMenuButtonClick () {
		menuView.SetActive (!menuView.active);
	}

	public void ToggleReviewSet () {
		reviewSet.SetActive (!reviewSet.active);
	}

	public void GetFileNameListInPersistentDataPath () {
		DirectoryInfo info = new DirectoryInfo (Application.persistentDataPath);
		fileInfo = info.GetFiles ();
	}
	
	/// <summary>
	/// Writes at most one queued texture per call and only on every 20th frame, as
	/// "Thumbnail_&lt;ID&gt;.jpg", then refreshes the file list so it includes the new file.
	/// </summary>
	public void SaveToDisk () {
		if(queueToWriteTexture.Count > 0 && counter%20 == 0) {
			Texture2D textureToSave = (Texture2D) queueToWriteTexture [0];
			string ID = (string) queueToWriteID [0];
			
			byte[] imgToSave = textureToSave.EncodeToJPG ();
			File.WriteAllBytes (Application.persistentDataPath + "/" + "Thumbnail_" + ID + ".jpg", imgToSave);
			
			queueToWriteTexture.RemoveAt (0);
			queueToWriteID.RemoveAt (0);
			
			GetFileNameListInPersistentDataPath ();
		}
	}
	
	/// <summary>
	/// Loads one queued JPG per call and sets it as the sprite of the "Product0_Button_Image" child
	/// under the object whose name was queued with it. A missing file or object is not checked for
	/// here.
	/// </summary>
	public void ReadFromDisk () {
		if (queueToReadTexture.Count > 0) {
			string pictNameToLoad = (string) queueToReadTexture [0];
			string ID = (string) queueToReadID [0];
			string nameToSet = (string) queueToReadName [0];
			
			byte [] jpgBytes = File.ReadAllBytes(Application.persistentDataPath + "/" + pictNameToLoad + ".jpg");
			loadedTexture = new Texture2D(240,240, TextureFormat.RGBA32, false);
			loadedTexture.LoadImage (jpgBytes);
			
			thumbnailGameObject = GameObject.Find (nameToSet).transform.FindChild ("Product0_Button_Image").gameObject;
			thumbnailGameObject.GetComponent<Image>().sprite = Sprite.Create(loadedTexture, 
			                                                                 new Rect(0,0,loadedTexture.width, loadedTexture.height), 
			                                                                 new Vector2(0.5f, 0.5f));
			loadedTexture = null;
			jpgBytes = null;
			
			// The three arrays are dequeued together to keep their entries aligned.
			queueToReadTexture.RemoveAt (0);
			queueToReadID.RemoveAt (0);
			queueToReadName.RemoveAt (0);
		}
	}
}
