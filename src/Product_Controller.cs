/*
 * Drives a product list screen that shows one category, a promo or cached results as a scrolling
 * grid of reused buttons, in either a two-column or a three-column layout chosen by viewID. Start
 * reads the screen parameters from All_Controller and loads the first page through the
 * GetProductThumbnail coroutine. That coroutine fetches the product JSON once per category, caches
 * it in allController.productJSON, and writes names, prices and button ids into one of two pools.
 * Update watches the content's scroll offset, steps to the next or previous page, moves the pool
 * that left view past the other one and refills it. While the loading icon is hidden, Update also
 * drains the queues of thumbnails to save as JPG files and to read back into button images, one
 * entry at a time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using Holoville.HOTween.Plugins;
using Holoville.HOTween.Plugins.Core;
using SimpleJSON;
using UnityScript.Lang;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Each layout has two pools that leapfrog each other. A two-column page holds 10 products in 5
/// rows of 470 units (2350), and a three-column page holds 24 products in 8 rows of 240 (1920).
/// Moving a pool by two page heights (4700 or 3840) therefore places it just after or just before
/// the other pool. Page parity picks the pool, so pages 1, 3 and 5 use Pool1, and pages 2, 4 and 6
/// use Pool2.
/// </summary>
[System.Serializable]
public class Product_Controller : MonoBehaviour
{
	/// <summary>
	/// Compared against VIEW_2_GRIDS (1) and VIEW_3_GRIDS (2). Any other value loads no page,
	/// though Update still tracks scrolling and moves pools.
	/// </summary>
	public int viewID;
	
	//UI Text element
	private Text headerTitle;
	
	//GameObject
	public GameObject[] productNameTexts;
	
	//Header
	public GameObject cartNotif;
	/// <summary>
	/// Its active state gates disk I/O: Update counts frames and runs SaveToDisk and ReadFromDisk
	/// only while it is hidden. GetProductThumbnail hides it once data is available or the request
	/// fails.
	/// </summary>
	public GameObject loadingIcon;
	
	public GameObject shadow;
	// Local scroll view
	public GameObject scrollView;
	
	public GameObject subheader;
	
	/// <summary>
	/// Current 1-based page of the two-column layout; scrollIDPostColumn is the same for three
	/// columns. Update advances both from the shared scroll offset whatever the view, but only the
	/// active one triggers loading.
	/// </summary>
	public int scrollIDPost;
	public int scrollIDPostColumn;
	
	/// <summary>
	/// Its anchoredPosition.y is the scroll offset that Update compares with page thresholds. Its
	/// sizeDelta.y is set from the product count so the list can reach the last row.
	/// </summary>
	public RectTransform scrollContent;
	
	/// <summary>
	/// Used as a set of file names in persistentDataPath, where each key maps to 1. It is filled
	/// from the directory listing and by SaveToDisk after each write.
	/// </summary>
	public System.Collections.Hashtable fileList;	
	/// <summary>
	/// Parallel with queueToUse: the texture at index 0 is saved under the data index at index 0 of
	/// queueToUse, and both are removed together.
	/// </summary>
	public UnityScript.Lang.Array queueToWrite = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array queueToUse = new UnityScript.Lang.Array();
	
	/// <summary>
	/// Parallel read queues holding the file name without extension, the expected Product_Button
	/// id, and the path under scrollContent of the target button. ReadFromDisk consumes index 0 of
	/// all three together.
	/// </summary>
	public UnityScript.Lang.Array queueToRead = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array queueToThrow = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array queueToAssure = new UnityScript.Lang.Array();
	
	// Google analytics controller
	public GoogleAnalyticsV3 googleAnalytics;

	// Functional variables
	private All_Controller allController;
	/// <summary>
	/// Scratch references for the read in progress; each ReadFromDisk pass overwrites them.
	/// </summary>
	private Texture2D loadedTexture;
	private GameObject thumbnailGameObject;
	
	/// <summary>
	/// Frames counted while the loading icon is hidden; SaveToDisk writes only on frames where this
	/// is a multiple of DelayForWriteIO.
	/// </summary>
	private int counter = 0;
	/// <summary>
	/// Milliseconds accumulated from Time.deltaTime * 1000 since the last read; ReadFromDisk waits
	/// until this reaches 50.
	/// </summary>
	private float elapsed = 0f;
	
	//Layout property
	private int VIEW_2_GRIDS = 1;
	private int VIEW_3_GRIDS = 2;
	/// <summary>
	/// Extra content height added to the rows: 153.5 for two columns and 210 for three.
	/// </summary>
	private float OFFSET_2_GRIDS = 153.5f;
	private int OFFSET_3_GRIDS = 210;
	/// <summary>
	/// Boxed bool tested with "as bool? == false". It becomes true once the two-column height is
	/// set, and every three-column fill resets it to false.
	/// </summary>
	private object layoutSet;
	
	// Delay scale
	public int DelayForWriteIO = 30;
	public int DelayForReadIO = 5;
	/// <summary>
	/// Boxed bool that lets GetFileNameListInPersistentDataPath run only on the first load of this
	/// instance that reaches data.
	/// </summary>
	private object IOComplete;

	// Local variables
	private string categoryID;
	/// <summary>
	/// Index into allController.productJSON and productScrollID. Index 8 fetches promo products,
	/// and index 7 gets a fixed header when read from cache.
	/// </summary>
	private int categoryIdx;
	private string promoTitle = string.Empty;

	/// <summary>
	/// Needs objects named All_Controller and Product_Name_Text in the scene; the category, index
	/// and promo values come from allController.GetParams().
	/// </summary>
	public void Start () {
		// Inheriting all controller property
		allController = (All_Controller) GameObject.Find ("All_Controller").GetComponent (typeof(All_Controller));
		allController.productScreen = GameObject.Find ("Product");
		
		// Initialize file list hashtable
		fileList = new System.Collections.Hashtable ();
		
		// Assign variable
		IOComplete = false;
		
		elapsed = 0f;
		layoutSet = false;
		
		categoryID = allController.GetParams () ["category"].Value;
		categoryIdx = allController.GetParams () ["index"].AsInt;
		allController.categoryIndex = categoryIdx;
		promoTitle = allController.GetParams () ["promo"].Value;
		
		// Display active category title
		headerTitle = (Text) GameObject.Find ("Product_Name_Text").GetComponent (typeof(Text));
	
		// A non-empty promo name takes precedence over the category name and gets its first letter
		// uppercased, so "sale" becomes "Sale". The emptiness check guarantees promoTitle[0]
		// exists.
		if (!string.IsNullOrEmpty(allController.GetParams () ["promo"].Value)) {
			headerTitle.text = promoTitle [0].ToString ().ToUpper () + promoTitle.Substring (1);
		} else {
			headerTitle.text = allController.homeJSON ["categories"] [categoryIdx] ["name"].Value;
		}
		
		// Both layouts start at page 1, so the first load fills Pool1 with products from index 0.
		scrollIDPost = 1;
		scrollIDPostColumn = 1;
		
		CheckForCartNotif ();
		
		if (viewID == VIEW_2_GRIDS)
			StartCoroutine (GetProductThumbnail (scrollIDPost));
		else if (viewID == VIEW_3_GRIDS)
			StartCoroutine (GetProductThumbnail (scrollIDPostColumn));
	}

	public void Update () {
		// Forward threshold for two columns: page n is left past 390 + (n-1)*2350, so page 2
		// starts past 390 and page 3 past 2740. From page 3 on, the pool of page n-2 is moved down
		// 4700 and then refilled with page n, which shares its parity.
		if (scrollContent.anchoredPosition.y > (390 + (scrollIDPost - 1) * 2350)) {
			scrollIDPost++;
			
			if (viewID == VIEW_2_GRIDS)
				allController.productScrollID [categoryIdx] = scrollIDPost;
			
			if (scrollIDPost >= 3)
				DeleteProductThumbnail (scrollIDPost - 2, true, VIEW_2_GRIDS);
			if (viewID == VIEW_2_GRIDS)
				StartCoroutine (GetProductThumbnail (scrollIDPost));
		}
		
		if (scrollIDPost >= 3) {
			// The backward threshold sits 340 units below the forward one: page 3 is entered past
			// 2740 but left only below 2400, so small jitters do not toggle pages. Page n-2 is
			// loaded into the current pool before that pool is moved up 4700, using the old page
			// number.
			if (scrollContent.anchoredPosition.y < (2400 + (scrollIDPost - 3) * 2350)) {
				if (viewID == VIEW_2_GRIDS)
					StartCoroutine (GetProductThumbnail (scrollIDPost - 2));
				scrollIDPost--;
				DeleteProductThumbnail (scrollIDPost + 1, false, VIEW_2_GRIDS);
			}
		}
		
		// Same scheme for three columns with 1920-unit pages: page 3 is entered past 2310 and left
		// below 1980, a gap of 330.
		if (scrollContent.anchoredPosition.y > (390 + (scrollIDPostColumn - 1) * 1920)) {
			scrollIDPostColumn++;
			
			if (viewID == VIEW_3_GRIDS)
				allController.productScrollID [categoryIdx] = scrollIDPostColumn;
			
			if (scrollIDPostColumn >= 3)
				DeleteProductThumbnail (scrollIDPostColumn - 2, true, VIEW_3_GRIDS);
			if (viewID == VIEW_3_GRIDS)
				StartCoroutine (GetProductThumbnail (scrollIDPostColumn));
		}
		
		if (scrollIDPostColumn >= 3) {
			if (scrollContent.anchoredPosition.y < (1980 + (scrollIDPostColumn - 3) * 1920)) {
				if (viewID == VIEW_3_GRIDS)
					StartCoroutine (GetProductThumbnail (scrollIDPostColumn - 2));
				scrollIDPostColumn--;
				DeleteProductThumbnail (scrollIDPostColumn + 1, false, VIEW_3_GRIDS);
			}
		}
		
		// Disk queues are served only after the loading icon is hidden; counter and elapsed stop
		// advancing while it shows.
		if (!loadingIcon.active) {
			counter++;
			
			elapsed += Time.deltaTime * 1000;
			SaveToDisk ();
			ReadFromDisk ();
		}
		
		if (Input.GetKeyDown ("escape")) {
			Back ();
		}
	}

	public void Back() {
		allController.Back ();
	}

	/// <summary>
	/// Writes at most one queued texture per call, and only on frames where counter is a multiple
	/// of DelayForWriteIO (every 30th frame by default). A DelayForWriteIO of 0 makes the modulo
	/// throw.
	/// </summary>
	public void SaveToDisk () {
		if (queueToWrite.length > 0) {
			if (counter % DelayForWriteIO == 0) {
				Texture2D rawTexture = (Texture2D) queueToWrite [0];
				int id = (int) queueToUse [0];
				
				byte[] bytes = rawTexture.EncodeToJPG ();
				// The file name comes from the product's _id in the current category, so a product
				// maps to the same file on every visit. The key added to fileList is built the
				// same way.
				File.WriteAllBytes (Application.persistentDataPath + "/" + "Thumbnail_" + allController.productJSON [categoryIdx] ["data"] [id] ["_id"] + ".jpg", bytes);
				
				queueToWrite.RemoveAt (0);
				queueToUse.RemoveAt (0);
				fileList ["Thumbnail_" + allController.productJSON [categoryIdx] ["data"] [id] ["_id"] + ".jpg"] = 1;
			}
		}
	}

	/// <summary>
	/// Reads one queued file once 50 ms have accumulated. elapsed resets only when a read happens,
	/// so after an idle spell the next entry is read at once.
	/// </summary>
	public void ReadFromDisk() {
		if (queueToRead.length > 0) {
			if (elapsed >= 50f) {
				elapsed = 0f;
				
				string rawString = (string) queueToRead [0];
				int throwID = (int) queueToThrow [0];
				string assureScrollID = (string) queueToAssure [0];
				
				byte[] bytes = File.ReadAllBytes (Application.persistentDataPath + "/" + rawString + ".jpg");
				// The 240x240 size is only a starting point, since LoadImage resizes the texture
				// to the decoded image.
				loadedTexture = new Texture2D (240, 240, TextureFormat.RGBA32, false);
				loadedTexture.LoadImage (bytes);
				// The queued path must lead, under scrollContent, to an object with a
				// Product0_Button_Image child, or the lookup fails.
				thumbnailGameObject = scrollContent.gameObject.transform.Find (assureScrollID + "/" + "Product0_Button_Image").gameObject;
				// The button may have been given to another page since this read was queued. The
				// sprite is set only if its id still matches, else the texture read for it is
				// destroyed; the entry is removed from the queue either way.
				if (((Product_Button) thumbnailGameObject.GetComponent (typeof(Product_Button))).id == throwID)
					((Image) thumbnailGameObject.GetComponent (typeof(Image))).sprite = Sprite.Create (loadedTexture, new Rect (0.0f, 0.0f, loadedTexture.width, loadedTexture.height), new Vector2 (0.5f, 0.5f));
				else
					Destroy (loadedTexture);
				loadedTexture = null;
				bytes = null;
				
				queueToRead.RemoveAt (0);
				queueToThrow.RemoveAt (0);
				queueToAssure.RemoveAt (0);
			}
		}
	}

	/// <summary>
	/// Stores names only, not paths, matching the Thumbnail_ keys that SaveToDisk adds.
	/// </summary>
	public void GetFileNameListInPersistentDataPath() {
		var info = new DirectoryInfo (Application.persistentDataPath);
		var fileInfo = info.GetFiles ();
		
		foreach (FileInfo file in fileInfo) {
			fileList [file.Name] = 1;
		}
	}

	/// <summary>
	/// A zero count leaves the badge as it is; it is not hidden here.
	/// </summary>
	public void CheckForCartNotif() {
		if (PlayerPrefs.GetInt ("Cart_Notification") != 0) {
			cartNotif.SetActive (true);
			((GameObject.Find ("Notif_Count_Text")).GetComponent (typeof(Text)) as Text).text = "" + PlayerPrefs.GetInt ("Cart_Notification");
		}
	}

	/// <summary>
	/// Deletes nothing: it moves the pool of page id by two page heights, downward when scrolling
	/// down and upward otherwise, so it lands beyond the other pool. Even ids pick Pool2 and odd
	/// ids pick Pool1. For example, two columns, id 1, scrolling down changes Pool1's y from y to y
	/// - 4700.
	/// </summary>
	public void DeleteProductThumbnail(int id, bool isScrollingDown, int view) {
		if (view == VIEW_2_GRIDS) {
			if (isScrollingDown) {
				if (id % 2 == 0) {
					var yPos = (((RectTransform) scrollView.transform.FindChild ("Content/Products_Button_Grid/Pool2").gameObject.GetComponent (typeof(RectTransform))).anchoredPosition.y - 4700);
					var pos = (((RectTransform) scrollView.transform.FindChild ("Content/Products_Button_Grid/Pool2").gameObject.GetComponent (typeof(RectTransform))).anchoredPosition);
					pos.y = yPos;
					(((RectTransform) scrollView.transform.FindChild ("Content/Products_Button_Grid/Pool2").gameObject.GetComponent (typeof(RectTransform))).anchoredPosition) = pos;
				} else {
					var yPos = (((RectTransform) scrollView.transform.FindChild ("Content/Products_Button_Grid/Pool1").gameObject.GetComponent (typeof(RectTransform))).anchoredPosition.y - 4700);
					var pos = (((RectTransform) scrollView.transform.FindChild ("Content/Products_Button_Grid/Pool1").gameObject.GetComponent (typeof(RectTransform))).anchoredPosition);
					pos.y = yPos;
					(((RectTransform) scrollView.transform.FindChild ("Content/Products_Button_Grid/Pool1").gameObject.GetComponent (typeof(RectTransform))).anchoredPosition) = pos;
				}
			} else {
				if (id % 2 == 0) {
					var yPos = (((RectTransform) scrollView.transform.FindChild ("Content/Products_Button_Grid/Pool2").gameObject.GetComponent (typeof(RectTransform))).anchoredPosition.y + 4700);
					var pos = (((RectTransform) scrollView.transform.FindChild ("Content/Products_Button_Grid/Pool2").gameObject.GetComponent (typeof(RectTransform))).anchoredPosition);
					pos.y = yPos;
					(((RectTransform) scrollView.transform.FindChild ("Content/Products_Button_Grid/Pool2").gameObject.GetComponent (typeof(RectTransform))).anchoredPosition) = pos;
				} else {
					var yPos = (((RectTransform) scrollView.transform.FindChild ("Content/Products_Button_Grid/Pool1").gameObject.GetComponent (typeof(RectTransform))).anchoredPosition.y + 4700);
					var pos = (((RectTransform) scrollView.transform.FindChild ("Content/Products_Button_Grid/Pool1").gameObject.GetComponent (typeof(RectTransform))).anchoredPosition);
					pos.y = yPos;
					(((RectTransform) scrollView.transform.FindChild ("Content/Products_Button_Grid/Pool1").gameObject.GetComponent (typeof(RectTransform))).anchoredPosition) = pos;
				}
			}
		} else if (view == VIEW_3_GRIDS) {
			// Three-column pools move by 3840, twice the 1920-unit page height.
			if (isScrollingDown) {
				if (id % 2 == 0) {
					var yPos = (((RectTransform) scrollView.transform.FindChild ("Content/Products_Button_Column/Pool2").gameObject.GetComponent (typeof(RectTransform))).anchoredPosition.y - 3840);
					var pos = (((RectTransform) scrollView.transform.FindChild ("Content/Products_Button_Column/Pool2").gameObject.GetComponent (typeof(RectTransform))).anchoredPosition);
					pos.y = yPos;
					(((RectTransform) scrollView.transform.FindChild ("Content/Products_Button_Column/Pool2").gameObject.GetComponent (typeof(RectTransform))).anchoredPosition) = pos;
				} else {
					var yPos = (((RectTransform) scrollView.transform.FindChild ("Content/Products_Button_Column/Pool1").gameObject.GetComponent (typeof(RectTransform))).anchoredPosition.y - 3840);
					var pos = (((RectTransform) scrollView.transform.FindChild ("Content/Products_Button_Column/Pool1").gameObject.GetComponent (typeof(RectTransform))).anchoredPosition);
					pos.y = yPos;
					(((RectTransform) scrollView.transform.FindChild ("Content/Products_Button_Column/Pool1").gameObject.GetComponent (typeof(RectTransform))).anchoredPosition) = pos;
				}
			} else {
				if (id % 2 == 0) {
					var yPos = (((RectTransform) scrollView.transform.FindChild ("Content/Products_Button_Column/Pool2").gameObject.GetComponent (typeof(RectTransform))).anchoredPosition.y + 3840);
					var pos = (((RectTransform) scrollView.transform.FindChild ("Content/Products_Button_Column/Pool2").gameObject.GetComponent (typeof(RectTransform))).anchoredPosition);
					pos.y = yPos;
					(((RectTransform) scrollView.transform.FindChild ("Content/Products_Button_Column/Pool2").gameObject.GetComponent (typeof(RectTransform))).anchoredPosition) = pos;
				} else {
					var yPos = (((RectTransform) scrollView.transform.FindChild ("Content/Products_Button_Column/Pool1").gameObject.GetComponent (typeof(RectTransform))).anchoredPosition.y + 3840);
					var pos = (((RectTransform) scrollView.transform.FindChild ("Content/Products_Button_Column/Pool1").gameObject.GetComponent (typeof(RectTransform))).anchoredPosition);
					pos.y = yPos;
					(((RectTransform) scrollView.transform.FindChild ("Content/Products_Button_Column/Pool1").gameObject.GetComponent (typeof(RectTransform))).anchoredPosition) = pos;
				}
			}
		}
	}

	/// <summary>
	/// Uppercases only the first character and leaves the rest unchanged, so "flash SALE" becomes
	/// "Flash SALE". An empty string makes Substring throw.
	/// </summary>
	public string ToTitleCase(string str) {
		return str.Substring (0, 1).ToUpper () + str.Substring (1, str.Length - 1);
	}
	
	// Get product thumbnails
	public IEnumerator GetProductThumbnail (int id) {
		//Disable overlay blocker
		subheader.SetActive(false);
		
		// Fills page id of the active layout. The first call for a category sends a request, waits
		// a second and caches the parsed JSON. Later calls read the cache and fill without
		// yielding, so the pool is filled within the same call that Update makes.
		Vector2 rectPos;
		
		//Scroll view to Top
		rectPos = ((RectTransform) scrollView.GetComponent (typeof(RectTransform))).anchoredPosition;
		((RectTransform) scrollView.GetComponent (typeof(RectTransform))).anchoredPosition = new Vector2 (rectPos.x, -1.5f);
		
		// If there is no data then send HTTP request
		if (allController.productJSON[categoryIdx] == null) {
			// Index 8 requests products of the promo named promoTitle; any other index requests
			// the category with at most 495 products.
			WWW cat_get = null;
			print("index: "+categoryIdx);
			if(categoryIdx == 8) {
				print("API call: " + SylelinPath.server + "/promo/products?name="+promoTitle);
				cat_get = new WWW(SylelinPath.server + "/promo/products?name="+promoTitle);
			} else {
				print("API call: " + SylelinPath.server + "/product/category?" + "category=" + categoryID + "&limit=495");
				cat_get = new WWW(SylelinPath.server + "/product/category?" + "category=" + categoryID + "&limit=495");
			}
			yield return cat_get;
			
			// On failure the loading icon is hidden and a toast is shown, but scrollView is not
			// activated and nothing is cached. The next call therefore sends the request again.
			if(!string.IsNullOrEmpty(cat_get.error)) {
				loadingIcon.SetActive(false);
				StartCoroutine(BasicFunctions.ShowErrorToast(cat_get.error));
			} else {
				if(IOComplete as bool? == false) {
					GetFileNameListInPersistentDataPath();
					IOComplete = true;
				}
				
				yield return new WaitForSeconds(1f);
				
				scrollView.SetActive(true);
				loadingIcon.SetActive(false);
				shadow.SetActive(false);
				
				var json = SimpleJSON.JSON.Parse(cat_get.text); 
				// Once cached, every later page load for this category, including those triggered
				// by Update, takes the branch that skips the request.
				allController.productJSON[categoryIdx] = json;
			
				// Sized for the three-column page of 24 entries; two columns use the first 10.
				if(productNameTexts.Length == 0)
					productNameTexts = new GameObject[24];
				
				//2 COLUMN
				if(viewID == VIEW_2_GRIDS){
					googleAnalytics.LogScreen("Category-2Column");
					
					// Set content layout
					if(layoutSet as bool? == false) {
						// Height is 153.5 + rows * 470 with two products per row: 45 products give
						// 23 rows and 153.5 + 10810 = 10963.5. It is set once and kept while
						// layoutSet is true.
						var layoutHeight = OFFSET_2_GRIDS + Mathf.CeilToInt(json["data"].Count/2f)*470;
						var layout = scrollContent.sizeDelta;
						layout.y = layoutHeight;
						scrollContent.sizeDelta = layout;
						layoutSet = true;
					}
				
					// Fills items 1-10 of the pool for page id. Each button's id is its data
					// index, so page 3 item 1 gets 10*2 + 0 = 20, which ReadFromDisk compares
					// before setting a thumbnail.
					for(int i = 1; i < 11; i++) {
						if(id%2 == 0)
							productNameTexts[i-1] = (scrollView.transform.FindChild("Content/Products_Button_Grid/Pool" + 2 + "/Product" + i + "_Button/Product0_Base_Image/Product0_Name_Text").gameObject);
						else
							productNameTexts[i-1] = (scrollView.transform.FindChild("Content/Products_Button_Grid/Pool" + 1 + "/Product" + i + "_Button/Product0_Base_Image/Product0_Name_Text").gameObject);
						
						((Product_Button)(productNameTexts[i-1].transform.parent.parent.FindChild("Product0_Button_Image").gameObject.GetComponent(typeof(Product_Button)))).id = 10*(id-1) + i-1;
						
						// Two-column items show the full name, shop name, comment and love counts.
						// The three-column layout shows only a shortened name and a price.
						var title = json["data"][10*(id-1)+i-1]["name"].Value;
						((Text) productNameTexts[i-1].GetComponent(typeof(Text))).text = title;
						var shopName = json["data"][10*(id-1)+i-1]["shop_name"].Value;
						((Text) productNameTexts[i-1].transform.parent.FindChild("Product0_Stock_Text").gameObject.GetComponent(typeof(Text))).text = shopName;
						
						// An empty price clears the text so a reused item does not keep an earlier
						// page's price; any other price is prefixed with Rp.
						if(json["data"][10*(id-1)+i-1]["price"].Value != string.Empty)
							((Text) productNameTexts[i-1].transform.parent.FindChild("Product0_Price_Text").gameObject.GetComponent(typeof(Text))).text = "Rp" + json["data"][10*(id-1)+i-1]["price"];
						else 
							((Text) productNameTexts[i-1].transform.parent.FindChild("Product0_Price_Text").gameObject.GetComponent(typeof(Text))).text = String.Empty;
						
						((Text) productNameTexts[i-1].transform.parent.FindChild("Product0_Comment/Product0_Comment_Text").gameObject.GetComponent(typeof(Text))).text = "" + json["data"][10*(id-1)+i-1]["discussions"];
						((Text) productNameTexts[i-1].transform.parent.FindChild("Product0_Love/Product0_Love_Text").gameObject.GetComponent(typeof(Text))).text = "" + json["data"][10*(id-1)+i-1]["love"];
					}
				} 
				//3 COLUMN
				else if(viewID == VIEW_3_GRIDS){
					googleAnalytics.LogScreen("Category-3Column");
					// Here the height is set again on every call, unlike the two-column layout,
					// which uses layoutSet; that is cleared, so a switch back to two columns sets its
					// height again. For example, 50 products make 17 rows, so 210 + 4080 = 4290.
					float height = OFFSET_3_GRIDS + Mathf.CeilToInt(json["data"].Count/3f)*240;
					var layout = scrollContent.sizeDelta;
					layout.y = height;
					scrollContent.sizeDelta = layout;
					layoutSet = false;
					for(int i = 1; i < 25; i++) {
						if(id%2 == 0)
							productNameTexts[i-1] = (scrollView.transform.FindChild("Content/Products_Button_Column/Pool" + 2 + "/Product" + i + "_Button/Product0_Base_Image/Product0_Name_Text").gameObject);
						else
							productNameTexts[i-1] = (scrollView.transform.FindChild("Content/Products_Button_Column/Pool" + 1 + "/Product" + i + "_Button/Product0_Base_Image/Product0_Name_Text").gameObject);
					
						((Product_Button)(productNameTexts[i-1].transform.parent.parent.FindChild("Product0_Button_Image").gameObject.GetComponent(typeof(Product_Button)))).id = 24*(id-1) + i-1;
						
						// The first and last characters of the name node's ToString() text are
						// dropped and the rest cut to 16. For example, 22 characters become 20 and
						// then 16, while texts of length 0 or 1 are kept.
						var title = json["data"][24*(id-1)+i-1]["name"].ToString();
						if(title.Length > 1) {
							title = title.Substring(1,title.Length-2);
							
							// Just cut out name if found to be longer than 16 character
							if(title.Length > 16)
								title = title.Substring(0,16);
						}
						
						((Text) productNameTexts[i-1].GetComponent(typeof(Text))).text = title;
						((Text) productNameTexts[i-1].transform.parent.FindChild("Product0_Stock_Text").gameObject.GetComponent(typeof(Text))).text = string.Empty;
						
						if(json["data"][24*(id-1)+i-1]["price"].Value != string.Empty)
							((Text) productNameTexts[i-1].transform.parent.FindChild("Product0_Price_Text").gameObject.GetComponent(typeof(Text))).text = "Rp" + json["data"][24*(id-1)+i-1]["price"];
					}
				}
			}	
		//IF DATA EXIST ALREADY
		} else {
			if(IOComplete as bool? == false) {
				GetFileNameListInPersistentDataPath();
				IOComplete = true;
			}
				
			scrollView.SetActive(true);
			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			
			// Data cached by an earlier load of this category, or stored at index 7 by
			// LoadBannerProducts.
			var json = allController.productJSON[categoryIdx];
			
			// For index 7 the header set in Start is replaced with a fixed search-results title.
			if(categoryIdx == 7) {
				print("Search");
				headerTitle.text = "Hasil Pencarian";
			}
			
			if(productNameTexts.Length == 0)
				productNameTexts = new GameObject[24];
			
			//2 COLUMN
			if(viewID == VIEW_2_GRIDS){
				// Set content layout
				if(layoutSet as bool? == false) {
					var layoutHeight = OFFSET_2_GRIDS + Mathf.CeilToInt(json["data"].Count/2f)*470;
					var layout = scrollContent.sizeDelta;
					layout.y = layoutHeight;
					scrollContent.sizeDelta = layout;
					layoutSet = true;
				}
				
				for(int i = 1; i < 11; i++) {
					if(id%2 == 0)
						productNameTexts[i-1] = (scrollView.transform.FindChild("Content/Products_Button_Grid/Pool" + 2 + "/Product" + i + "_Button/Product0_Base_Image/Product0_Name_Text").gameObject);
					else
						productNameTexts[i-1] = (scrollView.transform.FindChild("Content/Products_Button_Grid/Pool" + 1 + "/Product" + i + "_Button/Product0_Base_Image/Product0_Name_Text").gameObject);
					
					((Product_Button)(productNameTexts[i-1].transform.parent.parent.FindChild("Product0_Button_Image").gameObject.GetComponent(typeof(Product_Button)))).id = 10*(id-1) + i-1;
					
					var title = json["data"][10*(id-1)+i-1]["name"].Value;
					((Text) productNameTexts[i-1].GetComponent(typeof(Text))).text = title;
					var shopName = json["data"][10*(id-1)+i-1]["shop_name"].Value;
					((Text) productNameTexts[i-1].transform.parent.FindChild("Product0_Stock_Text").gameObject.GetComponent(typeof(Text))).text = shopName;
					
					if(json["data"][10*(id-1)+i-1]["price"].Value != string.Empty)
						((Text) productNameTexts[i-1].transform.parent.FindChild("Product0_Price_Text").gameObject.GetComponent(typeof(Text))).text = "Rp" + json["data"][10*(id-1)+i-1]["price"];
					else 
						((Text) productNameTexts[i-1].transform.parent.FindChild("Product0_Price_Text").gameObject.GetComponent(typeof(Text))).text = String.Empty;
					
					((Text) productNameTexts[i-1].transform.parent.FindChild("Product0_Comment/Product0_Comment_Text").gameObject.GetComponent(typeof(Text))).text = "" + json["data"][10*(id-1)+i-1]["discussions"];
					((Text) productNameTexts[i-1].transform.parent.FindChild("Product0_Love/Product0_Love_Text").gameObject.GetComponent(typeof(Text))).text = "" + json["data"][10*(id-1)+i-1]["love"];
				}
			} 
			//3 COLUMN
			else if(viewID == VIEW_3_GRIDS){
				float height = OFFSET_3_GRIDS + Mathf.CeilToInt(json["data"].Count/3f)*240;
				var layout = scrollContent.sizeDelta;
				layout.y = height;
				scrollContent.sizeDelta = layout;
				layoutSet = false;
				// In this branch the array holds each Product0_Button_Image, so its button id is
				// set on that same image. The name and price texts are found from its parent under
				// Product0_Base_Image.
				for(int i = 1; i < 25; i++) {
					if(id%2 == 0)
						productNameTexts[i-1] = (scrollView.transform.FindChild("Content/Products_Button_Column/Pool" + 2 + "/Product" + i + "_Button/Product0_Button_Image").gameObject);
					else
						productNameTexts[i-1] = (scrollView.transform.FindChild("Content/Products_Button_Column/Pool" + 1 + "/Product" + i + "_Button/Product0_Button_Image").gameObject);
					
					((Product_Button)(productNameTexts[i-1].transform.parent.FindChild("Product0_Button_Image").gameObject.GetComponent(typeof(Product_Button)))).id = 24*(id-1) + i-1;
					
					// The pool item may still show an earlier page, so its name and price are set
					// again, cut as on the first load.
					var title = json["data"][24*(id-1)+i-1]["name"].ToString();
					if(title.Length > 1) {
						title = title.Substring(1,title.Length-2);
						if(title.Length > 16)
							title = title.Substring(0,16);
					}
					((Text) productNameTexts[i-1].transform.parent.FindChild("Product0_Base_Image/Product0_Name_Text").gameObject.GetComponent(typeof(Text))).text = title;
					
					if(json["data"][24*(id-1)+i-1]["price"].Value != string.Empty)
						((Text) productNameTexts[i-1].transform.parent.FindChild("Product0_Base_Image/Product0_Price_Text").gameObject.GetComponent(typeof(Text))).text = "Rp" + json["data"][24*(id-1)+i-1]["price"];
					else 
						((Text) productNameTexts[i-1].transform.parent.FindChild("Product0_Base_Image/Product0_Price_Text").gameObject.GetComponent(typeof(Text))).text = String.Empty;
				}
			}
		}
	}

	/// <summary>
	/// Sets the header to "Promo " plus the title-cased promo name and fetches that promo's
	/// products. Only when the data array is non-empty does it record bannerName and store the JSON
	/// at productJSON[7], where GetProductThumbnail reads it as cached data. An empty promoTitle
	/// makes ToTitleCase throw before the request.
	/// </summary>
	public IEnumerator LoadBannerProducts() {
		var headerTitle = (Text) GameObject.Find ("Product_Name_Text").GetComponent (typeof(Text));
		headerTitle.text = "Promo " + ToTitleCase(promoTitle);
		
		var bannerName = promoTitle;
		
		WWW banner_get = new WWW (SylelinPath.server + "/promo/products?name=" + bannerName);
		yield return banner_get;
		
		if (!string.IsNullOrEmpty (banner_get.error)) {
			print ("error: " + banner_get.error);
			StartCoroutine(BasicFunctions.ShowErrorToast(banner_get.error));
		} else {
			print ("isi banner_get: " + banner_get.text);
			var json = JSON.Parse(banner_get.text);
			if(json["data"].Count > 0) {
				allController.bannerName = bannerName;
				allController.productJSON[7] = json;
			}
		}
	}

	/// <summary>
	/// Clears the stored cart count so the next CheckForCartNotif shows no badge; the badge is not
	/// hidden here.
	/// </summary>
	public void OnCartClicked() {
		PlayerPrefs.SetInt ("Cart_Notification", 0);
		allController.PushOverlay("Keranjang Belanja", null);
	}
}
