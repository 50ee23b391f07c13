/*
 * Runs a shop-setup form: it fills province and region dropdowns from the JSON arrays in
 * provinceJSONString and regionJSONString, restores saved values from PlayerPrefs, and keeps the
 * chosen province, region and courier ids in string fields. Update copies the input fields into
 * string fields every frame, and the coroutines SendVerification and CreateShopRequest post those
 * strings as form data to the server. Each dropdown row stores "name_index_id" in its GameObject
 * name, and the click handlers split that name to recover the choice. Opening a dropdown reparents
 * every dropdown under a Dropdown_List container, and closing puts them back under the parents
 * recorded when they were moved.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;
using SimpleJSON;
using Holoville.HOTween;

[System.Serializable]
public partial class Shop_Info_Controller : MonoBehaviour
{
	//Controllers
	public GameObject loadingIcon;
	public GameObject shadow;
	public GameObject toast;
	public GameObject scrollView;
	public GameObject provinsiButton;
	public GameObject provinsiDropdown;
	public GameObject regionButton;
	public GameObject regionDropdown;
	public GameObject kurirJNERadio;
	public GameObject kurirTIKIRadio;
	public GameObject[] dropdownList;
	/// <summary>
	/// Parents recorded by MoveAllDropdown, one per dropdownList entry at the same index, so that
	/// MoveAllDropdownBack can restore them; it stays null until a dropdown has been opened once.
	/// </summary>
	private GameObject[] dropdownParentList;
	public Text provinsiChosenText;
	public Text regionChosenText;
	//variabel string untuk nilai dari input field
	public string provinsiString;
	public string regionString;
	public string namaShopString;
	public string nomorHapeString;
	public string kodeVerifikasiString;
	//json string dari semua provinsi, region, dan shipping
	public string provinceJSONString;
	/// <summary>
	/// One JSON array of regions per province, at the same index as that province in
	/// provinceJSONString; InitShopInfo pairs them by index, and GetRegionInfo reads entry id-1.
	/// </summary>
	public string[] regionJSONString;
	/// <summary>
	/// Slot 0 is JNE and slot 1 is TIKI; an empty string means the courier is not selected.
	/// </summary>
	public string[] shippingOptionsStringArray;
	//input fields
	public InputField namaShopInputField;
	public InputField nomorHapeInputField;
	public InputField kodeVerifikasiInputField;
	//Input fields list, tujuannya nanti buat fokusin input field item yg selanjutnya (agak mirip sama shipping_address)
	public InputField[] inputFieldList;
	//Controllers
	private All_Controller allController;
	//variabel JSON node
	private JSONNode jsonProvince;
	private JSONNode jsonRegion;

    public Shop_Info_Controller()
    {
    }
	
	public virtual void Start()
	{
		//seluruh controller
		allController = GameObject.Find("All_Controller").GetComponent<All_Controller>();

		// Reads regionJSONString[4], so the array needs at least five entries; the regionString it
		// sets is then replaced by the default in GetProvinceInfo.
		GetRegionInfo(5);	//yg dipanggil itu region Jabodetabek dkk
		GetProvinceInfo();	//yg ini mah ngebuat list provinsi (dropdownnya provinsi)
		// Runs last so that saved PlayerPrefs values replace the defaults set by the two calls
		// above.
		InitShopInfo();
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
		// Copied every frame so that VerifyField and the request coroutines read the current text.
		namaShopString = namaShopInputField.text;
		nomorHapeString = nomorHapeInputField.text;
		kodeVerifikasiString = kodeVerifikasiInputField.text;

		if(Input.GetKeyDown("escape"))
		{
			// Destroying the parent panel also destroys this component, then the scene recorded in
			// prevSceneName is shown again and every child of All_Controller is unparented.
			Destroy(this.gameObject.transform.parent.gameObject);
			allController.gameObject.transform.Find(allController.prevSceneName).gameObject.SetActive(true);

			allController.gameObject.transform.DetachChildren();
		}
	}

	public virtual void InitShopInfo()
	{
		//HANDLE PLAYERPREFS
		if(PlayerPrefs.GetString("Shop Name") != string.Empty && PlayerPrefs.GetString("Shop Name") != "null")
		{
			namaShopInputField.text = PlayerPrefs.GetString("Shop Name");
		}

		if(PlayerPrefs.GetString("Phone Number") != string.Empty && PlayerPrefs.GetString("Phone Number") != "null")
			nomorHapeInputField.text = PlayerPrefs.GetString("Phone Number");

		if(PlayerPrefs.GetString("Region ID") != string.Empty && PlayerPrefs.GetString("Region ID") != "null")
		{
			regionString = PlayerPrefs.GetString("Region ID");

			// Walks the provinces in order and each province's regions until a region _id equals
			// the saved id. On a match, both labels and provinsiString come from the province at
			// the same index. If nothing matches, the labels keep their defaults but regionString
			// still holds the saved id.
			bool providedRegionFound = false;
			int numOfProvince = 0;
			JSONNode jsonProvinceArray = JSON.Parse(provinceJSONString);
		
			while(true)
			{
				JSONNode jsonRegionArray = JSON.Parse(regionJSONString[numOfProvince]);
				int numOfRegion = 0;
				
				while(true)
				{
					if(regionString == jsonRegionArray[numOfRegion]["_id"].Value)
					{
						providedRegionFound = true;
						regionChosenText.text = (string)jsonRegionArray[numOfRegion]["name"];
						provinsiChosenText.text = (string)jsonProvinceArray[numOfProvince]["name"];
						provinsiString = (string)jsonProvinceArray[numOfProvince]["_id"];
					}

					++numOfRegion;

					// The check comes after the increment, so the loop body runs at least once for
					// each province.
					if(providedRegionFound || numOfRegion >= jsonRegionArray.Count)
						break;
				}

				++numOfProvince;
				
				if(providedRegionFound || numOfProvince >= regionJSONString.Length)
					break;
			}
		}

		// A saved courier id both fills its slot and switches the radio icons directly, without
		// going through OnShippingOptionsClicked.
		if(PlayerPrefs.GetString("Shipping ID 1") != string.Empty)
		{
			shippingOptionsStringArray[0] = PlayerPrefs.GetString("Shipping ID 1");
			Debug.Log("Aktifin kurir JNE");
			kurirJNERadio.transform.Find("Selected_Icon").gameObject.SetActive(true);
			kurirJNERadio.transform.Find("Unselected_Icon").gameObject.SetActive(false);
		}

		if(PlayerPrefs.GetString("Shipping ID 2") != string.Empty)
		{
			shippingOptionsStringArray[1] = PlayerPrefs.GetString("Shipping ID 2");
			Debug.Log("Aktifin kurir TIKI");
			kurirTIKIRadio.transform.Find("Selected_Icon").gameObject.SetActive(true);
			kurirTIKIRadio.transform.Find("Unselected_Icon").gameObject.SetActive(false);
		}
	}

	public virtual void GetProvinceInfo()
	{
		jsonProvince = JSON.Parse(provinceJSONString);
		//yg pertama dilakukan adalah menset defaultnya provinsi = DKI Jakarta dan region = Jakarta Pusat
		//nanti apabila player menekan isi provinsi dan region nilai2nya akan berubah
		provinsiDropdown.transform.parent.gameObject.transform.Find("Provinsi_Text").gameObject.GetComponent<Text>().text = "DKI Jakarta";
		// Default labels and ids. They replace the region that GetRegionInfo(5) chose during
		// Start, until InitShopInfo or a click changes them.
		provinsiString = "533f812d6d07364195779445";
		regionDropdown.transform.parent.gameObject.transform.Find("Region_Text").gameObject.GetComponent<Text>().text = "Jakarta Pusat";
		regionString = "53a6b9630ceb958f78000027";	

		//Generate dropdown provinsi untuk pertama kali
		for(int i = 0; i < jsonProvince.Count; i++)
		{
			// The template row is looked up by this exact name, including the trailing space.
			GameObject prefabProvinsi = provinsiDropdown.transform.Find("Provinsi_ScrollView").transform.Find("Provinsi_ScrollContent").transform.Find("NamaProvinsi_ID ").gameObject;
			// Each clone sits 0.7*i*(aspect/0.5625) world units below the template. At a 9:16
			// portrait screen the aspect is 0.5625, so row i moves down 0.7*i. At 3:4 the factor
			// is 1.333, so each step is about 0.93.
			GameObject instanceProvinsi = (GameObject)Instantiate(prefabProvinsi, new Vector3(prefabProvinsi.transform.position.x, prefabProvinsi.transform.position.y - (0.7f*i*(Screen.width*1f / (Screen.height*1f) / (0.5625f))), prefabProvinsi.transform.position.z), Quaternion.identity);
			// The click handlers read parts [0] name, [1] 1-based index and [2] id after splitting
			// on '_', so the format must keep these separators.
			instanceProvinsi.name = jsonProvince[i]["name"].Value + "_" + (i+1) + "_" + jsonProvince[i]["_id"].Value;	//ini namanya Provinsi + id provinsi
			// Assigning transform.parent keeps the world position, so the world-space offset
			// computed above holds.
			instanceProvinsi.transform.parent = prefabProvinsi.transform.parent;
			instanceProvinsi.transform.localScale = prefabProvinsi.transform.localScale;
			instanceProvinsi.GetComponent<Text>().text = jsonProvince[i]["name"].Value;

			if(i == jsonProvince.Count - 1)
			{
				// The content height is 25 plus 70 per row and is set once, on the last row; for
				// example, 34 rows give 25 + 2380 = 2405. An empty array leaves the height
				// unchanged.
				int popUpDropdownHeight = 25 + (70*(i+1));
				Vector2 sizeDeltaTempProvinsi = instanceProvinsi.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta;
				sizeDeltaTempProvinsi.y = popUpDropdownHeight;
				instanceProvinsi.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta = sizeDeltaTempProvinsi;
			}
		}
	}

	public virtual void GetRegionInfo(int id)
	{
		// id is the 1-based index taken from the province row name, so id 5 loads index 4.
		jsonRegion = JSON.Parse(regionJSONString[id-1]);	//karena RPG_Material id = 1, ini indeks = 0, jadi default ini = 0, makanya id yg dikirim harus dikurangi 1

		//pertama-tama, region dropdown nge-set jadi regionnya pertama aja (jakarta pusat, misalnya) sebagai default region, jadi.... yg di set defaultnya adalah pertama, walaupun region yg dikirim bukan region pertama... ini untuk dropdownnya aja, bukan setting region asal pengiriman dari player... BONEK...
		regionDropdown.transform.parent.gameObject.transform.Find("Region_Text").gameObject.GetComponent<Text>().text = jsonRegion[0]["name"].Value;
		regionString = jsonRegion[0]["_id"].Value;

		//destroy setiap childnya
		foreach(Transform child in regionDropdown.transform.Find("Region_ScrollView").transform.Find("Region_ScrollContent"))
		{
			if(child.name != "NamaRegion_ID")
				Destroy(child.gameObject);	//destroy CHILDNYA SAJA, jangan semuanya
		}

		for(int i = 0; i < jsonRegion.Count; i++)
		{
			GameObject prefabRegion = regionDropdown.transform.Find("Region_ScrollView").transform.Find("Region_ScrollContent").transform.Find("NamaRegion_ID").gameObject;
			GameObject instanceRegion = (GameObject)Instantiate(prefabRegion, new Vector3(prefabRegion.transform.position.x, prefabRegion.transform.position.y - (0.7f*i*(Screen.width*1f / (Screen.height*1f) / (0.5625f))), prefabRegion.transform.position.z), Quaternion.identity);
			instanceRegion.name = jsonRegion[i]["name"].Value + "_" + (i+1) + "_" + jsonRegion[i]["_id"].Value;	//ini namanya Region + id region
			instanceRegion.transform.parent = prefabRegion.transform.parent;
			instanceRegion.transform.localScale = prefabRegion.transform.localScale;
			instanceRegion.GetComponent<Text>().text = jsonRegion[i]["name"].Value;

			if(i == jsonRegion.Count - 1)
			{
				int popUpDropdownHeight = 25 + (70*(i+1));
				Vector2 sizeDeltaTempRegion = instanceRegion.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta;
				sizeDeltaTempRegion.y = popUpDropdownHeight;
				instanceRegion.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta = sizeDeltaTempRegion;
			}
		}
	}

	/// <summary>
	/// Shows the loading overlay and posts the phone number, sending the Cookie and an HTTP Basic
	/// Authorization header built from the stored Email and Password.
	/// </summary>
	public virtual IEnumerator SendVerification()
	{
		loadingIcon.SetActive(true);
		shadow.SetActive(true);

		//BEGIN WITH FORM DATA
		WWWForm form = new WWWForm();
		form.AddField("phone", nomorHapeString);
		//END OF FORM DATA

		var headers = form.headers;
		var rawData = form.data;

		//HANDLE SERVER COOKIES
		headers["Cookie"] = PlayerPrefs.GetString("Cookie");
		headers ["Authorization"] = "Basic " + System.Convert.ToBase64String( System.Text.Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));


		WWW send_verification = new WWW(SylelinPath.server + "/user/send_verify_phone", rawData, headers);
		// Suspends the coroutine until the request finishes.
		yield return send_verification;

		// Both branches hide the overlay. An error logs the response headers and body and then
		// shows the error toast.
		if(!string.IsNullOrEmpty(send_verification.error))
		{
			Debug.Log(send_verification.error);

			if(send_verification.responseHeaders.Count > 0)
			{
				foreach(System.Collections.Generic.KeyValuePair<string,string> entry in send_verification.responseHeaders)
				{
					Debug.Log(entry.Key + "=" + entry.Value);
				}
			}

			Debug.Log(send_verification.text);

			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			StartCoroutine(BasicFunctions.ShowErrorToast(send_verification.error));
		}
		else
		{
			loadingIcon.SetActive(false);
			shadow.SetActive(false);

			//raw data
			Debug.Log(send_verification.text);

			StartCoroutine(BasicFunctions.ShowToastScale1("Kode verifikasi terkirim. Tunggu beberapa saat hingga sampai di HP kamu"));
		}
	}

	public virtual IEnumerator CreateShopRequest()
	{
		loadingIcon.SetActive(true);
		shadow.SetActive(true);


		WWWForm form = new WWWForm();
		form.AddField("shop_name", namaShopString);
		form.AddField("region", regionString);
		form.AddField("phone", nomorHapeString);
		form.AddField("verification_code", kodeVerifikasiString);

		//shipping
		string shippingService = null;

		// With two slots, the i==1 pass replaces what i==0 built. ["JNE",""] gives "JNE",
		// ["","TIKI"] gives "TIKI", and both filled gives "JNE,TIKI". At i==0, null + text yields
		// just the text.
		for (int i = 0; i < shippingOptionsStringArray.Length; i++)
		{
			if(i==0)
				shippingService = shippingService + shippingOptionsStringArray[i];
			
			else 
			{
				if(shippingOptionsStringArray[0] == string.Empty && shippingOptionsStringArray[1] != string.Empty)
					shippingService = shippingOptionsStringArray[1];
				
				else if(shippingOptionsStringArray[1] == string.Empty && shippingOptionsStringArray[0] != string.Empty)
					shippingService = shippingOptionsStringArray[0];
				
				else 
					shippingService = shippingOptionsStringArray[0] + "," + shippingOptionsStringArray[1];
			}
		}

		Debug.Log(shippingService);

		form.AddField("shipping", shippingService);

		//END OF FORM DATA

		var headers = form.headers;
		var rawData = form.data;

		//HANDLE SERVER COOKIES
		headers["Cookie"] = PlayerPrefs.GetString("Cookie");
		headers ["Authorization"] = "Basic " + System.Convert.ToBase64String( System.Text.Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));


		Debug.Log(rawData);

		WWW create_shop = new WWW(SylelinPath.server + "/seller/create_shop", rawData, headers);
		yield return create_shop;

		if(!string.IsNullOrEmpty(create_shop.error))
		{
			Debug.Log(create_shop.error);
			if(create_shop.responseHeaders.Count > 0)
			{
				foreach(System.Collections.Generic.KeyValuePair<string,string> entry in create_shop.responseHeaders)
				{
					Debug.Log(entry.Key + "=" + entry.Value);
				}
			}
		
			Debug.Log(string.Format("Error : {0}", create_shop.error));

			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			StartCoroutine(BasicFunctions.ShowErrorToast(create_shop.error));
			yield break;
		}

		//NORMALISASI STATUS
		JSONNode jsonStatus = JSON.Parse(create_shop.text);
		// ToString on a JSON string node keeps its quotes, so "\"success\"" is trimmed to success
		// before the comparison.
		string textStatus = jsonStatus["status"].ToString();									//STATUS = "success"
		textStatus = textStatus.Trim('"');	//STATUS = success

		if(textStatus != "success")	//kalau masih error
		{
			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			// A transport error uses BasicFunctions.ShowErrorToast, while a non-success status
			// shows the server's "message" in this class's own ShowToast.
			StartCoroutine(ShowToast((string)jsonStatus["message"]));
		}
		else								//kalau ndak error
		{
			loadingIcon.SetActive(false);
			shadow.SetActive(false);

			//HANDLE PLAYERPREFS
			PlayerPrefs.SetString("Shop Name", namaShopString);
			PlayerPrefs.SetString("Phone Number", nomorHapeString);
			PlayerPrefs.SetString("Region ID", regionString);
			// Saves only the selected couriers and clears the other key; if both slots are empty,
			// no shipping key is written.
			if(shippingOptionsStringArray[0] != string.Empty && shippingOptionsStringArray[1] == string.Empty)	//jne doang
			{
				PlayerPrefs.SetString("Shipping ID 1", shippingOptionsStringArray[0]);
				PlayerPrefs.SetString("Shipping ID 2", string.Empty);

				Debug.Log("JNE Doang");
			}
			else if(shippingOptionsStringArray[0] == string.Empty && shippingOptionsStringArray[1] != string.Empty)	//tiki doang
			{
				PlayerPrefs.SetString("Shipping ID 2", shippingOptionsStringArray[1]);	
				PlayerPrefs.SetString("Shipping ID 1", string.Empty);

				Debug.Log("Tiki Doang");
			}
			else if(shippingOptionsStringArray[0] != string.Empty && shippingOptionsStringArray[1] != string.Empty)	//jne dan tiki
			{
				PlayerPrefs.SetString("Shipping ID 1", shippingOptionsStringArray[0]);	
				PlayerPrefs.SetString("Shipping ID 2", shippingOptionsStringArray[1]);	

				Debug.Log("JNE dan TIKI");
			}
			

			//raw data
			Debug.Log(create_shop.text);

			StartCoroutine(ShowToast("Toko berhasil dibuat!"));

			// Waits 2.5 seconds so that the success toast (0.5 s fade-in plus 2 s shown) can be
			// seen before the panel is destroyed.
			yield return new WaitForSeconds(2.5f);

			// Destroy is deferred to the end of the frame, so the lines after it still run.
			Destroy(this.gameObject.transform.parent.gameObject);
			allController.gameObject.transform.Find(allController.prevSceneName).gameObject.SetActive(true);
			// Unlike the escape path, this unparents only the previous scene object, not every
			// child of All_Controller.
			allController.gameObject.transform.Find(allController.prevSceneName).gameObject.transform.parent = null;
		}
	}

	public virtual void OnKirimVerifikasiClicked()
	{
		// A number made only of whitespace is rejected.
		if(nomorHapeString.Trim() != string.Empty)
			StartCoroutine(SendVerification());

		else
			StartCoroutine(BasicFunctions.ShowToastScale1("Masukkan dulu nomor HP kamu :)"));
	}

	public virtual void OnProvinsiDropdownContentClicked(GameObject @object)
	{
		// A row named "A_3_B" sets the label to A and provinsiString to B, and then calls
		// GetRegionInfo(3), which loads regionJSONString[2].
		string[] nameParts = @object.name.Split('_');
		Debug.Log(nameParts[0] + " " + nameParts[1] + " " + nameParts[2]);
	
		provinsiChosenText.text = nameParts[0];
		provinsiString = nameParts[2];

		// The dropdowns are closed and returned to their parents before the region list is rebuilt
		// for the new province.
		CloseAllDropdown();
		MoveAllDropdownBack();

		//tambahan harus merubah di dropdown region juga
		int id = int.Parse(nameParts[1]);
		//WAJIB SLOW MOTION karena kita harus menghapus dan Instantiate lagi gameobject-nya dengan region sesuai provinsi
				
		Debug.Log("id setelah = " + id);
		// This also resets the region label and regionString to the province's first region.
		GetRegionInfo(id);
	}

	public virtual void OnRegionDropdownContentClicked(GameObject @object)
	{
		string[] nameParts = @object.name.Split('_');
		Debug.Log(nameParts[0] + " " + nameParts[1] + " " + nameParts[2]);
		
		regionChosenText.text = nameParts[0];
		regionString = nameParts[2];

		CloseAllDropdown();
		MoveAllDropdownBack();
	}

	public virtual void OnShippingOptionsClicked(GameObject @object)
	{
		string[] nameParts = @object.name.Split('_');

		// Option objects are named "<courierId>_<slot>"; the slot picks the array entry and the
		// courier id is what gets stored.
		int id = int.Parse(nameParts[1]);

		// Each click toggles the option: an empty slot becomes selected, and a filled slot is
		// cleared.
		if(shippingOptionsStringArray[id] == string.Empty)
		{
			@object.transform.Find("Selected_Icon").gameObject.SetActive(true);
			@object.transform.Find("Unselected_Icon").gameObject.SetActive(false);
			shippingOptionsStringArray[id] = nameParts[0];
		}
		else
		{
			@object.transform.Find("Selected_Icon").gameObject.SetActive(false);
			@object.transform.Find("Unselected_Icon").gameObject.SetActive(true);
			shippingOptionsStringArray[id] = string.Empty;
		}
	}

	public virtual void OnApplyClicked()
	{
		if(VerifyField())
		{
			// The request starts only after every field passes VerifyField.
			StartCoroutine(CreateShopRequest());
		}
	}

	//fungsi yang dipake tuk menutup dropdown
	public virtual void CloseAllDropdown()
	{
		// Entries that are unassigned or destroyed test false and are skipped.
		for(int i = 0; i < dropdownList.Length; i++)
			if(dropdownList[i])
				dropdownList[i].SetActive(false);
	}

	//fungsi yang dipake tuk 'slow-motion/freeze' screen
	public virtual void MoveAllDropdown(GameObject target)
	{
		// Parents are recorded again on every move, so MoveAllDropdownBack always restores those
		// from the latest move.
		dropdownParentList = new GameObject[dropdownList.Length];

		for(int i=0; i < dropdownList.Length; i++)
			dropdownParentList[i] = dropdownList[i].transform.parent.gameObject;

		for(int i=0; i < dropdownList.Length; i++)
			dropdownList[i].transform.parent = target.transform;
	}

	//buka/tutup dropdown provinsi & region (seperti Akun_Saya_Controller): yg terbuka dipindah ke Dropdown_List
	public virtual void OnProvinsiClicked()
	{
		OpenDropdown(provinsiDropdown);
	}

	public virtual void OnRegionClicked()
	{
		OpenDropdown(regionDropdown);
	}

	void OpenDropdown(GameObject dropdown)
	{
		// The state is read before everything is closed. Clicking the button of the open dropdown
		// closes it, clicking the other one switches, and a closed one opens.
		bool open = !dropdown.activeSelf;
		// Moves back only when a dropdown is open, so the next MoveAllDropdown does not record
		// Dropdown_List as the parent.
		if(provinsiDropdown.activeSelf || regionDropdown.activeSelf)
			MoveAllDropdownBack();
		CloseAllDropdown();
		if(open)
		{
			MoveAllDropdown(scrollView.transform.Find("Content/Dropdown_List").gameObject);
			dropdown.SetActive(true);
		}
	}

	public virtual void MoveAllDropdownBack()
	{
		// Loops over the recorded parents, so every dropdownList entry needs a recorded parent at
		// the same index.
		for(int i=0; i < dropdownParentList.Length; i++)
			dropdownList[i].transform.parent = dropdownParentList[i].transform;
	}

	public virtual IEnumerator ShowToast(string message)
	{
		toast.transform.Find("Toast_Text").gameObject.GetComponent<Text>().text = message;

		print("Layout vertikal toast: " + toast.transform.Find("Toast_Text").gameObject.GetComponent<Text>().preferredHeight/3);
		
		// The height is 44 plus a third of the text's preferred height; for example, a preferred
		// height of 120 gives 84.
		float toastHeight = 44 + toast.transform.Find("Toast_Text").gameObject.GetComponent<Text>().preferredHeight/3;
		
		
		Vector2 sizeDeltaTemp = toast.GetComponent<RectTransform>().sizeDelta;
		sizeDeltaTemp.y = toastHeight;
		toast.GetComponent<RectTransform>().sizeDelta = sizeDeltaTemp;

		// Fades the toast image to full alpha over 0.5 s, keeps it for 2 s, then fades it to zero
		// while the text is cleared at once.
		HOTween.To(toast.GetComponent<Image>(), 0.5f, "color", new Color(0.4745f, 0.7725f, 0.6588f, 1f), false, EaseType.EaseOutBack, 0);

		yield return new WaitForSeconds(2f);

		HOTween.To(toast.GetComponent<Image>(), 0.5f, "color", new Color(0.4745f, 0.7725f, 0.6588f, 0f), false, EaseType.EaseOutBack, 0);
		toast.transform.Find("Toast_Text").gameObject.GetComponent<Text>().text = string.Empty;
	}

	public virtual void Main()
	{
	}

	//cek isi form sebelum CreateShopRequest: nama toko, nomor HP, kode verifikasi, dan minimal satu kurir
	public virtual bool VerifyField()
	{
		//balikin warna input field yang sebelumnya ditandai merah
		BasicFunctions.ClearMarks(inputFieldList);

		// The checks run in order and stop at the first failure, so only that field is marked.
		if(namaShopString.Trim() == string.Empty)
		{
			BasicFunctions.MarkField(namaShopInputField, "Nama toko tidak boleh kosong");
			return false;
		}

		if(nomorHapeString.Trim() == string.Empty)
		{
			BasicFunctions.MarkField(nomorHapeInputField, "Nomor HP tidak boleh kosong");
			return false;
		}

		if(kodeVerifikasiString.Trim() == string.Empty)
		{
			BasicFunctions.MarkField(kodeVerifikasiInputField, "Kode verifikasi tidak boleh kosong");
			return false;
		}

		//kurir: JNE (indeks 0) dan/atau TIKI (indeks 1), minimal satu
		bool isKurirChosen = false;
		// Any non-empty slot counts as a chosen courier.
		for(int i = 0; i < shippingOptionsStringArray.Length; i++)
		{
			if(!string.IsNullOrEmpty(shippingOptionsStringArray[i]))
				isKurirChosen = true;
		}

		if(!isKurirChosen)
		{
			StartCoroutine(ShowToast("Kurir tidak boleh kosong"));
			return false;
		}
		return true;
	}
}
