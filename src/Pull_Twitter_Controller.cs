/*
 * Loads the signed-in user's media from the server's /pull/twitter endpoint, shows it five at a
 * time in a top strip, and lets the user drag pictures into product groups of five slots each
 * below. Start checks the Twitter credentials stored in PlayerPrefs and either starts
 * authentication or calls GetThumbnails directly; Update starts GetThumbnails once authentication
 * reports success. The parsed response stays in twitter_json, and SetTopThumbnails and the paging
 * handlers reuse it, with startIdxTopThumbnail as the first media index on screen. Pointer-down
 * handlers record selectedThumbnail and startPos for the drag and drop handlers that follow.
 * GameObject names carry data, such as the trailing number on a product's name.
 * OnImportFotoClicked gathers the filled groups and passes them to All_Controller.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine.UI;

[System.Serializable]
public class Pull_Twitter_Controller : MonoBehaviour
{
	
	/// <summary>
	/// Marks an empty slot: every emptiness check in this class compares a slot's sprite to this
	/// reference, so a slot counts as filled only when its sprite is a different object.
	/// </summary>
	public Sprite defaultSpriteForThumbnail;
	/// <summary>
	/// World position of the dragged thumbnail's parent at pointer down; every end-drag and drop
	/// handler moves the parent back here.
	/// </summary>
	public Vector3 startPos;
	/// <summary>
	/// Set by the pointer-down handlers and read by the later drop handlers, so a drop assumes a
	/// down event came first in the same gesture.
	/// </summary>
	public GameObject selectedThumbnail;
	public GameObject cover;
	public GameObject tutorialPull1;
	public GameObject tutorialPull2;
	public GameObject toast;
	/// <summary>
	/// Top-strip slots, indexed 0..4 relative to startIdxTopThumbnail; the paging code also reaches
	/// the strip container and its Prev/Next buttons through thumbnailImage[0]'s grandparent.
	/// </summary>
	public GameObject[] thumbnailImage;
	/// <summary>
	/// Product slots laid out flat, five per product: product n (1-based) slot s (0-based) lives at
	/// 5*(n-1)+s, e.g. product 2 slot 0 is index 5. Entries may be null until a product is created,
	/// and the loops here skip or stop on null.
	/// </summary>
	public GameObject[] produkThumbnail;
	/// <summary>
	/// 1-based number of the last product created; each new clone takes the next number and fills
	/// indexes 5*(number-1) to 5*(number-1)+4.
	/// </summary>
	public int produkShowedIndex;
	/// <summary>
	/// Last index (x with (x+1)%5 == 0) of each product group holding at least one picture, built
	/// by OnImportFotoClicked.
	/// </summary>
	public UnityScript.Lang.Array addedProduct = new UnityScript.Lang.Array();
	public GoogleAnalyticsV3 googleAnalytics;
	
	/// <summary>
	/// Media index shown in top slot 0; changes in steps of 5 with paging, so it is always a
	/// multiple of 5 here.
	/// </summary>
	private int startIdxTopThumbnail = 0;
	/// <summary>
	/// Holds data.parameters from the latest successful response.
	/// </summary>
	private string nextParameter;
	private All_Controller allController;
	/// <summary>
	/// Parsed server response; the paging handlers read data.medias.Count from it, so they assume
	/// GetThumbnails has already succeeded.
	/// </summary>
	private SimpleJSON.JSONNode twitter_json;
	/// <summary>
	/// Media indexes, as strings, of pictures moved from the top strip into a product;
	/// SetTopThumbnails hides these slots and a drop back onto the top strip removes the entry.
	/// </summary>
	private UnityScript.Lang.Array alreadyDroppedThumbnail = new UnityScript.Lang.Array();
	
	/// <summary>
	/// Scratch references reused by several methods; each use sets them and nulls them again within
	/// the same step.
	/// </summary>
	private Sprite spriteToSet;
	private GameObject thumbnailObjectToSet;
	
	public void Start(){
		
		// Looked up by name, so a GameObject called All_Controller with that component must exist
		// when this screen starts.
		allController = GameObject.Find("All_Controller").GetComponent<All_Controller>();
		
		//Matikan tampilannya dulu
		cover.SetActive(false);
		
		googleAnalytics.LogScreen("Pull Twitter");
		
		// An empty string or the literal text "null" in any of the three stored values counts as
		// not signed in.
		if(PlayerPrefs.GetString("Twitter ID") == string.Empty || PlayerPrefs.GetString("Twitter Access Token") == string.Empty || PlayerPrefs.GetString("Twitter Access Token Secret") == string.Empty || PlayerPrefs.GetString("Twitter ID") == "null" || PlayerPrefs.GetString("Twitter Access Token") == "null" || PlayerPrefs.GetString("Twitter Access Token Secret") == "null"){
			print("Mulai rquest token!");
			// Authentication finishes elsewhere; Update notices its success flag and loads the
			// thumbnails then.
			gameObject.GetComponent<Socmed_Authentication_Controller>().authenticateTwitter();
		}else{
			print("Mulai get thumbnails!");
			StartCoroutine(GetThumbnails());
		}
	}
	
	/// <summary>
	/// Polls the authentication flag each frame and clears it before starting the coroutine, so one
	/// success starts exactly one load.
	/// </summary>
	public void Update(){
		
		if(gameObject.GetComponent<Socmed_Authentication_Controller>().isSuccesSocmed){
			gameObject.GetComponent<Socmed_Authentication_Controller>().isSuccesSocmed = false;
			StartCoroutine(GetThumbnails());
		}
		
		//android backhandle
		if(Input.GetKeyDown("backspace") || Input.GetKeyDown("escape"))
			Back();
			
	}
	
	public void Back() {
		allController.Back();
	}
	
	/// <summary>
	/// Scales the image child so its shorter side is 120 and the aspect ratio is kept. For a
	/// 300x200 sprite, width wins: 300*120/200 = 180, giving 180x120; a 200x300 sprite gives
	/// 120x180, and a square one takes the else branch and gives 120x120.
	/// </summary>
	public void resizeThumbnailObject(GameObject thumbObj, Rect spriteRect){
		if(spriteRect.width > spriteRect.height)
			thumbObj.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(spriteRect.width*120/spriteRect.height,120);
		else
			thumbObj.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(120,spriteRect.height*120/spriteRect.width);
		}
	
	/// <summary>
	/// Requests the media list with the stored cookie and HTTP Basic credentials built from the
	/// stored email and password, then shows the pulled-photo views and fills the first page.
	/// </summary>
	public IEnumerator GetThumbnails() {
		
		WWWForm form = new WWWForm();
	    Hashtable headers = form.headers;
	    headers["Cookie"] = PlayerPrefs.GetString("Cookie");
	    headers["Authorization"] = "Basic " + System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes (PlayerPrefs.GetString("Email") + ":" +PlayerPrefs.GetString("Password")));
	    
	    // Passing null form data makes this a GET request that only carries the headers.
	    WWW twitter_www = new WWW(SylelinPath.server+"/pull/twitter", null, headers);
	    
	    // The coroutine resumes here when the download finishes, whether it succeeded or not.
	    yield return twitter_www;
		
		//Jika ada error dari server: 
		if (!string.IsNullOrEmpty(twitter_www.error)) {
			// On a transport error the loading view is left as it is and only an error toast is
			// shown.
			print("gagal dengan error: "+twitter_www.error);
			StartCoroutine(BasicFunctions.ShowErrorToast(twitter_www.error));
			 
		}
		else{
			//Jika berhasil, pastikan JSON apa yang didapat dari server
			print(twitter_www.text);
			//Format hasilnya harus sesuai dengan status dan teks pada example JSON API
			twitter_json = SimpleJSON.JSON.Parse(twitter_www.text);
						
			//Tampilkan hasilnya
			if (twitter_json["status"].AsInt == 200 || twitter_json["status"].Value == "success"){
				
				//Tampilkan tampilan2 untuk pull twitter
				cover.transform.parent.gameObject.transform.Find("ScrollView").gameObject.SetActive(true);
				// These children are found by name under cover's parent, so renaming them in the
				// scene breaks this lookup.
				cover.transform.parent.gameObject.transform.Find("Thumbnails").gameObject.SetActive(true);
				cover.transform.parent.gameObject.transform.Find("Footer_Base_Image").gameObject.SetActive(true);
				cover.transform.parent.gameObject.transform.Find("Loading").gameObject.SetActive(false);
				
				nextParameter = twitter_json["data"]["parameters"].Value;
				// Shows Next only when media remain after the current page. With 7 medias and
				// start 0, 5 < 7 shows it; with start 5, 10 >= 7 hides it and moves the strip to x
				// = 20.
				if (startIdxTopThumbnail+5 >= twitter_json["data"]["medias"].Count){
					RectTransform thumbnailsRect = thumbnailImage[0].transform.parent.transform.parent.gameObject.GetComponent<RectTransform>();
					Vector2 thumbnailsPos = thumbnailsRect.anchoredPosition;
					thumbnailsPos.x = 20;
					thumbnailsRect.anchoredPosition = thumbnailsPos;
					thumbnailImage[0].transform.parent.transform.parent.transform.Find("Next_Thumbnails").gameObject.SetActive(false);
				}
				else{
					RectTransform thumbnailsRect = thumbnailImage[0].transform.parent.transform.parent.gameObject.GetComponent<RectTransform>();
					Vector2 thumbnailsPos = thumbnailsRect.anchoredPosition;
					thumbnailsPos.x = 0;
					thumbnailsRect.anchoredPosition = thumbnailsPos;
					thumbnailImage[0].transform.parent.transform.parent.transform.Find("Next_Thumbnails").gameObject.SetActive(true);	
				}
				// The page fills in asynchronously; this method returns before the thumbnails are
				// loaded.
				StartCoroutine(SetTopThumbnails(twitter_json,startIdxTopThumbnail));
				
				print("Banyaknya gambar dari twitter: "+twitter_json["data"]["medias"].Count);
				
				// A stored flag of 1 keeps the first tutorial from showing again on later visits.
				if(PlayerPrefs.GetInt("IsPullTutorialEverShowed") == 0){
					tutorialPull1.SetActive(true);
					PlayerPrefs.SetInt("IsPullTutorialEverShowed", 1);
				}
			}
			
			else{
				// Any other status shows the server's message and hides the loading view, leaving
				// the thumbnail views hidden.
				StartCoroutine(BasicFunctions.ShowToast(twitter_json["message"].Value));
				cover.transform.parent.gameObject.transform.Find("Loading").gameObject.SetActive(false);
			}

		}
	}
	
	/// <summary>
	/// Fills top slots 0..4 from medias[startIdx..startIdx+4], using a cached JPEG in
	/// persistentDataPath when one exists and downloading and caching it otherwise. Media indexes
	/// past the end are skipped, so those slots keep whatever sprite they had, which the paging
	/// handlers reset to the default first.
	/// </summary>
	public IEnumerator SetTopThumbnails(SimpleJSON.JSONNode twitter_json, int startIdx){
		for (int i=startIdx; i < startIdx+5; i++){
			// Guards the last page: with 7 medias and startIdx 5, only indexes 5 and 6 are filled.
			if(i <  twitter_json["data"]["medias"].Count){
				// The cache file is keyed by the media id, not by its index, so it stays valid
				// when the list order changes between pulls.
				Texture2D thumbTexture;
				Sprite thumb;
				//Jika file tidak ada
			    if(!File.Exists(Application.persistentDataPath+"/Original_Twitter_"+twitter_json["data"]["medias"][i]["id"].Value+".jpg")){
			    	//Dan gambar tidak berada di thumbnail kanan bawah
			    	if(!CheckAlreadyDraggedOrNot(i)){
			    		//Get JPEG dari url
					    WWW www = new WWW(twitter_json["data"]["medias"][i]["thumbnail"]);
					    // Paging while this download is in flight starts another coroutine for the
					    // same slots, which is why the page index is checked right after this
					    // yield.
					    yield return www;
					    // After a page change the slots belong to the new page's coroutine.
					    if(startIdx != startIdxTopThumbnail){
					    	www.Dispose();
					    	yield break;
					    }
					    // A failed download leaves the slot as it is and caches nothing.
					    if(!string.IsNullOrEmpty(www.error)){
					    	www.Dispose();
					    	continue;
					    }
					    //Create empty texture buat di load disini
				        thumbTexture = new Texture2D(100, 100, TextureFormat.RGBA32, false);
				        //Load image yang di get ke Texture2D
				        www.LoadImageIntoTexture(thumbTexture);
				        // LoadImageIntoTexture resizes the texture to the image's own size, so the
				        // 100x100 size above is only a starting value.
				        www.Dispose();
							www=null;
				        //Convert Texture2D ke Sprite
			            thumb = Sprite.Create (thumbTexture, new Rect (0, 0, thumbTexture.width, thumbTexture.height), new Vector2 (0.5f, 0.5f));
			            
			            //Set sprite ke gambar yang sesuai di top thumbnail
			            thumbnailImage[i-startIdx].transform.GetChild(0).GetComponent<Image>().sprite = thumb;
			            
			            //resize thumbnails
			            resizeThumbnailObject(thumbnailImage[i-startIdx],thumb.rect);
			            
			            //Kembalikan alpha dari thumbnail yang diganti menjadi 1
			            thumbnailImage[i-startIdx].transform.GetChild(0).GetComponent<Image>().enabled = true;
			            // Both the slot frame and its image are re-enabled because a slot that
			            // held an already dragged picture on an earlier page was disabled.
			            thumbnailImage[i-startIdx].GetComponent<Image>().enabled = true;
			            
			            
			            // Saves the re-encoded thumbnail, so later visits and page changes take
			            // the file branch without a download.
			            byte[] bytes = thumbTexture.EncodeToJPG();
		         		File.WriteAllBytes(Application.persistentDataPath + "/Original_Twitter_"+twitter_json["data"]["medias"][i]["id"].Value+".jpg", bytes );
			            
			            //Jangan lupa mencegah memory leak
			            thumbTexture=null;
			            thumb=null;
			    	}
			    	else{
			    		// A picture already placed in a product is hidden here so the same media
			    		// cannot be dragged twice.
			    		thumbnailImage[i-startIdx].transform.GetChild(0).GetComponent<Image>().enabled = false;
			    		thumbnailImage[i-startIdx].GetComponent<Image>().enabled = false;
			    	}
			    }
			    else{
			    	if(!CheckAlreadyDraggedOrNot(i)){
			    		byte[] bytes = File.ReadAllBytes(Application.persistentDataPath + "/Original_Twitter_"+twitter_json["data"]["medias"][i]["id"].Value+".jpg");
					    // LoadImage likewise replaces the 240x240 size with that of the stored
					    // JPEG.
					    thumbTexture = new Texture2D(240, 240, TextureFormat.RGBA32, false);
					    thumbTexture.LoadImage(bytes);
					    // Uses the shared scratch field rather than a local and clears it two
					    // lines later.
					    spriteToSet = Sprite.Create (thumbTexture, new Rect (0, 0, thumbTexture.width, thumbTexture.height), new Vector2 (0.5f, 0.5f));
					    thumbnailImage[i-startIdx].transform.GetChild(0).GetComponent<Image>().sprite = spriteToSet;
					    resizeThumbnailObject(thumbnailImage[i-startIdx],spriteToSet.rect);
					    spriteToSet = null;
					    thumbnailImage[i-startIdx].transform.GetChild(0).GetComponent<Image>().enabled = true;
						thumbnailImage[i-startIdx].GetComponent<Image>().enabled = true;
					    thumbTexture=null;
			            thumb=null;
			    	}
			    	else{
			    		thumbnailImage[i-startIdx].transform.GetChild(0).GetComponent<Image>().enabled = false;
			    		thumbnailImage[i-startIdx].GetComponent<Image>().enabled = false;
			    	}
			    }
			}
		}
	}
	
	/// <summary>
	/// Takes a media index (not a media id) and looks for its string form among the dropped
	/// entries, because the entries are pushed as strings; string comparison through object.Equals
	/// compares by value.
	/// </summary>
	public bool CheckAlreadyDraggedOrNot(int id){
		for(int i=0; i < alreadyDroppedThumbnail.length; i++){
			if(object.Equals(alreadyDroppedThumbnail[i], ""+id)){
				print("Gambar sudah ada");
				return true;
			}
		}
		print("Gambar belum ada");
		return false;
	}
	
	/// <summary>
	/// Removes only the first matching entry; a missing index leaves the list unchanged.
	/// </summary>
	public void RemoveFromArray(int idToBeRemoved){
		for(int i=0; i < alreadyDroppedThumbnail.length; i++){
			if(object.Equals(alreadyDroppedThumbnail[i], ""+idToBeRemoved)){
				print("Hapus dari array gambar pada index array "+i);
				alreadyDroppedThumbnail.RemoveAt(i);
				break;
			}
		}
	}
	
	/// <summary>
	/// Puts the default sprite back in all five top slots before a page change, so slots beyond the
	/// last media don't keep the previous page's pictures.
	/// </summary>
	public void ResetAllTopThumbnails(){
		for(int i=0; i<5;i++){
			thumbnailImage[i].transform.GetChild(0).GetComponent<Image>().sprite = defaultSpriteForThumbnail;
			resizeThumbnailObject(thumbnailImage[i],defaultSpriteForThumbnail.rect);
		}
	}
	
	/// <summary>
	/// Page back: going to the first page (current start 5) hides Prev and sets the strip to x = 0;
	/// any other page sets x = 20. Both show Next, since a later page exists. Example: start 10
	/// becomes 5 and indexes 5..9 load.
	/// </summary>
	public void OnPrevClicked(){
		if(startIdxTopThumbnail == 5){
			RectTransform thumbnailsRect = thumbnailImage[0].transform.parent.transform.parent.gameObject.GetComponent<RectTransform>();
			Vector2 thumbnailsPos = thumbnailsRect.anchoredPosition;
			thumbnailsPos.x = 0;
			thumbnailsRect.anchoredPosition = thumbnailsPos;
			thumbnailImage[0].transform.parent.transform.parent.transform.Find("Prev_Thumbnails").gameObject.SetActive(false);	
			thumbnailImage[0].transform.parent.transform.parent.transform.Find("Next_Thumbnails").gameObject.SetActive(true);
		}
		else{
			RectTransform thumbnailsRect = thumbnailImage[0].transform.parent.transform.parent.gameObject.GetComponent<RectTransform>();
			Vector2 thumbnailsPos = thumbnailsRect.anchoredPosition;
			thumbnailsPos.x = 20;
			thumbnailsRect.anchoredPosition = thumbnailsPos;
			thumbnailImage[0].transform.parent.transform.parent.transform.Find("Next_Thumbnails").gameObject.SetActive(true);
		}
		ResetAllTopThumbnails();
		// The index changes before the coroutine starts, so any older coroutine still downloading
		// sees the mismatch and stops.
		startIdxTopThumbnail-=5;
		StartCoroutine(SetTopThumbnails(twitter_json,startIdxTopThumbnail));
	}
	
	/// <summary>
	/// Page forward: shows Prev, moves to the next block of five and loads it. The Next check below
	/// uses the new start, e.g. with 12 medias, moving to 10 gives 15 &gt;= 12, so Next hides and
	/// the strip shifts to x = 40.
	/// </summary>
	public void OnNextClicked(){
		
		RectTransform thumbnailsRect = thumbnailImage[0].transform.parent.transform.parent.gameObject.GetComponent<RectTransform>();
		Vector2 thumbnailsPos = thumbnailsRect.anchoredPosition;
		thumbnailsPos.x = 20;
		thumbnailsRect.anchoredPosition = thumbnailsPos;
		thumbnailImage[0].transform.parent.transform.parent.transform.Find("Prev_Thumbnails").gameObject.SetActive(true);
		ResetAllTopThumbnails();
		startIdxTopThumbnail+=5;
		StartCoroutine(SetTopThumbnails(twitter_json,startIdxTopThumbnail));
		
		if (startIdxTopThumbnail+5 >= twitter_json["data"]["medias"].Count){
			RectTransform lastThumbnailsRect = thumbnailImage[0].transform.parent.transform.parent.gameObject.GetComponent<RectTransform>();
			Vector2 lastThumbnailsPos = lastThumbnailsRect.anchoredPosition;
			lastThumbnailsPos.x = 40;
			lastThumbnailsRect.anchoredPosition = lastThumbnailsPos;
			thumbnailImage[0].transform.parent.transform.parent.transform.Find("Next_Thumbnails").gameObject.SetActive(false);	
		}	
	}
	
	//Ketika disentuh, semua produk akan diblock raycast-nya, biar tidak bisa di scroll, jadi bisa di drag dan drop
	public void DisableAllThumbnailsBlocksRaycasts(){
		// Null checks skip product slots whose product has not been created yet.
		for(int i=0; i < produkThumbnail.Length; i++){
			if(produkThumbnail[i])
				produkThumbnail[i].GetComponent<CanvasGroup>().blocksRaycasts = false;
		}
	}
	
	public void EnableAllThumbnailsBlocksRaycasts(){
		for(int i=0; i < produkThumbnail.Length; i++){
			if(produkThumbnail[i])
				produkThumbnail[i].GetComponent<CanvasGroup>().blocksRaycasts = true;
		}
	}
	
	public void OnTutorial1Clicked(){
		tutorialPull1.SetActive(false);
		tutorialPull2.SetActive(true);
	}
	
	public void OnTutorial2Clicked(){
		tutorialPull2.SetActive(false);
	}
	
	/// <summary>
	/// Start of a drag from the top strip. Turning off blocksRaycasts on the dragged thumbnail lets
	/// the pointer events at drop reach the slot underneath instead of the thumbnail itself.
	/// </summary>
	public void onThumbnailDown(GameObject thumbnail){
		print("test down");
		startPos = thumbnail.transform.parent.transform.position;
		selectedThumbnail = thumbnail;
		thumbnail.GetComponent<CanvasGroup>().blocksRaycasts = false;
		thumbnail.transform.parent.gameObject.GetComponent<Image>().enabled = false;
	}
	
	/// <summary>
	/// Start of a drag from a product slot; all product thumbnails stop blocking raycasts until
	/// onThumbnailBelowEndDrag turns them back on.
	/// </summary>
	public void OnThumbnailBelowDown(GameObject thumbnail){
		print("test down");
		startPos = thumbnail.transform.parent.transform.position;
		selectedThumbnail = thumbnail;
		DisableAllThumbnailsBlocksRaycasts();
		thumbnail.transform.parent.gameObject.GetComponent<Image>().enabled = false;
	}
	
	/// <summary>
	/// A z of 100 sets the distance from the main camera used to turn the screen point into a world
	/// position; the parent moves so mask and image travel together.
	/// </summary>
	public void onThumbnailDrag(GameObject thumbnail){
		Vector3 mousePos = Input.mousePosition;
		mousePos.z = 100;
		mousePos = Camera.main.ScreenToWorldPoint(mousePos);
		thumbnail.transform.parent.transform.position = mousePos;
	}
	
	/// <summary>
	/// Snaps the dragged thumbnail back and restores its raycast and frame; the drop handlers
	/// change sprites, not positions, so the picture appears moved only through that sprite swap.
	/// </summary>
	public void onThumbnailEndDrag(GameObject thumbnail){
		print("End Drag");
		thumbnail.transform.parent.transform.position = startPos;
		thumbnail.GetComponent<CanvasGroup>().blocksRaycasts = true;
		thumbnail.transform.parent.gameObject.GetComponent<Image>().enabled = true;
	}
	
	public void onThumbnailBelowEndDrag(GameObject thumbnail){
		print("End Drag");
		thumbnail.transform.parent.transform.position = startPos;
		EnableAllThumbnailsBlocksRaycasts();
		thumbnail.transform.parent.gameObject.GetComponent<Image>().enabled = true;
	}
	
	/// <summary>
	/// Drop on the top strip. Only a picture dragged from a product is handled: it goes back to its
	/// top slot if that page is showing, the product's later slots shift left by one, the product's
	/// fill count drops by one, and the media is removed from the dropped list.
	/// </summary>
	public void OnThumbnailDrop(GameObject dropTarget){
		
		print("Di drop!");
		
		//Jika yang di drag bukan thumbnail yang asli (berwarna putih)
		if(selectedThumbnail.name != "Thumbnail_Image"){
			
			//Ambil index thumbnail
			int mediaIdx = int.Parse(selectedThumbnail.transform.GetChild(0).GetComponent<Image>().sprite.name);
			
			// The sprite name parsed above was set to the media index when the picture was first
			// dropped into a product.
			print("Drag dari thumbnail bawah ke thumbnail atas");
			//add temp folder drag mask
			string[] dragMaskSplit = selectedThumbnail.transform.parent.transform.parent.transform.parent.gameObject.name.Split('_');
			selectedThumbnail.transform.parent.transform.parent.transform.parent.gameObject.name = "";
			for(int idx=0; idx < dragMaskSplit.Length-1; idx++){
				
				if(idx == 0){
					selectedThumbnail.transform.parent.transform.parent.transform.parent.gameObject.name = "Produk";
				}else{
					selectedThumbnail.transform.parent.transform.parent.transform.parent.gameObject.name += "_"+dragMaskSplit[idx];
				}
				
			}
			
			//Jika di index tersebut lagi ditampilkan
			if(mediaIdx >= startIdxTopThumbnail && mediaIdx < startIdxTopThumbnail+5){
				//Ambil gambar drag di set ke thumbnail apa
				thumbnailObjectToSet = dropTarget.transform.parent.transform.parent.gameObject.transform.Find("Thumbnail_Mask_"+(mediaIdx-startIdxTopThumbnail+1)).transform.Find("Thumbnail_Image").gameObject;
			
				//Set gambar ke thumbnail sesuai
				spriteToSet = selectedThumbnail.transform.GetChild(0).GetComponent<Image>().sprite;
			
				// Top slot names are 1-based, so media 7 on the page starting at 5 goes to
				// Thumbnail_Mask_3.
				thumbnailObjectToSet.transform.GetChild(0).GetComponent<Image>().sprite = spriteToSet;
				resizeThumbnailObject(thumbnailObjectToSet,spriteToSet.rect);
				thumbnailObjectToSet = null;
				spriteToSet = null;
			
				dropTarget.transform.parent.transform.parent.gameObject.transform.Find("Thumbnail_Mask_"+(mediaIdx-startIdxTopThumbnail+1)).transform.Find("Thumbnail_Image").transform.GetChild(0).GetComponent<Image>().enabled = true;
				dropTarget.transform.parent.transform.parent.gameObject.transform.Find("Thumbnail_Mask_"+(mediaIdx-startIdxTopThumbnail+1)).transform.Find("Thumbnail_Image").GetComponent<Image>().enabled = true;
			}
			
			//Reset semua gambar mask foto di thumbnail produk bawah (yang sebelah kanan)
			selectedThumbnail.transform.GetChild(0).GetComponent<Image>().sprite = defaultSpriteForThumbnail;
			// The dragged product slot becomes empty before the shift below fills it from the next
			// slot.
			resizeThumbnailObject(selectedThumbnail,defaultSpriteForThumbnail.rect);
			selectedThumbnail.transform.parent.gameObject.transform.position = startPos;
			
			//geser
			string[] slotNameParts = selectedThumbnail.transform.parent.gameObject.name.Split('_');
			// The third part of the slot name ("Thumbnails_Mask_N") is the 1-based slot number N.
			print("Gambar ke-"+slotNameParts[2]+" yang digeser!");
			// Shifts later pictures left: for a slot N, slot a takes slot a+1's sprite and slot
			// a+1 is reset, for a = N..4. Dropping slot 2 of four filled slots moves slots 3 and 4
			// to 2 and 3.
			for(int a=int.Parse(slotNameParts[2]) ; a < 5; a++){
				print("Matikan gmabar ke: "+(a+1));
				thumbnailObjectToSet = selectedThumbnail.transform.parent.transform.parent.gameObject.transform.Find("Thumbnails_Mask_"+a).gameObject.transform.Find("Thumbnails").gameObject;
				spriteToSet = selectedThumbnail.transform.parent.transform.parent.gameObject.transform.Find("Thumbnails_Mask_"+(a+1)).gameObject.transform.Find("Thumbnails").transform.GetChild(0).GetComponent<Image>().sprite;
				thumbnailObjectToSet.transform.GetChild(0).GetComponent<Image>().sprite = spriteToSet;
				resizeThumbnailObject(thumbnailObjectToSet,spriteToSet.rect);
				thumbnailObjectToSet = null;
				spriteToSet = null;
				thumbnailObjectToSet = selectedThumbnail.transform.parent.transform.parent.gameObject.transform.Find("Thumbnails_Mask_"+(a+1)).gameObject.transform.Find("Thumbnails").gameObject;
				thumbnailObjectToSet.transform.GetChild(0).GetComponent<Image>().sprite = defaultSpriteForThumbnail;
				resizeThumbnailObject(thumbnailObjectToSet,defaultSpriteForThumbnail.rect);
				thumbnailObjectToSet = null;
			}
			// The number printed is the last filled slot before this removal, taken from the name
			// split before it was rebuilt.
			print("Index yang palng akhir saat ini: "+dragMaskSplit[dragMaskSplit.Length-1]);
			// That 0-based index plus one names the 1-based slot that is empty after the shift,
			// e.g. last index 3 hides Thumbnails_Mask_4.
			selectedThumbnail.transform.parent.transform.parent.gameObject.transform.Find("Thumbnails_Mask_"+(int.Parse(dragMaskSplit[dragMaskSplit.Length-1])+1)).gameObject.transform.Find("Thumbnails").transform.GetChild(0).GetComponent<Image>().enabled = false;
			selectedThumbnail.transform.parent.transform.parent.gameObject.transform.Find("Thumbnails_Mask_"+(int.Parse(dragMaskSplit[dragMaskSplit.Length-1])+1)).gameObject.transform.Find("Thumbnails").GetComponent<Image>().enabled = false;
			
			//hapus dari array drag
			RemoveFromArray(mediaIdx);
		}
	}
	
	/// <summary>
	/// Drop on a product slot. New pictures are appended after the target product's last filled
	/// slot, not placed in the exact slot hit; dropping on a filled slot swaps the two sprites
	/// instead. The method returns early when the dragged slot is empty or the target product
	/// already has slot index 4 filled.
	/// </summary>
	public void OnThumbnailBelowDrop(GameObject objectThumbnail){
		// objectThumbnail is the slot under the pointer; its great-grandparent is the product,
		// whose name carries the product number (second part) and the last filled slot (final
		// part).
		print("dropped at "+objectThumbnail.transform.parent.gameObject.name);
		
		//folder ini
		GameObject folderParent = objectThumbnail.transform.parent.transform.parent.transform.parent.gameObject;
		
		//add temp folderSplit
		string[] folderSplit = folderParent.name.Split('_');
		
		
		
		//jika yang di drop bukan gambar kosong
		if(selectedThumbnail.transform.GetChild(0).GetComponent<Image>().sprite == defaultSpriteForThumbnail || int.Parse(folderSplit[folderSplit.Length-1]) == 4)
			return;
		
		// Past the guard above, the dragged sprite is a real picture and the target product still
		// has a free slot.
		print("Dropped di produk ke-"+folderSplit[1]+" dengan nama "+folderParent.name);
		
		//Drag and drop antara area atas (thumbnail atas) ke area bawah (thumbnail bawah)
		if(folderParent.name != selectedThumbnail.transform.parent.transform.parent.transform.parent.gameObject.name){
			
			//Jika gambarnya diambil dari mask drop produk yang masih kosong
			if(objectThumbnail.transform.GetChild(0).GetComponent<Image>().sprite == defaultSpriteForThumbnail){
				//Berarti harus dibuatkan produk yang baru.
				//Cek apakah ini drop dari thumbnail atas dan folder atasnya canvas atau bukan
				if(selectedThumbnail.transform.parent.transform.parent.transform.parent.gameObject.name == "Canvas"){
					
					// Branch for top strip into product: the top thumbnail's great-grandparent is
					// the Canvas, which is how the source is told apart from another product.
					print("Namanya beda, drag dari thumbnail atas ke thumbnail below");
					
					//Ambil index produk ini berapa dari name-name folder dan set gambarnya
					int slot = int.Parse(folderSplit[folderSplit.Length-1])+1;
					// A fresh product named "Produk_3_-1" gives slot 0 and becomes
					// "Produk_3_-1_0"; each later append adds another suffix.
					folderParent.name = folderParent.name+"_"+slot;
					
					// Flat index of the new slot: product 3 slot 0 is 5*(3-1)+0 = 10.
					thumbnailObjectToSet = produkThumbnail[5*(int.Parse(folderSplit[1])-1)+slot];
		            //Set sprite
		            spriteToSet = selectedThumbnail.transform.GetChild(0).GetComponent<Image>().sprite;
		            // This Sprite object is shared with the top slot, which is reset to the
		            // default sprite just below.
		            thumbnailObjectToSet.transform.GetChild(0).GetComponent<Image>().sprite = spriteToSet;
		            resizeThumbnailObject(thumbnailObjectToSet,spriteToSet.rect);
		            thumbnailObjectToSet = null;
		            spriteToSet = null;
		            
		            //Kembalikan image lama ke default
					selectedThumbnail.transform.parent.gameObject.transform.position = startPos;
					// The top slot is cleared and hidden, matching what SetTopThumbnails does for
					// already dropped media when the page reloads.
					selectedThumbnail.transform.GetChild(0).GetComponent<Image>().sprite = defaultSpriteForThumbnail;
					resizeThumbnailObject(selectedThumbnail,defaultSpriteForThumbnail.rect);
					selectedThumbnail.transform.GetChild(0).GetComponent<Image>().enabled = false;
					selectedThumbnail.GetComponent<Image>().enabled = false;
					
					//tambahkan ke array gambar yang sudah di drag
					string[] maskSplit = selectedThumbnail.transform.parent.gameObject.name.Split('_');
					// maskSplit[2] is the 1-based top slot number, so the media index is that
					// number plus startIdxTopThumbnail minus one, e.g. slot 3 on the page starting
					// at 5 is media 7.
					int topSlotNumber = int.Parse(maskSplit[2]);
					alreadyDroppedThumbnail.Push(""+(topSlotNumber+startIdxTopThumbnail-1)); 
					// Naming the sprite after the media index lets OnThumbnailDrop find the
					// picture's top slot when it is dragged back.
					produkThumbnail[5*(int.Parse(folderSplit[1])-1)+slot].transform.GetChild(0).GetComponent<Image>().sprite.name = ""+(topSlotNumber+startIdxTopThumbnail-1);
					
					//Jika index gambar pada produk contoh di set adalah kelipatan 5, maka buatkan halaman produk yang baru di kanannya
					if((slot+1)%5 == 1){
						//tambah produk selanjutnya
						produkShowedIndex++; //natural numbers
						
						//Instantiate produk kosong akan di tambahkan disebelah kanan
						GameObject produkObject = produkThumbnail[5*(int.Parse(folderSplit[1])-1)+slot].transform.parent.transform.parent.transform.parent.gameObject;
		            	// Filling slot 0 of a product clones it into a new empty product; the
		            	// clone is a copy of the whole group, under the same parent and scale.
		            	GameObject cloneProduk = (GameObject)Instantiate(produkObject,produkObject.transform.position,Quaternion.identity);
		            	// The "-1" suffix means no slot is filled yet, so the first append gives
		            	// slot 0.
		            	cloneProduk.name = "Produk_"+produkShowedIndex+"_-1";
		            	cloneProduk.transform.parent = produkObject.transform.parent;
						cloneProduk.transform.localScale = produkObject.transform.localScale;
						
						//Set teksnya yang kanan di ganti angkanya saja, name produknya nanti yang harus tetap tersimpan
						cloneProduk.transform.Find("Produk_Subtitle_Text").GetComponent<Text>().text = "PRODUK #"+produkShowedIndex;
						
						//Set semua gambar di produk no. index
						for(int thumbnailId = 0; thumbnailId < 5; thumbnailId++){
							// Registers the clone's five slots in the next block of the array,
							// which must already be large enough for them.
							produkThumbnail[thumbnailId+5*(produkShowedIndex-1)] = cloneProduk.transform.Find("Produk_Thumbnails").transform.Find("Thumbnails_Mask_"+(thumbnailId+1)).transform.Find("Thumbnails").gameObject;
						}
						
						//Set gambarnya juga
						for(int b=0 ; b<5; b++){
							// The clone was copied after a picture was set, so its slots are reset
							// to the default sprite here.
							thumbnailObjectToSet = cloneProduk.transform.Find("Produk_Thumbnails").transform.Find("Thumbnails_Mask_"+(b+1)).transform.Find("Thumbnails").gameObject;
							thumbnailObjectToSet.transform.GetChild(0).GetComponent<Image>().sprite = defaultSpriteForThumbnail;
							resizeThumbnailObject(thumbnailObjectToSet,defaultSpriteForThumbnail.rect);
							thumbnailObjectToSet = null;
						}
					}
					
					//Maka tampilkan thumbnail yang sudah di drop
					produkThumbnail[5*(int.Parse(folderSplit[1])-1)+slot].transform.GetChild(0).GetComponent<Image>().enabled = true;
					// Made visible after any cloning, so the clone keeps the visibility the slot
					// had before this drop.
					produkThumbnail[5*(int.Parse(folderSplit[1])-1)+slot].GetComponent<Image>().enabled = true;
					
				}else{
					// Branch for a move between two different products: the source product's count
					// drops by one, the target's rises by one, and the source's later pictures
					// shift left.
					print("Namanya beda, drag antara thumbnail below");
					
					// Same name rebuild as in OnThumbnailDrop: dropping the final part lowers the
					// source's last filled index by one.
					GameObject selectedFolderParent = selectedThumbnail.transform.parent.transform.parent.transform.parent.gameObject;
					string[] folderParentSplit = selectedFolderParent.name.Split('_');
					
					//add temp folder drag mask
					selectedFolderParent.name = "";
					
					for(int part=0; part < folderParentSplit.Length-1; part++){
						
						if(part == 0)
							selectedFolderParent.name = "Produk";
						else
							selectedFolderParent.name += "_"+folderParentSplit[part];
						
					}
					
					//Ambil index produk ini berapa dari name-name folder dan set gambarnya
					int slot = int.Parse(folderSplit[folderSplit.Length-1])+1;
					// The target's name gains the new slot index exactly as in the top-strip
					// branch above.
					folderParent.name = folderParent.name+"_"+slot;
					
					thumbnailObjectToSet = produkThumbnail[5*(int.Parse(folderSplit[1])-1)+slot];
		            //Set sprite
		            spriteToSet = selectedThumbnail.transform.GetChild(0).GetComponent<Image>().sprite;
		            thumbnailObjectToSet.transform.GetChild(0).GetComponent<Image>().sprite = spriteToSet;
		            resizeThumbnailObject(thumbnailObjectToSet,spriteToSet.rect);
		            thumbnailObjectToSet = null;
		            spriteToSet = null;
		            
		            //Kembalikan image lama ke default
					selectedThumbnail.transform.parent.gameObject.transform.position = startPos;
					
					//Jika index gambar pada produk contoh di set adalah kelipatan 5, maka buatkan halaman produk yang baru di kanannya
					if((slot+1)%5 == 1){
						//tambah produk selanjutnya
						produkShowedIndex++; //natural numbers
						
						//Instantiate produk kosong akan di tambahkan disebelah kanan
						GameObject produkObject = produkThumbnail[5*(int.Parse(folderSplit[1])-1)+slot].transform.parent.transform.parent.transform.parent.gameObject;
		            	// Same cloning as in the top-strip branch when the move fills a product's
		            	// slot 0.
		            	GameObject cloneProduk = (GameObject)Instantiate(produkObject,produkObject.transform.position,Quaternion.identity);
		            	cloneProduk.name = "Produk_"+produkShowedIndex+"_-1";
		            	cloneProduk.transform.parent = produkObject.transform.parent;
						cloneProduk.transform.localScale = produkObject.transform.localScale;
						
						//Set teksnya yang kanan di ganti angkanya saja, name produknya nanti yang harus tetap tersimpan
						cloneProduk.transform.Find("Produk_Subtitle_Text").GetComponent<Text>().text = "PRODUK #"+produkShowedIndex;
						
						//Set semua gambar di produk no. index
						for(int thumbnailId = 0; thumbnailId < 5; thumbnailId++){
							produkThumbnail[thumbnailId+5*(produkShowedIndex-1)] = cloneProduk.transform.Find("Produk_Thumbnails").transform.Find("Thumbnails_Mask_"+(thumbnailId+1)).transform.Find("Thumbnails").gameObject;
						}
						
						//Set gambarnya juga
						for(int c=0 ; c<5; c++){
							thumbnailObjectToSet = cloneProduk.transform.Find("Produk_Thumbnails").transform.Find("Thumbnails_Mask_"+(c+1)).transform.Find("Thumbnails").gameObject;
							thumbnailObjectToSet.transform.GetChild(0).GetComponent<Image>().sprite = defaultSpriteForThumbnail;
							resizeThumbnailObject(thumbnailObjectToSet,defaultSpriteForThumbnail.rect);
							thumbnailObjectToSet = null;
						}
					}
					
					//Maka tampilkan thumbnail yang sudah di drop
					produkThumbnail[5*(int.Parse(folderSplit[1])-1)+slot].transform.GetChild(0).GetComponent<Image>().enabled = true;
					// The moved picture keeps its sprite name, so a later drop back onto the top
					// strip still finds its media index.
					produkThumbnail[5*(int.Parse(folderSplit[1])-1)+slot].GetComponent<Image>().enabled = true;
					
					//Reset semua gambar mask foto di thumbnail produk bawah (yang sebelah kanan)
					string[] maskSplit = selectedThumbnail.transform.parent.gameObject.name.Split('_');
					// Slot N of the source is overwritten by the shift below; its picture was
					// already copied into the target.
					print("Gambar ke-"+maskSplit[2]+" yang digeser!");
					//geser
					for(int d=int.Parse(maskSplit[2]) ; d < 5; d++){
						// For a = N..4, slot a takes slot a+1's sprite; once slot a+1 holds the
						// default sprite, slot a is hidden.
						thumbnailObjectToSet = selectedThumbnail.transform.parent.transform.parent.gameObject.transform.Find("Thumbnails_Mask_"+d).gameObject.transform.Find("Thumbnails").gameObject;
						spriteToSet = selectedThumbnail.transform.parent.transform.parent.gameObject.transform.Find("Thumbnails_Mask_"+(d+1)).gameObject.transform.Find("Thumbnails").transform.GetChild(0).GetComponent<Image>().sprite;
						thumbnailObjectToSet.transform.GetChild(0).GetComponent<Image>().sprite = spriteToSet;
						resizeThumbnailObject(thumbnailObjectToSet,spriteToSet.rect);
						thumbnailObjectToSet = null;
						spriteToSet = null;
						// Checks slot a+1 before the loop resets it, so the first empty slot
						// reached after the shift is hidden.
						if(selectedThumbnail.transform.parent.transform.parent.gameObject.transform.Find("Thumbnails_Mask_"+(d+1)).gameObject.transform.Find("Thumbnails").transform.GetChild(0).GetComponent<Image>().sprite == defaultSpriteForThumbnail){
							selectedThumbnail.transform.parent.transform.parent.gameObject.transform.Find("Thumbnails_Mask_"+d).gameObject.transform.Find("Thumbnails").transform.GetChild(0).GetComponent<Image>().enabled = false;
							selectedThumbnail.transform.parent.transform.parent.gameObject.transform.Find("Thumbnails_Mask_"+d).gameObject.transform.Find("Thumbnails").GetComponent<Image>().enabled = false;
						}
					}
					// The fifth slot has no later slot to take from, so it is emptied.
					thumbnailObjectToSet = selectedThumbnail.transform.parent.transform.parent.gameObject.transform.Find("Thumbnails_Mask_5").gameObject.transform.Find("Thumbnails").gameObject;
					thumbnailObjectToSet.transform.GetChild(0).GetComponent<Image>().sprite = defaultSpriteForThumbnail;
					resizeThumbnailObject(thumbnailObjectToSet,defaultSpriteForThumbnail.rect);
					thumbnailObjectToSet.transform.GetChild(0).GetComponent<Image>().enabled = false;
					thumbnailObjectToSet.GetComponent<Image>().enabled = false;
					thumbnailObjectToSet = null;
				}
				
			}else{//Jika bukan harus di tukar layernya
				// Dropping on a filled slot of another product swaps the two sprites; names,
				// counts and the dropped list stay as they were.
				print("Swap Picture!");
				//swap picture in thumbnail area
				Sprite targetSprite = objectThumbnail.transform.GetChild(0).GetComponent<Image>().sprite;
				// The target's sprite is kept in a local first, since the target slot is
				// overwritten before the dragged slot is set.
				spriteToSet = selectedThumbnail.transform.GetChild(0).GetComponent<Image>().sprite;
				objectThumbnail.transform.GetChild(0).GetComponent<Image>().sprite = spriteToSet;
				resizeThumbnailObject(objectThumbnail,spriteToSet.rect);
				spriteToSet = null;
				selectedThumbnail.transform.GetChild(0).GetComponent<Image>().sprite = targetSprite;
				resizeThumbnailObject(selectedThumbnail,targetSprite.rect);
			}
			
		}else{//Drag and Drop dari thumbnails bawah ke bawah lagi !!!
			// Within one product, dropping on an empty slot does nothing, and dropping on a filled
			// slot swaps the two pictures.
			print("Namanya sama");
			
			//Jika gambarnya diambil dari mask drop produk yang masih kosong
			if(objectThumbnail.transform.GetChild(0).GetComponent<Image>().sprite == defaultSpriteForThumbnail)
				return;
			
			print("Swap Picture!");
				//swap picture in thumbnail area
				Sprite targetSprite = objectThumbnail.transform.GetChild(0).GetComponent<Image>().sprite;
				spriteToSet = selectedThumbnail.transform.GetChild(0).GetComponent<Image>().sprite;
				objectThumbnail.transform.GetChild(0).GetComponent<Image>().sprite = spriteToSet;
				resizeThumbnailObject(objectThumbnail,spriteToSet.rect);
				spriteToSet = null;
				selectedThumbnail.transform.GetChild(0).GetComponent<Image>().sprite = targetSprite;
				resizeThumbnailObject(selectedThumbnail,targetSprite.rect);
			
		}
		
		
	}
		
	/// <summary>
	/// Pointer-enter and pointer-exit only log.
	/// </summary>
	public void onThumbnailEnter(){
		print("entered");
	}
		
	public void onThumbnailExit()
	{
		print("exit");
	}
	
	/// <summary>
	/// Checks that any product slot holds a picture, then collects every group of five with at
	/// least one picture and opens the next overlay. Navigation happens when the loop reaches the
	/// first null slot.
	/// </summary>
	public void OnImportFotoClicked(){
		print("Import Foto Tertekan");
		
		// Counts empty slots in the current group of five and is reset at each group's last index.
		int noThumbnailCounter = 0;
		
		// Built locally and only copied into addedProduct on navigation, so the list from an
		// earlier press is replaced.
		UnityScript.Lang.Array tempAddedProduct = new UnityScript.Lang.Array();
		if(!VerifyField()){
			StartCoroutine(BasicFunctions.ShowToastScale1("Foto produk kamu masih kosong"));
		}
		else{
			// Example: product 1 has two pictures, product 2 none, and slot 10 is null. At x = 4
			// the counter is 3, so 4 is pushed; at x = 9 it is 5, so nothing is pushed; at x = 10
			// the loop saves [4] and navigates.
			for ( int x = 0 ; x < produkThumbnail.Length ; x++){
				if(produkThumbnail[x]){
					if(produkThumbnail[x].transform.GetChild(0).GetComponent<Image>().sprite != defaultSpriteForThumbnail)
						print("Ada gambarnya");
					else{
						noThumbnailCounter++;
						print("Gak ada gambarnya");
					}
					//Jika udah mengelompokkan 5 thumbnail per produk
					if((x+1)%5 == 0){
						print("Udah 5 thumbnail!");
						// Exactly five empty slots means the whole group is empty and is left out.
						if(noThumbnailCounter != 5){
							tempAddedProduct.Push(x);
							print("Tambah produk di index "+x);
						}							
						noThumbnailCounter=0;
					}
				}
				//Jika sudah tidak ada gambar sama sekali, maka hentikan loop
				else{
					print("Jumlah kategori dalam tempAddedProduct: "+tempAddedProduct.Count);
					addedProduct = tempAddedProduct;
					print("Jumlah kategori dalam addedProduct: "+addedProduct.Count);
					GoToAddProductSocmed();
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Passes the group end indexes and the whole slot array; the receiver can read each product's
	/// pictures from x-4 to x.
	/// </summary>
	public void GoToAddProductSocmed(){
		allController.SetParams("added_products", addedProduct);
		allController.SetParams("product_thumbnail", produkThumbnail);
		allController.PushOverlay("Add Product - Socmed", "");
	}
	
	/// <summary>
	/// True when any created product slot holds a non-default sprite; null slots are skipped, and
	/// an array with no filled slot returns false.
	/// </summary>
	public bool VerifyField(){
		for ( int x = 0 ; x < produkThumbnail.Length ; x++){
			if(produkThumbnail[x]){
				if(produkThumbnail[x].transform.GetChild(0).GetComponent<Image>().sprite != defaultSpriteForThumbnail)
					return true;
			}
		}
		return false;
	}
}
