/*
 * Keeps one controller alive across scene loads to hold shared app state, run a string-based scene
 * stack and share photos. Each visited scene is stored on SceneList as a small JSON text entry,
 * with a Home entry at the base after init or reinit. PushScene replaces the current scene.
 * PushOverlay loads a scene additively and parks the previous root GameObject on HiddenScene; Back
 * and BackOverlay undo each kind. storedParams is a separate key/value store that survives stack
 * resets. Facebook sharing is a chain of coroutines that read images and text saved in private
 * fields, and Twitter sharing chains a media upload into a tweet through callbacks.
 */
using UnityEngine;
using System.Collections;
using SimpleJSON;
using UnityEngine.SocialPlatforms;
using System;
using System.Text;
using System.Collections.Generic;

public class All_Controller : MonoBehaviour
{
	public JSONNode homeJSON;
	
	public GameObject productScreen;
	public GameObject productDetailScreen;
		
	/// <summary>
	/// Static, so every instance shares it and it outlives the scene that created the first
	/// controller; Start reads it to keep only that first one.
	/// </summary>
	[System.NonSerialized]
	public static bool isAlreadyLoaded = false;
	public string categoryID;
	public string productID;
	public string sellerID;
	public string shopName;

	public int productIndex;
	public int categoryIndex;

	public JSONNode[] productJSON;
	public Thumbnail[] productThumbnail = new Thumbnail[7];
		
	public string bannerName;
	public int[] productScrollID;

	public Sprite takenImage;
	public int takenImageID;
	public string prevTakeImageScene;

	public string prevSceneName;	
	// list of scene names that named by using "Back() method"
	public UnityScript.Lang.Array prevSceneNames = new UnityScript.Lang.Array();
    // after loaded scene name
    public string afterLoadedSceneName;
	
	public bool isEdit;
	
	// transactions
	public string transactionProductId;
	public string productName;
	public string tpPrice;
	public string statusTime;
	public string statusTimeColor;
	public string transactionId;
	
	// messages
	public string messageId;
	public string messageCategory;
	public string messageCategoryName;
	
	public string sellerName;

	// test drive only one time when going to productdetail
	public bool isFirstTime;
	
	private string textToShareTwitter;
	private string textToShareFacebook;
	
	private string existingAlbumIDToShareFacebook;
	private Texture2D image1ToShareFacebook;
	private Texture2D image2ToShareFacebook;
	private Texture2D image3ToShareFacebook;
	private Texture2D image4ToShareFacebook;
	private Texture2D image5ToShareFacebook;
	
	public string productTab;
	public UnityScript.Lang.Array productDetailIDs = new UnityScript.Lang.Array();
	
	// original scene manager
	public Stack SceneList;
	/// <summary>
	/// HiddenScene holds deactivated scene root GameObjects in the order overlays covered them,
	/// while SceneList holds entry strings; each overlay adds to both, so while overlays are open
	/// their tops belong together.
	/// </summary>
	public Stack HiddenScene;
	
	//temporary object test
	private Hashtable storedParams;
	
	public virtual void Start ()
	{	
		
		// A controller that arrives with a later scene load finds the flag set and destroys
		// itself, so only the first one, kept by DontDestroyOnLoad, owns the stacks and stored
		// params.
		if (isAlreadyLoaded) {
			Destroy (this.gameObject);
		} else {
			DontDestroyOnLoad(this.gameObject);	
			isAlreadyLoaded	= true;
			InitSceneManager();
		}
	}
	
	public virtual void Update ()
	{
	}

	/*
	 * INIT SCENE MANAGER
	 */
	 
	public virtual void InitSceneManager()
	{
		// explicit initialize the original scene manger
		SceneList = new Stack();
		// Back never pops the last entry, so this Home entry is the floor of back navigation.
		// storedParams is created only here, so the Reinit overloads leave its keys in place.
		SceneList.Push("{name:Home, params:}");
		HiddenScene = new Stack();
		
		storedParams = new Hashtable();
	}
	 
	/// <summary>
	/// Resets both stacks to a Home-only state but keeps storedParams; GameObjects that were on
	/// HiddenScene are dropped from the stack without being reactivated or destroyed.
	/// </summary>
	public virtual void ReinitSceneManager()
	{
		// refreshing the original scene manager
		SceneList = new Stack();
		SceneList.Push("{name:Home, params:}");
		HiddenScene = new Stack();			
	}

	
	// Params as stored in a scene entry: an object or array as its JSON text, a string as it is.
	static string ParamsText(JSONNode @params)
	{
		// Count is above zero only for an object or array with children, which ToString
		// serializes; a string node has Count 0 and gives its Value, which is how BackOverlay can
		// pass already-serialized params as a string.
		return @params != null && @params.Count > 0 ? @params.ToString() : (string)@params;
	}

	/// <summary>
	/// Like the parameterless overload, except that the Home entry carries params and HiddenScene
	/// is reset only when isClearHiddenScene is true, so open overlay roots can stay on it.
	/// </summary>
	public virtual void ReinitSceneManager(JSONNode @params, bool isClearHiddenScene)
	{
		// refreshing the original scene manager
		SceneList = new Stack();
		SceneList.Push("{name:Home, params:" + ParamsText(@params) + "}");
				
		// we put it only needed with several conditions (e.g. 2 cases)
		if(isClearHiddenScene) {
			HiddenScene = new Stack();			
		}
	}
		
	/*
	 * PUSH SCENE SCENE MANAGER
	 */
	 
    public virtual void PushScene(string nextScene, JSONNode @params)
    {        
		// Example: PushScene("Detail", a node holding an object with an id field) pushes
		// {name:"Detail", params:<that object's JSON text>}; the name here is quoted while the
		// Home entry's is not, and both are read back with the same JSON.Parse lookup.
		string sceneParam = "{name:\"" + nextScene + "\", params:" + ParamsText(@params) + "}";				
		SceneList.Push(sceneParam);
		
		// Non-additive load: scene objects not marked DontDestroyOnLoad are unloaded, this
		// controller included among the survivors, and HiddenScene is left unchanged.
		Application.LoadLevel(nextScene);
    }

    public virtual void PushOverlay(string nextScene, JSONNode @params)
    {
		string sceneParam = "{name:\"" + nextScene + "\", params:" + ParamsText(@params) + "}";
		
		GameObject currentScene;
        // With an overlay open, loadedLevelName still names the base scene, so the visible root is
        // found by the name on top of SceneList instead. Both lookups assume each scene's root
        // GameObject has the scene's name, and this lookup must run before the push below or it
        // would find the new scene's name.
        if (HiddenScene.Count > 0)
        {
            currentScene = GameObject.Find(GetSceneName());
        }
        else
        {
            currentScene = GameObject.Find(Application.loadedLevelName);
        }

		// don't forget to push the scene first!!!			
        SceneList.Push(sceneParam);
				
        // After the additive load the previous root is stored and deactivated, so BackOverlay can
        // reactivate that same object.
        Application.LoadLevelAdditive(nextScene);
        
        HiddenScene.Push(currentScene);
        currentScene.SetActive(false);    

    } 

    /// <summary>
    /// Records an entry without loading a scene, so SceneList and the visible scene match only if
    /// the caller loads it.
    /// </summary>
    public virtual void Push(string nextScene, JSONNode @params)
    {
		string sceneParam = "{name:\"" + nextScene + "\", params:" + ParamsText(@params) + "}";				
		SceneList.Push(sceneParam);
    }
	
	/* 
	 * BACK FROM SCENE MANAGER 
	 */
	 
    public virtual void Back()
    {
		// TO PREVENT THE BLANK SCENE WHEN BACK, JUST PUT THIS CODES
		if (SceneList.Count > 1) 
		{
			// Example: with [Home, List, Detail] the Detail entry is popped and List is loaded;
			// with only [Home] nothing is popped and, if Home is already loaded, nothing happens.
			// Overlay roots on HiddenScene are not restored here.
			SceneList.Pop();
		}
				
	    // The name check avoids reloading a scene that is already the loaded level.
	    string destName = JSON.Parse(SceneList.Peek() as string)["name"].Value;
		if (destName != Application.loadedLevelName)
		    Application.LoadLevel(destName);	
	}
	
    public virtual void BackOverlay()
    {
		// Pop on an empty SceneList or HiddenScene throws InvalidOperationException, and a missing
		// hidden root makes SetActive throw. The top entry may already be popped when the catch
		// runs, so GetSceneName there reads the entry beneath the closed screen.
		try
		{
	        string origin = PopScene()["name"].Value;
	        Destroy(GameObject.Find(origin));
            (HiddenScene.Pop() as GameObject).SetActive(true);
		}
		catch (System.Exception)
		{
			// Nothing hidden below (the screen was opened as a scene): Home is loaded, with the
			// params of a Home entry left below (Konfirmasi Pembayaran's toast).
			JSONNode homeParams = SceneList.Count > 0 && GetSceneName() == "Home" ? GetParams() : null;
			// Clear empties both stacks, so the Home entry pushed next is the only entry and Back
			// from Home stays on Home.
			Clear();
			// ToString turns the params into JSON text, which ParamsText stores unchanged; when no
			// Home entry was below, the new Home entry gets no params.
			PushScene("Home", homeParams == null ? null : homeParams.ToString());
		}
        
    }
	
	/*
	 * HELPER METHOD OF SCENE MANAGER
	 */
	
    public virtual JSONNode PopScene()
    {
		// Pop on an empty stack throws InvalidOperationException, which BackOverlay relies on to
		// fall back to Home.
		string topScene = SceneList.Pop() as string;
		return JSON.Parse (topScene);
    } 

    public virtual String GetSceneName()
    {
		// Reads the top entry without removing it; an empty SceneList throws
		// InvalidOperationException.
		string topScene = SceneList.Peek() as String;
		return JSON.Parse(topScene)["name"].Value;
    }    

	
    public virtual JSONNode GetParams()
    {
		string topScene = SceneList.Peek() as String;
		return JSON.Parse (topScene)["params"];
    }
    public virtual object GetParams(string key)
    {
        // The Hashtable indexer returns null for a missing key, so a missing key and a stored null
        // look the same to callers.
        return storedParams[key];
    }
    
    public virtual void Clear(string key)
    {
        // Removing a key that is not present does nothing.
        storedParams.Remove(key);
    }
    
    public virtual void Clear()
    {
        SceneList.Clear();
        // Empties both stacks without deactivating or destroying the GameObjects that were on
        // HiddenScene, and leaves storedParams intact.
        HiddenScene.Clear();
    }
	
    public virtual void SetParams(string key, object item)
    {
        storedParams[key] = item;
    }
	
	public virtual object PeekHidden()
	{
		// Throws InvalidOperationException when no overlay is open.
		return HiddenScene.Peek();
	}
		
	/*
	 * SHARE METHODS
	 */
	
	public virtual void ShareToFacebook(Texture2D textureImage1, Texture2D textureImage2, Texture2D textureImage3, Texture2D textureImage4, Texture2D textureImage5, string desc, string category)
	{
		print("Share To Facebook utk akun " + PlayerPrefs.GetString("FB User ID"));
		
		// The images and text stay in fields because the upload coroutines run across frames and
		// each step reads them when it runs; a new share started before a chain ends changes what
		// the remaining steps post.
		image1ToShareFacebook = textureImage1;
		image2ToShareFacebook = textureImage2;		
		image3ToShareFacebook = textureImage3;
		image4ToShareFacebook = textureImage4;
		image5ToShareFacebook = textureImage5;
		textToShareFacebook = desc;		
		
		// Image 1 is required: every path ends in PostImage1ToFacebookAlbum, which encodes it
		// without a check.
		StartCoroutine(GetFacebookAlbumInfo(category));
		
	}
	
	public virtual IEnumerator GetFacebookAlbumInfo(string category) {
		WWWForm form = new WWWForm();
		// Graph requests carry only the access token in the URL: the app's cookie and login stay with the app's server.
		Hashtable header = form.headers;
		
		print ("https://graph.facebook.com/v2.2/me/albums");    
		// With null post data WWW sends a GET, which lists the user's albums.
		WWW facebookAlbum = new WWW ("https://graph.facebook.com/v2.2/me/albums?access_token=" + PlayerPrefs.GetString("FB Access Token"), null, header);
		
		yield return facebookAlbum;
		
		if(!string.IsNullOrEmpty(facebookAlbum.error))
		{
			Debug.Log(facebookAlbum.error);
		} else {
			print("Get Album Info berhasil");
			print(facebookAlbum.text);
			JSONNode jsonFBAlbum = JSON.Parse(facebookAlbum.text);
			string newAlbumName = "SYLELIN " + category;
			string newAlbumDesc = "Produk " + category + " " + PlayerPrefs.GetString("Fullname") + " di Sylelin Mobile App: Shopping Partner On The Go";			
			// An empty data array and a missing album both lead to CreateNewAlbum; only an exact
			// name match reuses an album.
			if(jsonFBAlbum["data"].Count == 0)
			{
				Debug.Log("Belum punya Album, count Album adalah nol!");
				StartCoroutine(CreateNewAlbum(newAlbumName, newAlbumDesc));
			} else {
				Debug.Log("Jumlah album di FB: " + jsonFBAlbum["data"].Count);
				// IsFacebookAlbumAlreadyThere stores the matched id as a side effect, so it must
				// run before existingAlbumIDToShareFacebook is read on the next line.
				if(IsFacebookAlbumAlreadyThere(newAlbumName, jsonFBAlbum))
				{
					Debug.Log("Album sudah ada!");
					StartCoroutine(PostImage1ToFacebookAlbum(image1ToShareFacebook, existingAlbumIDToShareFacebook));
				} else {
					Debug.Log("Album belum ada!");
					StartCoroutine(CreateNewAlbum(newAlbumName, newAlbumDesc));
				}
			}			
		}
		
	}
	
	public virtual bool IsFacebookAlbumAlreadyThere(string albumName, JSONNode json)
	{
		// Returns at the first album whose name matches exactly and case-sensitively, so with
		// duplicate names the earliest in the response wins; on no match the field keeps its
		// previous value.
		for (int x = 0; x < json["data"].Count; x++)
		{
			if(json["data"][x]["name"].Value == albumName){
				existingAlbumIDToShareFacebook = json["data"][x]["id"].Value;
				return true;
			}
		}
		
		return false;
	}
	
	public virtual IEnumerator CreateNewAlbum(string albumName, string albumDesc) {
		WWWForm form = new WWWForm();
		// Posting name and message to the albums edge creates the album, and the id in the reply
		// is where the photos are posted.
		form.AddField("name", albumName);
		form.AddField("message", albumDesc);
		Hashtable header = form.headers;
		byte[] rawData = form.data;
		
		WWW facebookCreateAlbum = new WWW ("https://graph.facebook.com/v2.2/me/albums?access_token=" + PlayerPrefs.GetString("FB Access Token"), rawData, header);
		
		yield return facebookCreateAlbum;
		
		if(!string.IsNullOrEmpty(facebookCreateAlbum.error))
		{
			Debug.Log(facebookCreateAlbum.error);
		} else {
			print("Create Album berhasil");
			print(facebookCreateAlbum.text);
			JSONNode jsonFBCreateAlbum = JSON.Parse(facebookCreateAlbum.text);
			StartCoroutine(PostImage1ToFacebookAlbum(image1ToShareFacebook, jsonFBCreateAlbum["id"].Value));
		}
		
	}		
	
	public virtual IEnumerator PostImage1ToFacebookAlbum(Texture2D imageToPost, string albumID) {
		// EncodeToJPG needs a readable texture; the five steps differ only in the file name and in
		// which images they check next.
		byte[] image = imageToPost.EncodeToJPG();
		WWWForm form = new WWWForm();
		form.AddBinaryData("source", image, "image1.jpg", "image/jpeg");
		form.AddField("message", textToShareFacebook);
		Hashtable header = form.headers;
		byte[] rawData = form.data;
		
		WWW facebookPostPhotos = new WWW ("https://graph.facebook.com/v2.2/" + albumID + "/photos?access_token=" + PlayerPrefs.GetString("FB Access Token"), rawData, header);
		
		yield return facebookPostPhotos;
		
		if(!string.IsNullOrEmpty(facebookPostPhotos.error))
		{
			// A failed request only logs, and the later images are not posted.
			Debug.Log(facebookPostPhotos.error);
		} else {
			print("Posting foto berhasil");		    
			print(facebookPostPhotos.text);
			JSONNode jsonFBPostingPhoto = JSON.Parse(facebookPostPhotos.text);
			// Each step starts the next set image after its own, so gaps are skipped: with images
			// 1 and 3 set, step 1 starts step 3, which finds 4 and 5 empty and ends the chain.
			// These tests use Unity's object-to-bool conversion, false for null or destroyed
			// textures.
			if(image2ToShareFacebook)
				StartCoroutine(PostImage2ToFacebookAlbum(image2ToShareFacebook, albumID));
			else if(image3ToShareFacebook)
				StartCoroutine(PostImage3ToFacebookAlbum(image3ToShareFacebook, albumID));
			else if(image4ToShareFacebook)
				StartCoroutine(PostImage4ToFacebookAlbum(image4ToShareFacebook, albumID));
			else if(image5ToShareFacebook)
				StartCoroutine(PostImage5ToFacebookAlbum(image5ToShareFacebook, albumID));
			else
				Debug.Log("Upload selesai!");
		}	
	}	

	public virtual IEnumerator PostImage2ToFacebookAlbum(Texture2D imageToPost, string albumID) {
		byte[] image = imageToPost.EncodeToJPG();
		WWWForm form = new WWWForm();
		form.AddBinaryData("source", image, "image2.jpg", "image/jpeg");
		form.AddField("message", textToShareFacebook);
		Hashtable header = form.headers;
		byte[] rawData = form.data;
		
		WWW facebookPostPhotos = new WWW ("https://graph.facebook.com/v2.2/" + albumID + "/photos?access_token=" + PlayerPrefs.GetString("FB Access Token"), rawData, header);
		
		yield return facebookPostPhotos;
		
		if(!string.IsNullOrEmpty(facebookPostPhotos.error))
		{
			Debug.Log(facebookPostPhotos.error);
		} else {
			print("Posting foto berhasil");		    
			print(facebookPostPhotos.text);
			JSONNode jsonFBPostingPhoto = JSON.Parse(facebookPostPhotos.text);
			// Same skip rule, starting from image 3.
			if(image3ToShareFacebook)
				StartCoroutine(PostImage3ToFacebookAlbum(image3ToShareFacebook, albumID));
			else if(image4ToShareFacebook)
				StartCoroutine(PostImage4ToFacebookAlbum(image4ToShareFacebook, albumID));
			else if(image5ToShareFacebook)
				StartCoroutine(PostImage5ToFacebookAlbum(image5ToShareFacebook, albumID));
			else
				Debug.Log("Upload selesai!");	
		}	
	}
	
	public virtual IEnumerator PostImage3ToFacebookAlbum(Texture2D imageToPost, string albumID) {
		byte[] image = imageToPost.EncodeToJPG();
		WWWForm form = new WWWForm();
		form.AddBinaryData("source", image, "image3.jpg", "image/jpeg");
		form.AddField("message", textToShareFacebook);
		Hashtable header = form.headers;
		byte[] rawData = form.data;
		
		WWW facebookPostPhotos = new WWW ("https://graph.facebook.com/v2.2/" + albumID + "/photos?access_token=" + PlayerPrefs.GetString("FB Access Token"), rawData, header);
		
		yield return facebookPostPhotos;
		
		if(!string.IsNullOrEmpty(facebookPostPhotos.error))
		{
			Debug.Log(facebookPostPhotos.error);
		} else {
			print("Posting foto berhasil");		    
			print(facebookPostPhotos.text);
			JSONNode jsonFBPostingPhoto = JSON.Parse(facebookPostPhotos.text);
			if(image4ToShareFacebook)
				StartCoroutine(PostImage4ToFacebookAlbum(image4ToShareFacebook, albumID));
			else if(image5ToShareFacebook)
				StartCoroutine(PostImage5ToFacebookAlbum(image5ToShareFacebook, albumID));
			else
				Debug.Log("Upload selesai!");	
		}	
	}
	
	public virtual IEnumerator PostImage4ToFacebookAlbum(Texture2D imageToPost, string albumID) {
		byte[] image = imageToPost.EncodeToJPG();
		WWWForm form = new WWWForm();
		form.AddBinaryData("source", image, "image4.jpg", "image/jpeg");
		form.AddField("message", textToShareFacebook);
		Hashtable header = form.headers;
		byte[] rawData = form.data;
		
		WWW facebookPostPhotos = new WWW ("https://graph.facebook.com/v2.2/" + albumID + "/photos?access_token=" + PlayerPrefs.GetString("FB Access Token"), rawData, header);
		
		yield return facebookPostPhotos;
		
		if(!string.IsNullOrEmpty(facebookPostPhotos.error))
		{
			Debug.Log(facebookPostPhotos.error);
		} else {
			print("Posting foto berhasil");		    
			print(facebookPostPhotos.text);
			JSONNode jsonFBPostingPhoto = JSON.Parse(facebookPostPhotos.text);
			// Only image 5 can follow this step.
			if(image5ToShareFacebook)
				StartCoroutine(PostImage5ToFacebookAlbum(image5ToShareFacebook, albumID));
			else
				Debug.Log("Upload selesai!");	
		}		
	}
	
	public virtual IEnumerator PostImage5ToFacebookAlbum(Texture2D imageToPost, string albumID) {
		byte[] image = imageToPost.EncodeToJPG();
		WWWForm form = new WWWForm();
		form.AddBinaryData("source", image, "image5.jpg", "image/jpeg");
		form.AddField("message", textToShareFacebook);
		Hashtable header = form.headers;
		byte[] rawData = form.data;
		
		WWW facebookPostPhotos = new WWW ("https://graph.facebook.com/v2.2/" + albumID + "/photos?access_token=" + PlayerPrefs.GetString("FB Access Token"), rawData, header);
		
		yield return facebookPostPhotos;
		
		if(!string.IsNullOrEmpty(facebookPostPhotos.error))
		{
			Debug.Log(facebookPostPhotos.error);
		} else {
			print("Posting foto berhasil");		    
			print(facebookPostPhotos.text);
			JSONNode jsonFBPostingPhoto = JSON.Parse(facebookPostPhotos.text);
			// Last step of the chain, so it ends the upload whenever its request succeeds.
			Debug.Log("Upload selesai!");	
		}		
	}
	
	public virtual void ShareToTwitter(Texture2D textureImage, string text)
	{
		print("Share To Twitter utk akun " + PlayerPrefs.GetString("Twitter ID"));
		textToShareTwitter = text;
		
		// Credentials are read from PlayerPrefs each time a share starts.
		Twitter.AccessTokenResponse accessTokenResponse = new Twitter.AccessTokenResponse();
		accessTokenResponse.Token = PlayerPrefs.GetString("Twitter Access Token");
		accessTokenResponse.TokenSecret = PlayerPrefs.GetString("Twitter Access Token Secret");
		accessTokenResponse.UserId = PlayerPrefs.GetString("Twitter User ID");
		accessTokenResponse.ScreenName = PlayerPrefs.GetString("Twitter ID");
		Debug.Log("Filter mode Texture Image: " + textureImage.filterMode);
        Debug.Log("Aniso level Texture Image: " + textureImage.anisoLevel);
        Debug.Log("Format Texture Image: " + textureImage.format);
        Debug.Log("Mip map bias Texture Image: " + textureImage.mipMapBias);
		// Two-step post: this coroutine uploads the image, then OnSuccessUploadImageTwitter
		// receives the result and posts the text saved in textToShareTwitter.
		StartCoroutine(Twitter.API.PostTweetWithMedia(textureImage,
			"YOUR_TWITTER_CONSUMER_KEY",
			"YOUR_TWITTER_CONSUMER_SECRET",
			accessTokenResponse,
			new Twitter.PostTweetWithMediaCallback(this.OnSuccessUploadImageTwitter))
		);
	}
	
	public virtual void OnSuccessUploadImageTwitter(bool success, string json)
	{
		if(success)
		{
			Debug.Log("Gambar terupload ke twitter!");
			// Credentials are rebuilt from PlayerPrefs rather than carried over from
			// ShareToTwitter.
			Twitter.AccessTokenResponse accessTokenResponse = new Twitter.AccessTokenResponse();
			accessTokenResponse.Token = PlayerPrefs.GetString("Twitter Access Token");
			accessTokenResponse.TokenSecret = PlayerPrefs.GetString("Twitter Access Token Secret");
			accessTokenResponse.UserId = PlayerPrefs.GetString("Twitter User ID");
			accessTokenResponse.ScreenName = PlayerPrefs.GetString("Twitter ID");
			
			JSONNode jsonResponse = JSON.Parse(json);
			Debug.Log("Media ID: " + jsonResponse ["media_id_string"].Value);
			
			// The media_id_string from the upload reply links the uploaded image to the tweet.
			StartCoroutine(Twitter.API.PostTweetWithImage(textToShareTwitter, jsonResponse ["media_id_string"].Value,
				"YOUR_TWITTER_CONSUMER_KEY",
				"YOUR_TWITTER_CONSUMER_SECRET",
				accessTokenResponse,
				new Twitter.PostTweetCallback(this.OnSuccessUploadStatusTwitter))
			);
		} else {
			Debug.Log("Gambar tidak berhasil terupload ke twitter!");
		}
		
	}
	
	public virtual void OnSuccessUploadStatusTwitter(bool success) {
		// A failed tweet is not logged; only success is reported.
		if(success)
		{
			Debug.Log("Sukses upload status ke twitter");
		}
	}
	
	public virtual void ShareToInstagram(Texture2D textureImage, string text)
	{
		print("Share To Instagram" );
		// SendMessage calls the named method on each MonoBehaviour of this GameObject and, with
		// default options, logs an error if none has it; the text is sent before the image.
		gameObject.SendMessage("SetTextToInstagram", text);
		gameObject.SendMessage("SetImageToInstagram", textureImage);
	}
	
	public virtual IEnumerator SendGCMRegistrationIDToServer(string id) 
	{
		WWWForm form = new WWWForm();
		form.AddField("device_id", id);
		Hashtable header = form.headers;
		byte[] rawData = form.data;
		// Cookie and Basic Authorization headers are added to the form's headers; the Basic value
		// is Base64 of email:password encoded as ASCII, where non-ASCII characters become '?'.
		header["Cookie"] = PlayerPrefs.GetString("Cookie");
		header["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));
		
		// Passing rawData makes this a POST; the outcome is only logged.
		WWW deviceID_www = new WWW (SylelinPath.server + "/device_id/new", rawData, header);
			
		yield return deviceID_www;
		
		if(!string.IsNullOrEmpty(deviceID_www.error))
		{
			Debug.Log("gagal dengan error: " + deviceID_www.error);
		}else {
			print("Sukses upload gcm registration ID dengan pesan: " + deviceID_www.text);
		}		
	}
}
