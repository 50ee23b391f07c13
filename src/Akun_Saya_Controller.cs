/*
 * Runs an account-settings screen in Unity. Start copies saved profile values from PlayerPrefs
 * into the text fields, the province and region dropdowns, the seller-status labels and the
 * courier checkboxes, then loads the profile picture. Button handlers either call components on
 * the same GameObject through SendMessage or start coroutines that send server requests. Each
 * request carries Cookie and Basic Authorization headers built from PlayerPrefs. On success the
 * coroutines write PlayerPrefs and refresh the UI, and every outcome is reported through
 * ShowToast. The dropdowns are built by cloning a template text item for each JSON entry, and
 * click handlers read the data back out of the clone's name.
 */
using UnityEngine;
using System.Collections;
using System;
using SimpleJSON;
using UnityEngine.UI;
using System.Text;
using Holoville.HOTween;

public class Akun_Saya_Controller : MonoBehaviour {

	public GameObject shadow;
	public GameObject loadingIcon;
	public GameObject scrollView;
	public GameObject instagramText;
	public GameObject facebookText;
	public GameObject twitterText;
	private string instagramID;
	private string facebookID;
	private string twitterID;
	public GameObject logoutModal;
	public GameObject logoutModalHeader;
	public GameObject logoutModalContent;
	public GameObject toast;
	public GameObject webViewForSocmed;
	/// <summary>
	/// Holds "Facebook", "Instagram" or "Twitter" from onClickSocmed until logoutCoroutine uses it.
	/// It is lowercased into the logout URL and also used to find the "&lt;name&gt;_Text" label, so
	/// it must match those names exactly. It is cleared on cancel and after a successful logout,
	/// but it is kept when the logout fails.
	/// </summary>
	private string currentSocmed = string.Empty;
	public GameObject confirmationModal;
	public GameObject confirmationModalCamera;
	public GameObject confirmationModalGaleri;
	public GameObject profPictImg;

	// DROPDOWN PROVINSI DAN REGION
	public string provinceJSONString;
	/// <summary>
	/// Holds one JSON array of regions per province, in the same order as the province array. Index
	/// i pairs with province i, and GetRegionInfo(id) reads entry id-1 because dropdown ids start
	/// at 1.
	/// </summary>
	public string[] regionJSONString;
	public Text provinsiChosenText;
	public Text regionChosenText;
	public GameObject provinsiButton;
	public GameObject provinsiDropdown;
	public GameObject regionButton;
	public GameObject regionDropdown;
	public GameObject[] dropdownList;	// Decimal Trick: Parent, Child 1, Child 2, etc.
	/// <summary>
	/// Filled by MoveAllDropdown as a parallel copy of dropdownList's original parents.
	/// MoveAllDropdownBack reads it, so it is null until the first move.
	/// </summary>
	private GameObject[] dropdownParentList;
	private JSONNode jsonProvince;
	private JSONNode jsonRegion;

	// KONTROL SELLER DAN ACTION BUTTON
	public GameObject sellerStatusText;
	public GameObject sellerActionText;
	/// <summary>
	/// Mirrors the "Seller Active" pref and decides which coroutine the confirm button starts. It
	/// only changes after the server reports success.
	/// </summary>
	private bool isSellerActive;
	public GameObject toggleActivationModal;
	public GameObject toggleActivationModalHeader;
	public GameObject toggleActivationModalContent;

	// SIMPAN UPDATE AKUN
	public GameObject simpanButton;

	// Google Analytics
	public GoogleAnalyticsV3 googleAnalytics;

	/// <summary>
	/// provinsiString and regionString hold the selected ids, taken from the third
	/// underscore-separated part of an item name. regionString is sent as the "region" field and
	/// saved as "Region ID".
	/// </summary>
	public string provinsiString;
	public string regionString;

	public InputField[] inputFieldList;
	public InputField namaInputField;
	public InputField noHpInputField;
	public InputField namaShopInputField;
	public InputField tentangShopInputField;
	public InputField description;

	// JNE, TIKI, POS
	public GameObject[] shippingChecked;
	public GameObject[] shippingUnchecked;
	/// <summary>
	/// Counts the ticked couriers. onClickSimpanData refuses to save at zero, which also keeps
	/// updateAccountData from trimming a trailing comma off an empty string.
	/// </summary>
	private int nShippingSelected;
	/// <summary>
	/// isShippingOn, shippingChecked, shippingUnchecked and shippingString are parallel arrays
	/// indexed by courier number from 0. shippingString holds the ids that are sent and saved.
	/// </summary>
	public bool[] isShippingOn;
	public string[] shippingString;

	// Profpic
	private bool profPictChanged;
	private bool profPictLoaded;

	GameObject allController;

	// Use this for initialization
	void Start () {
		googleAnalytics.LogScreen("Akun Saya");

		// Empty values and the literal string "null" both mean the account is not linked, so the
		// label keeps its default text.
		facebookID = PlayerPrefs.GetString("FB Username");
		twitterID = PlayerPrefs.GetString("Twitter ID");
		instagramID = PlayerPrefs.GetString("Instagram Username");

		if(instagramID != string.Empty && instagramID != "null"){
			instagramText.GetComponent<Text>().text = instagramID;
		}
		if(facebookID != string.Empty && facebookID != "null"){
			facebookText.GetComponent<Text>().text = facebookID;
		}
		if(twitterID != string.Empty && twitterID != "null"){
			twitterText.GetComponent<Text>().text = twitterID;
		}

		// Builds the region list for the province whose 1-based index is 5. GetProvinceInfo then
		// overwrites the labels and ids with fixed defaults, so the saved Region ID read below
		// must come after both calls in order to win.
		GetRegionInfo(5);

		GetProvinceInfo ();

		// Dapetin value seller regular
		isSellerActive = bool.Parse(PlayerPrefs.GetString("Seller Active"));

		// Dapetin GameObject Ubah
		if(isSellerActive){
			sellerStatusText.GetComponent<Text>().text = "Aktif";
			sellerActionText.GetComponent<Text>().text = "Saya ingin berhenti berjualan di Sylelin";
		}else{
			sellerStatusText.GetComponent<Text>().text = "Tidak Aktif";
			sellerActionText.GetComponent<Text>().text = "Saya ingin mengaktifkan akun saya";
		}

		namaInputField.text = PlayerPrefs.GetString("Fullname");
		noHpInputField.text = PlayerPrefs.GetString("Phone Number");
		namaShopInputField.text = PlayerPrefs.GetString("Shop Name");
		description.text = PlayerPrefs.GetString("Description");
		// The saved region replaces the default only when it is non-empty and not "null".
		if(PlayerPrefs.GetString("Region ID") != string.Empty && PlayerPrefs.GetString("Region ID") != "null")
			regionString = PlayerPrefs.GetString("Region ID");

		// Searches each province's region array for the saved id. The array index i of the match
		// also picks the province name, which relies on the two JSON sources having the same
		// order. For example, a match in regionJSONString[2] shows that region together with
		// jsonProvince[2]'s name. The local jsonProvince shadows the field.
		if(regionString != string.Empty){
			JSONNode jsonProvince = JSON.Parse(provinceJSONString);
			bool found = false;
			for(int i = 0 ; !found && i < regionJSONString.Length ; i++){
				JSONNode jsonRegion = JSON.Parse(regionJSONString[i]);
				for(int j = 0; !found && j < jsonRegion.Count ; j++){
					if(regionString == jsonRegion[j]["_id"].Value){
						found = true;
						regionChosenText.text = jsonRegion[j]["name"];
						provinsiChosenText.text = jsonProvince[i]["name"];
					}
				}
			}
		}

		// Pref keys run from "Shipping ID 1" to "Shipping ID n" for n couriers. Checkbox i-1 is
		// ticked when slot i holds any known id. updateAccountData stores slot i as either
		// shippingString[i-1] or empty, so the two stay in agreement.
		for(int i = 1 ; i <= shippingString.Length ; i++){
			Debug.Log(Array.IndexOf(shippingString,PlayerPrefs.GetString("Shipping ID " + i)));
			if(Array.IndexOf(shippingString,PlayerPrefs.GetString("Shipping ID "+i)) != -1){
				isShippingOn[i-1] = true;
				Debug.Log("Aktifin kurir");
				shippingChecked[i-1].SetActive(true);
				shippingUnchecked[i-1].SetActive(false);
				// The count starts at the field's default of zero, so after Start it equals the
				// number of ticked boxes.
				nShippingSelected += 1;
			}else{
				isShippingOn[i-1] = false;
				Debug.Log("Nonaktifin kurir");
				shippingChecked[i-1].SetActive(false);
				shippingUnchecked[i-1].SetActive(true);
			}
		}

		// Profpict
		StartCoroutine(getProfPict());

	}

	// Get Profpict
	IEnumerator getProfPict(){
		// The URL joins the image base path, the user id and the stored picture file name. This
		// coroutine runs again after a successful save to show the new picture.
		WWW thumb = new WWW(SylelinPath.image+"/users/"+PlayerPrefs.GetString("User Regular ID")+"/"+PlayerPrefs.GetString("Profile Picture Url"));
		print("User regular id: "+PlayerPrefs.GetString("User Regular ID"));
		print("Profpic url: "+PlayerPrefs.GetString("Profile Picture Url"));
		yield return thumb;

		print("thumb"+thumb);

		// On an error nothing changes and profPictLoaded stays false, so a later save sends no
		// unchanged picture.
		if(thumb != null && string.IsNullOrEmpty(thumb.error)){
			Texture2D tex = thumb.texture;

			Texture2D thumbnailTexture = new Texture2D(tex.width, tex.height,TextureFormat.RGBA32,false);
			thumb.LoadImageIntoTexture(thumbnailTexture);
			thumb.Dispose ();
			thumb = null; //discard frees memory and avoids memory leak
			Sprite fullThumbnail = Sprite.Create (thumbnailTexture, new Rect (0f,0f, thumbnailTexture.width, thumbnailTexture.height), new Vector2 (0.5f,0.5f));

			profPictImg.GetComponent<RectTransform>().sizeDelta = new Vector2(thumbnailTexture.width,thumbnailTexture.height);
			profPictImg.GetComponent<Image>().sprite = fullThumbnail;
			profPictLoaded = true;
		}
	}

	// Update is called once per frame
	void Update () {
		// On Android the back key arrives as Escape. Both this and Back leave for "Home" without
		// saving.
		if(Input.GetKeyDown("escape")){
			Application.LoadLevel("Home");
		}
	}

	public void Back(){
		Application.LoadLevel ("Home");
	}

	public void onClickSocmed(string socmed){
		currentSocmed = socmed;
		if(socmed == "Facebook"){
			// A stored username means the account is already linked, so the logout modal opens.
			// Otherwise a component on this GameObject handles linking. Facebook shows only the
			// shadow; the other two also show the loading icon.
			if(PlayerPrefs.GetString("FB Username") != string.Empty && PlayerPrefs.GetString("FB Username") != "null"){	//User sudah di login facebook
				showLogoutModal(socmed);

			}else{
				showShadowOnly();
				gameObject.SendMessage("authenticateFacebook");
			}
		}else if(socmed == "Instagram"){
			if(PlayerPrefs.GetString("Instagram Username") != string.Empty && PlayerPrefs.GetString("Instagram Username") != "null"){	//User sudah di login instagram
				showLogoutModal(socmed);
			}else{
				showShadowAndLoading();
				gameObject.SendMessage("authenticateInstagram");
			}
		}else if(socmed == "Twitter"){
			if(PlayerPrefs.GetString("Twitter ID") != string.Empty && PlayerPrefs.GetString("Twitter ID") != "null"){ // User sudah di login twitter
				showLogoutModal(socmed);
			}else{
				showShadowAndLoading();
				gameObject.SendMessage("authenticateTwitter");
			}
		}
	}

	private void showLogoutModal(string socmed){
		logoutModal.SetActive(true);
		logoutModalHeader.GetComponent<Text>().text = "Logout " + socmed;
		logoutModalContent.GetComponent<Text>().text = "Logout akun " + socmed + " kamu di Sylelin?";
	}
	private void showShadowOnly(){
		shadow.SetActive(true);
	}
	private void hideShadowOnly(){
		shadow.SetActive(false);
	}
	private void showShadowAndLoading(){
		shadow.SetActive(true);
		loadingIcon.SetActive(true);
	}
	private void closeShadowAndLoading(){
		shadow.SetActive(false);
		loadingIcon.SetActive(false);
	}
	public void onClickLogoutBatal(){
		currentSocmed = string.Empty;
		logoutModal.SetActive(false);
	}
	public void onClickLogoutConfirm(){
		StartCoroutine(logoutCoroutine());
	}

	IEnumerator logoutCoroutine(){
		// logout Socmed
		WWWForm form = new WWWForm();
		Hashtable header = form.headers;
		header["Cookie"] = PlayerPrefs.GetString("Cookie");
		// This is the HTTP Basic scheme: "Basic " plus base64 of "email:password" in ASCII, where
		// Encoding.ASCII turns non-ASCII characters into '?'. The other requests build the same
		// header.
		header["Authorization"] = "Basic " + System.Convert.ToBase64String(Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));

		// For example, "Instagram" becomes ".../seller/instagram/logout".
		WWW socmed_logout = new WWW(SylelinPath.server +"/seller/"+ currentSocmed.ToLower() +"/logout", null, header);	// ToLower karena URL harus lowercase

		yield return socmed_logout;

		print(socmed_logout.text);

		// On failure only the modal closes. The prefs and currentSocmed stay as they were.
		if(!string.IsNullOrEmpty(socmed_logout.error)){
			Debug.Log (socmed_logout.error);
			logoutModal.SetActive(false);
			ShowToast("Logout Gagal");
		}else{
			// Reset PlayerPrefs
			if(currentSocmed == "Facebook"){
				PlayerPrefs.SetString("FB User ID",string.Empty);
				PlayerPrefs.SetString("FB Username",string.Empty);
				PlayerPrefs.SetString("FB Access Token",string.Empty);
				GameObject.Find("All_Controller").SendMessage("LogOutFromFacebook");
			}else if(currentSocmed == "Instagram"){
				PlayerPrefs.SetString("Instagram ID",string.Empty);
				PlayerPrefs.SetString("Instagram Username",string.Empty);
				PlayerPrefs.SetString("Instagram Access Token",string.Empty);
			}else if(currentSocmed == "Twitter"){
				PlayerPrefs.SetString("Twitter User ID", string.Empty);
				PlayerPrefs.SetString("Twitter ID", string.Empty);
				PlayerPrefs.SetString("Twitter Access Token", string.Empty);
				PlayerPrefs.SetString("Twitter Access Token Secret", string.Empty);
			}
			// Ganti UI Nya jadi default
			GameObject.Find(currentSocmed + "_Text").GetComponent<Text>().text = "LOGIN "+ currentSocmed.ToUpper();
			// Hide Modal
			logoutModal.SetActive(false);
			// Kasi Notif
			ShowToast("Logout Sukses");
			currentSocmed = string.Empty;
		}

	}

	public void onClickUploadFoto(){
		confirmationModal.SetActive(true);
	}

	public void onClickCamera(){
		confirmationModal.SetActive (false);
		// Records this screen as the source of the image flow before SendMessage hands control to
		// the capture component.
		GameObject.Find("All_Controller").GetComponent<All_Controller>().prevTakeImageScene = "Akun Saya";
		gameObject.SendMessage("GetImageFromCamera");
	}

	public void onClickGallery(){
		confirmationModal.SetActive (false);
		GameObject.Find("All_Controller").GetComponent<All_Controller>().prevTakeImageScene = "Akun Saya";
		gameObject.SendMessage("GetImageFromGallery");
	}

	/// <summary>
	/// Fits the picked picture inside a 173-unit box while keeping its aspect ratio. For example,
	/// 400x800 becomes 86.5x173 and 800x400 becomes 173x86.5. The first sprite set here is replaced
	/// by a new sprite covering the full texture. profPictChanged makes the next save upload it as
	/// a new JPG.
	/// </summary>
	public void setTakenImage(Sprite takenImage) {
		profPictImg.GetComponent<Image>().sprite = takenImage;
		profPictChanged = true;

		Texture2D thumbnailTexture = takenImage.texture;
		Sprite fullThumbnail = Sprite.Create (thumbnailTexture, new Rect (0f,0f, thumbnailTexture.width, thumbnailTexture.height), new Vector2 (0.5f,0.5f));
		if(thumbnailTexture.height >= thumbnailTexture.width){
			float width = (float)thumbnailTexture.width/thumbnailTexture.height*173f;
			profPictImg.GetComponent<RectTransform>().sizeDelta = new Vector2(width,173);
		}else{
			float height = (float)thumbnailTexture.height/thumbnailTexture.width*173f;
			profPictImg.GetComponent<RectTransform>().sizeDelta = new Vector2(173f,height);
		}

		profPictImg.GetComponent<Image>().sprite = fullThumbnail;

	}

	#region Provinsi dan Region
	/* ------------------------- Provinsi dan Region ------------------ */
	public void OnProvinsiClicked(){
		// Ngubah warna text
		provinsiChosenText.color = new Color(138f/255f,138f/255f,138f/255f,1f);

		// ngubah warna border / outline
		provinsiButton.GetComponent<Outline>().effectColor = new Color(192f/255f,192f/255f,192f/255f,1f);

		// If the list is closed, every list is closed and moved under Content/Dropdown_List, then
		// this one opens. If it is open, all lists are closed and returned to their parents.
		if(!provinsiDropdown.active){
			CloseAllDropdown();
			MoveAllDropdown(scrollView.transform.Find("Content").transform.Find("Dropdown_List").gameObject);
			provinsiDropdown.SetActive(true);
		}else{
			CloseAllDropdown();
			MoveAllDropdownBack();
			provinsiDropdown.SetActive(false);
		}
	}

	public void OnProvinsiDropdownContentClicked(GameObject item){
		// CloseDropdown
		string[] objectNameSplited = item.name.Split('_');
		provinsiChosenText.text = objectNameSplited[0];
		provinsiString = objectNameSplited[2];
		CloseAllDropdown();
		MoveAllDropdownBack();

		// Lakukan shape untuk regionDropdown sesuai dengan jumlah provinsinya
		int id = int.Parse(objectNameSplited[1]);
		GetRegionInfo(id); // Dapetin JSON dari item
	}

	public void OnRegionClicked(){
		// Ngubah warna text
		regionChosenText.color = new Color(138f/255f,138f/255f,138f/255f,1f);

		// ngubah warna border / outline
		regionButton.GetComponent<Outline>().effectColor = new Color(192f/255f,192f/255f,192f/255f,1f);
		
		if(!regionDropdown.active){
			CloseAllDropdown();
			MoveAllDropdown(scrollView.transform.Find("Content").transform.Find("Dropdown_List").gameObject);
			regionDropdown.SetActive(true);
		}else{
			CloseAllDropdown();
			MoveAllDropdownBack();
			regionDropdown.SetActive(false);
		}
	}

	public void OnRegionDropdownContentClicked(GameObject item){
		// CloseDropdown
		string[] objectNameSplited = item.name.Split('_');
		regionChosenText.text = objectNameSplited[0];
		regionString = objectNameSplited[2];
		CloseAllDropdown();
		MoveAllDropdownBack();
	}

	// Close Dropdown
	private void CloseAllDropdown(){
		for(int i = 0 ; i < dropdownList.Length ; i++){
			// Unity's object-to-bool check skips entries that are unassigned or destroyed.
			if(dropdownList[i]){
				dropdownList[i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// Records the original parents before reparenting. worldPositionStays is true, so each list
	/// keeps its on-screen position under the new parent.
	/// </summary>
	private void MoveAllDropdown(GameObject target){
		// Opened while the other list is open: they are moved already, and the parents recorded then stay.
		if(dropdownList[0].transform.parent == target.transform) return;
		dropdownParentList = new GameObject[dropdownList.Length];
		for(int i = 0 ; i < dropdownList.Length ; i++){
			dropdownParentList[i] = dropdownList[i].transform.parent.gameObject;
		}
		for(int i = 0 ; i < dropdownList.Length ; i++){
			dropdownList[i].transform.SetParent(target.transform,true);
		}
	}
	private void MoveAllDropdownBack(){
		for(int i = 0 ; i < dropdownParentList.Length ; i++){
			dropdownList[i].transform.SetParent(dropdownParentList[i].transform,true);
		}

	}

	/// <summary>
	/// Parses the province JSON, sets fixed default labels and ids, then clones the template
	/// "NamaProvinsi_ID " (the trailing space is part of its name) once per province. Clones stack
	/// downward by 0.7 × (width/height)/0.5625 world units. On a 720x1280 screen each step is 0.7.
	/// On 800x1280 it is 0.7×0.625/0.5625, about 0.78.
	/// </summary>
	private void GetProvinceInfo(){
		jsonProvince = JSON.Parse(provinceJSONString);

		// Copy paste provinsi button
		provinsiDropdown.transform.parent.gameObject.transform.Find("Provinsi_Text").gameObject.GetComponent<Text>().text = "DKI Jakarta";
		// A fixed default selection. Start replaces the region label and regionString when a saved
		// Region ID exists, but provinsiString keeps this value.
		provinsiString = "533f812d6d07364195779445";

		regionDropdown.transform.parent.gameObject.transform.Find("Region_Text").gameObject.GetComponent<Text>().text = "Jakarta Pusat";
		regionString = "53a6b9630ceb958f78000027";


		for(int i = 0 ; i < jsonProvince.Count ; i++){

			GameObject original = provinsiDropdown.transform.Find("Provinsi_ScrollView").transform.Find("Provinsi_ScrollContent").transform.Find("NamaProvinsi_ID ").gameObject;
			GameObject go = Instantiate(original, new Vector3(original.transform.position.x, (original.transform.position.y - (0.7f*i*(Screen.width*1f/(Screen.height*1f)/0.5625f))), original.transform.position.z), Quaternion.identity) as GameObject;		// 480x800		768x1280 try hack saja 900x1600
			// This name format is what OnProvinsiDropdownContentClicked splits, and i+1 is the
			// 1-based id it passes to GetRegionInfo.
			go.name = jsonProvince[i]["name"].Value + "_" + (i+1) + "_" + jsonProvince[i]["_id"].Value;
			go.transform.SetParent(original.transform.parent,true);
			// Reparenting with world position kept can change the local scale, so the template's
			// scale is copied afterwards.
			go.transform.localScale = original.transform.localScale;
			go.GetComponent<Text>().text = jsonProvince[i]["name"].Value;
			// Kalo jangkauan scrollview < 5.7f dikali N makin panjang
			go.SetActive(true);
		}
	}
	
	private void GetRegionInfo(int id){
		// Reads regionJSONString[id-1], so id must be between 1 and the array length.
		jsonRegion = JSON.Parse(regionJSONString[id-1]);
		// Copy paste provinsi button
		regionDropdown.transform.parent.gameObject.transform.Find("Region_Text").gameObject.GetComponent<Text>().text = jsonRegion[0]["name"].Value;
		// The first region becomes the default selection for the newly chosen province.
		regionString = jsonRegion[0]["_id"].Value;

		// Destroy all gameobject children dari Region_ScrollContent kecuali yg pertama (NamaRegion_ID)
		foreach(Transform child in regionDropdown.transform.Find("Region_ScrollView").transform.Find("Region_ScrollContent").transform){
			if(child.name != "NamaRegion_ID "){
				Destroy(child.gameObject);
			}
		}

		for(int i = 0 ; i < jsonRegion.Count ; i++){
			
			GameObject original = regionDropdown.transform.Find("Region_ScrollView").transform.Find("Region_ScrollContent").transform.Find("NamaRegion_ID ").gameObject;
			GameObject go = Instantiate(original, new Vector3(original.transform.position.x, (original.transform.position.y - (0.7f*i*(Screen.width*1f/(Screen.height*1f))/0.5625f)), original.transform.position.z), Quaternion.identity) as GameObject;		// 480x800		768x1280 try hack saja 900x1600
			go.name = jsonRegion[i]["name"].Value + "_" + (i+1) + "_" + jsonRegion[i]["_id"].Value;
			go.transform.SetParent(original.transform.parent,true);
			go.transform.localScale = original.transform.localScale;
			go.GetComponent<Text>().text = jsonRegion[i]["name"].Value;
			// Kalo jangkauan scrollview < 5.7f dikali N makin panjang
			go.SetActive(true);
		}
	}
	/* -------------------- End Region Provinsi dan Region ---------------- */
	#endregion

	public void onClickShipping(int kurirNo){
		// kurirNo is 0-based. Each click flips the box and keeps nShippingSelected in step.
		if(!isShippingOn[kurirNo]){
			isShippingOn[kurirNo] = true;
			shippingChecked[kurirNo].SetActive(true);
			shippingUnchecked[kurirNo].SetActive(false);
			nShippingSelected += 1;
		}else{
			isShippingOn[kurirNo] = false;
			shippingChecked[kurirNo].SetActive(false);
			shippingUnchecked[kurirNo].SetActive(true);
			nShippingSelected -= 1;
		}
	}

	public void onClickToggleActivation(){
		// Buka Confirmation Dialogue untuk toggle activation
		toggleActivationModal.SetActive(true);
		if(isSellerActive){
			toggleActivationModalHeader.GetComponent<Text>().text = "Deaktivasi Akun Shop";
			toggleActivationModalContent.GetComponent<Text>().text = "Nonaktifkan akun shop kamu di Sylelin?";
		}else{
			toggleActivationModalHeader.GetComponent<Text>().text = "Aktivasi Akun Shop";
			toggleActivationModalContent.GetComponent<Text>().text = "Aktifkan akun shop kamu di Sylelin?";
		}
	}

	public void onClickToggleActivationBatal(){
		// Tutup Confirmation Dialogue
		toggleActivationModal.SetActive(false);
	}
	
	public void onClickToggleActivateKonfirmasi(){
		// The choice follows the current state. That state flips only after the server reports
		// success.
		if(isSellerActive){
			StartCoroutine(deactivateAccount());
		}else{
			StartCoroutine(activateAccount());
		}
	}

	IEnumerator deactivateAccount(){
		//Web Service Deactivate account
		WWWForm form = new WWWForm();
		Hashtable header = form.headers;
		header["Cookie"] = PlayerPrefs.GetString("Cookie");
		header["Authorization"] = "Basic " + System.Convert.ToBase64String(Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));
		
		WWW deactivate_account = new WWW(SylelinPath.server + "/seller/deactivate_account", null, header);       	
		yield return deactivate_account;
		
		print (deactivate_account.text);
		
		if(!string.IsNullOrEmpty(deactivate_account.error)){
			Debug.Log (deactivate_account.error);
			toggleActivationModal.SetActive(false);
			ShowToast("Deaktivasi Akun Gagal");
		}else{

			toggleActivationModal.SetActive(false);
			ShowToast("Deaktivasi Akun Sukses");

			// Ganti toggle button status
			sellerStatusText.GetComponent<Text>().text = "Tidak Aktif";
			sellerActionText.GetComponent<Text>().text = "Saya ingin mengaktifkan akun saya";
			// Stored as the string "false" so that Start's bool.Parse reads it back.
			PlayerPrefs.SetString("Seller Active","false");
			isSellerActive = false;
		}
	}

	IEnumerator activateAccount(){
		//Web Service Activate account
		WWWForm form = new WWWForm();
		Hashtable header = form.headers;
		header["Cookie"] = PlayerPrefs.GetString("Cookie");
		header["Authorization"] = "Basic " + System.Convert.ToBase64String(Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));
		
		WWW activate_account = new WWW(SylelinPath.server + "/seller/activate_account", null, header);       	
		yield return activate_account;
		
		print (activate_account.text);
		
		if(!string.IsNullOrEmpty(activate_account.error)){
			Debug.Log (activate_account.error);
			toggleActivationModal.SetActive(false);
			ShowToast("Aktivasi Akun Gagal");
		}else{
			
			toggleActivationModal.SetActive(false);
			ShowToast("Aktivasi Akun Sukses");
			
			sellerStatusText.GetComponent<Text>().text = "Aktif";
			sellerActionText.GetComponent<Text>().text = "Saya ingin berhenti berjualan di Sylelin";
			PlayerPrefs.SetString("Seller Active","true");
			isSellerActive = true;
		}
	}


	public void onClickSimpanData(){
		// Dapetin value dari input fields
		// cek apakah valid atau apa
		if(VerifyField()){
			if(nShippingSelected < 1){
				ShowToast("Kurir tidak boleh kosong");
			}else{
				loadingIcon.SetActive(true);
				shadow.SetActive(true);
				StartCoroutine(updateAccountData());
			}
		}
	}

	public bool VerifyField(){
		// Nama Fullname tidak boleh kosong
		if(namaInputField.text.Trim() == string.Empty){
			namaInputField.placeholder.gameObject.GetComponent<Text>().text = "Nama tidak boleh kosong";
			namaInputField.placeholder.gameObject.GetComponent<Text>().color = Color.red;
			namaInputField.gameObject.GetComponent<Outline>().effectColor = Color.red;
			return false;
		}

		if(noHpInputField.text.Trim() == string.Empty){
			noHpInputField.placeholder.gameObject.GetComponent<Text>().text = "Nomor HP tidak boleh kosong";
			noHpInputField.placeholder.gameObject.GetComponent<Text>().color = Color.red;
			noHpInputField.gameObject.GetComponent<Outline>().effectColor = Color.red;
			return false;
		}

		// Shop Name tidak boleh kosong
		if(namaShopInputField.text.Trim() == string.Empty){
			namaShopInputField.placeholder.gameObject.GetComponent<Text>().text = "Nama shop tidak boleh kosong";
			namaShopInputField.placeholder.gameObject.GetComponent<Text>().color = Color.red;
			namaShopInputField.gameObject.GetComponent<Outline>().effectColor = Color.red;
			return false;
		}
		return true;
	}

	/// <summary>
	/// Resets every listed field's outline to grey and blanks its placeholder, which removes any
	/// placeholder text and not only the error messages.
	/// </summary>
	public void OnValueInputFieldChange(){
		for(int i = 0 ; i < inputFieldList.Length ; i++){
			inputFieldList[i].gameObject.GetComponent<Outline>().effectColor = new Color32(191,191,191,255);
			inputFieldList[i].placeholder.gameObject.GetComponent<Text>().text = string.Empty;
			inputFieldList[i].placeholder.gameObject.GetComponent<Text>().color = new Color32(138,138,138,255);
		}
	}
	
	IEnumerator updateAccountData(){
		// Disable button simpanButton
		simpanButton.GetComponent<Button>().interactable = false;

		WWWForm form = new WWWForm();
		form.AddField("fullname", namaInputField.text);
		form.AddField("phone", noHpInputField.text);
		form.AddField("region", regionString);
		form.AddField("shop_name", namaShopInputField.text);
		form.AddField("description", description.text);

		// Joins the ticked ids with commas and then drops the last comma. For example, couriers 0
		// and 2 give shippingString[0] + "," + shippingString[2].
		string shippingJson = string.Empty;
		for(int i = 0 ; i < isShippingOn.Length ; i++){
			if(isShippingOn[i]){
				shippingJson = shippingJson + shippingString[i] + ',';
			}
		}
		shippingJson = shippingJson.Substring(0,shippingJson.Length-1);
		form.AddField("shipping", shippingJson);

		// A new picture is sent as image_profpict.jpg. An unchanged but loaded picture is
		// re-encoded and sent under its stored file name. If neither applies, no image field is
		// added.
		if(profPictChanged){	//Prof Pic ganti
			Debug.Log ("Masukkan sebagai profpic baru!");
			byte[] imageProfpict = profPictImg.GetComponent<Image>().sprite.texture.EncodeToJPG();
			form.AddBinaryData("image_profpict",imageProfpict,"image_profpict.jpg","image/jpeg");
		}else if(profPictLoaded){	// Profpict gk ganti
			Debug.Log ("Pake profpic lama");
			byte[] imageProfpict = profPictImg.GetComponent<Image>().sprite.texture.EncodeToJPG();
			form.AddBinaryData("image_profpict",imageProfpict,PlayerPrefs.GetString("Profile Picture Url"),"image/jpeg");
		}

		//Debug
		Debug.Log ("fullname:" + namaInputField.text + " phone:" + noHpInputField.text + " region:" + regionString + " shop_name:" + namaShopInputField.text + " description:" + description.text + " shipping:" + shippingJson);

		Hashtable header = form.headers;
		header["Cookie"] = PlayerPrefs.GetString("Cookie");
		header["Authorization"] = "Basic " + System.Convert.ToBase64String(Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));

		WWW edit_profile = new WWW(SylelinPath.server + "/seller/edit_profile", form.data, header);
		yield return edit_profile;

		simpanButton.GetComponent<Button>().interactable = true;

		// The body is parsed before the error check. The save counts as successful only when
		// "status" equals "success".
		JSONNode jsonEditProfile = JSON.Parse (edit_profile.text);

		if(!string.IsNullOrEmpty(edit_profile.error)) {
         	Debug.Log(edit_profile.error);
			loadingIcon.SetActive (false);
			shadow.SetActive (false);
			ShowToast ("Penyimpanan Data Gagal");
		}else{
			if(jsonEditProfile["status"].Value == "success"){

				// Save ke playerpref
				PlayerPrefs.SetString ("Fullname", namaInputField.text);
				PlayerPrefs.SetString ("Phone Number", noHpInputField.text);
				PlayerPrefs.SetString ("Shop Name", namaShopInputField.text);
				PlayerPrefs.SetString ("Description", description.text);
				PlayerPrefs.SetString ("Region ID",regionString);
				
				// Trus di save json shipping
				for(int i = 1 ; i <= isShippingOn.Length ; i++){
					
					if(isShippingOn[i-1]){
						PlayerPrefs.SetString ("Shipping ID "+i, shippingString[i-1]);
					}else{
						PlayerPrefs.SetString ("Shipping ID "+i, string.Empty);
					}
				}

				// The server's data.pict becomes the stored file name, and getProfPict reloads the
				// picture from it.
				PlayerPrefs.SetString("Profile Picture Url",jsonEditProfile["data"]["pict"].Value);
				print ("Profpic url save: "+jsonEditProfile["data"]["pict"].Value);
				StartCoroutine(getProfPict());

				print ("Edit profile: " + edit_profile.text);

				loadingIcon.SetActive (false);
				shadow.SetActive (false);
				ShowToast ("Penyimpanan Data Sukses");
			} else {
				loadingIcon.SetActive (false);
				shadow.SetActive (false);
				ShowToast ("Penyimpanan Data Gagal");
			}
		}

	}


	/// <summary>
	/// Each call starts its own coroutine, so overlapping toasts share one object and can overwrite
	/// each other's text.
	/// </summary>
	private void ShowToast(string message)
	{
		StartCoroutine(toastCoroutine(message));
	}

	private IEnumerator toastCoroutine(string message)
	{
		toast.transform.Find ("Toast_Text").gameObject.GetComponent<Text> ().text = message;
		print ("Layout vertikal toast: " + toast.transform.Find ("Toast_Text").gameObject.GetComponent<Text> ().preferredHeight / 3f);
		Vector2 toastSize = toast.GetComponent<RectTransform> ().sizeDelta;
		// The toast height is 44 plus the text's preferred height.
		toastSize.y = 44f + toast.transform.Find ("Toast_Text").gameObject.GetComponent<Text> ().preferredHeight;
		toast.GetComponent<RectTransform> ().sizeDelta = toastSize;
		// Fades to full alpha over 0.5 s, holds for 2 s, then fades out. The text is cleared as
		// soon as the fade-out starts, because the tween runs on its own.
		HOTween.To (toast.GetComponent<Image> (), 0.5f, "color", new Color(121f/255f,197f/255f,168f/255f,1f), false, EaseType.EaseOutBack, 0f);
		yield return new WaitForSeconds(2);
		HOTween.To (toast.GetComponent<Image> (), 0.5f, "color", new Color(121f/255f,197f/255f,168f/255f,0f), false, EaseType.EaseOutBack, 0f);
		toast.transform.Find ("Toast_Text").gameObject.GetComponent<Text> ().text = string.Empty;
	}

	
}
