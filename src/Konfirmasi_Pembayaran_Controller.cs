/*
 * Runs a payment confirmation screen. It picks an order ID either from a dropdown, when the user
 * is logged in, or from a text field. It copies the typed fields into strings every frame and
 * checks them. It then posts them with the chosen target bank to the server. Start fills the
 * dropdown at once when All_Controller already holds a transaction id, then starts GetDefaultInfo.
 * GetDefaultInfo fetches the user's order IDs, stores the parsed reply in json and rebuilds the
 * dropdown from it. On success, SendKirimKonfirmasiRequest clears the shared transaction id and
 * hands control back to All_Controller.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SimpleJSON;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public partial class Konfirmasi_Pembayaran_Controller : MonoBehaviour
{
	
	//==========> Declare Variables <==========\\
	
	//-> Below is an Inspector Variable <-\\
	public GameObject			loadingIcon;
	/// <summary>
	/// Dimming overlay that is switched on and off together with loadingIcon around each request.
	/// </summary>
	public GameObject			shadow;
	/// <summary>
	/// Only one of this menu and orderIDInputFieldMenu is made active at a time: the dropdown when
	/// logged in, the text field otherwise or when the server returns no order IDs.
	/// </summary>
	public GameObject			orderIDDropdownMenu;
	public GameObject			orderIDInputFieldMenu;
	
	public GameObject			orderIDButton;
	/// <summary>
	/// Must contain Order_ID_ScrollView/Order_ID_ScrollContent with a template child named "0" that
	/// carries a Text component; dropdown entries are cloned from that template.
	/// </summary>
	public GameObject			orderIDDropdown;
	public GameObject			keRekeningButton;
	public GameObject			keRekeningDropdown;
	/// <summary>
	/// Needs an Image on itself and a child Toast_Text with a Text component; ShowToast resizes and
	/// fades it.
	/// </summary>
	public GameObject			toast;
	
	/// <summary>
	/// Hidden until the order ID source is settled; its parent must hold a child named
	/// Footer_Base_Image, which is shown together with it.
	/// </summary>
	public GameObject			scrollView;
	
	/// <summary>
	/// Shows the chosen values; keRekeningChosenText keeps the bank's display case while
	/// keRekeningString holds it lower-cased for the request.
	/// </summary>
	public Text					orderIDChosenText;
	public Text					keRekeningChosenText;
	
	//-> Below is an Manual Code Serializeable Variable <-\\
	public string				orderIDString;
	/// <summary>
	/// Refreshed from the input fields on every frame by Update, so they always mirror the current
	/// text when VerifyField and the request read them.
	/// </summary>
	public string				rekeningBankAndaString;
	/// <summary>
	/// Set from the bank dropdown's item name, lower-cased, and defaults to "mandiri" in Start.
	/// </summary>
	public string				keRekeningString;
	public string				rekeningAtasNamaString;
	public string				nominalTransferString;
	
	//-> Below is an Unity Script Variable <-\\
	public InputField			orderIDInputField;
	public InputField			rekeningBankAndaInputField;
	public InputField			rekeningAtasNamaInputField;
	public InputField			nominalTransferInputField;
	
	//-> Below is an Array Variable <-\\
    public InputField[]			inputFieldList;
	/// <summary>
	/// Every entry is deactivated by CloseAllDropdown, so none may be null.
	/// </summary>
	public GameObject[]			dropdownList;
	
	//-> Below is a Google Analytics Variable <-\\
    public GoogleAnalyticsV3	googleAnalytics;
	
	//-> Below is a Reference Variable <-\\
	private All_Controller		allController;
	/// <summary>
	/// Parsed reply of the order ID request; GenerateOrderIDDropdownMenuContent reads
	/// json["data"][i] from it, so it is null until GetDefaultInfo succeeds.
	/// </summary>
	private JSONNode			json;
	
	//==========> Start Function <==========\\
	
	public virtual void Start()
	{
		// A scene object named All_Controller must exist, or this line throws and the screen never
		// sets up.
		allController = (All_Controller)GameObject.Find("All_Controller").GetComponent(typeof(All_Controller));
		// Logged-in users choose from a dropdown of their orders; others type the order ID.
		if (PlayerPrefs.GetInt("IsLoggedIn") == 1)
		{
			orderIDDropdownMenu.SetActive(true);
			orderIDInputFieldMenu.SetActive(false);
			// A transaction id passed in from another screen lets the form show at once with that
			// single id, without waiting for the server.
			if (allController.transactionId != string.Empty)
			{
				scrollView.SetActive(true);
				loadingIcon.SetActive(false);
				shadow.SetActive(false);
				orderIDChosenText.text = allController.transactionId;
				orderIDString = allController.transactionId;
				GenerateOrderIDDropdownMenuContent(1);
				scrollView.transform.parent.transform.Find("Footer_Base_Image").gameObject.SetActive(true);
			}
		}
		else
		{
			orderIDDropdownMenu.SetActive(false);
			orderIDInputFieldMenu.SetActive(true);
			if (allController.transactionId != string.Empty)
				orderIDInputField.text = allController.transactionId;
		}
		// Default target bank; the lower-case string is what is sent.
		keRekeningChosenText.text = "Mandiri";
		keRekeningString = "mandiri";
		
		StartCoroutine_Auto(GetDefaultInfo());
		// A root-level, active Home object is hidden and reparented under All_Controller; one that
		// already has a parent or is inactive is left alone.
		GameObject home = GameObject.Find("Home");
		if (null != home && null == home.transform.parent && true == home.active)
		{
			home.SetActive(false);
			home.transform.parent = allController.gameObject.transform;
		}
		googleAnalytics.LogScreen("Payment Confirmation");
	}
	
	//==========> Update Function <==========\\
	
	public virtual void Update()
	{
		// The typed order ID is used only while its field is visible; otherwise orderIDString
		// keeps the dropdown choice.
		if (orderIDInputField.gameObject.active == true)
			orderIDString = orderIDInputField.text;
		// The source bank is sent lower-cased, matching how the target bank is stored.
		rekeningBankAndaString = rekeningBankAndaInputField.text.ToLower();
		rekeningAtasNamaString = rekeningAtasNamaInputField.text;
		nominalTransferString = nominalTransferInputField.text;
		// Escape leaves the screen the same way as the back button.
		if (Input.GetKeyDown("escape"))
			Back();
	}
	
	//==========> Back Function <==========\\
	
	public virtual void Back()
	{
		// Clearing the shared id keeps the next opening of this screen from prefilling the old
		// order.
		allController.transactionId = string.Empty;
		allController.BackOverlay();
	}
	
	//==========> Get Default Info Function <==========\\
	
	public virtual IEnumerator GetDefaultInfo()
	{
		// Logged-out users have no order list to fetch, so the form is shown with the text field
		// and no request is made.
		if (PlayerPrefs.GetInt("IsLoggedIn") != 1)
		{
			scrollView.SetActive(true);
			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			orderIDDropdownMenu.SetActive(false);
			orderIDInputFieldMenu.SetActive(true);
			scrollView.transform.parent.transform.Find("Footer_Base_Image").gameObject.SetActive(true);
			yield break;
		}
		WWWForm form = new WWWForm();
		Hashtable header = form.headers;
		// The stored cookie and HTTP Basic credentials (Base64 of "email:password") authenticate
		// the request; with no body, WWW sends a GET.
		header["Cookie"] = PlayerPrefs.GetString("Cookie");
		header["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));
		WWW getTransaksiID = new WWW(SylelinPath.server + "/transaction/transaction_ids_by_user", null, header);
		yield return getTransaksiID;
		// On failure the loading state is cleared and a toast is shown; the scroll view is not
		// activated here, so it stays as Start left it.
		if (!string.IsNullOrEmpty(getTransaksiID.error))
		{
			print("gagal dengan error: " + getTransaksiID.error);
			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			StartCoroutine_Auto(BasicFunctions.ShowErrorToast(getTransaksiID.error));
			yield break;
		}
		else
		{
			scrollView.SetActive(true);
			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			print("isi: " + getTransaksiID.text);
			// Kept in the field so the dropdown builder can read the ids by index.
			json = JSON.Parse(getTransaksiID.text);
			// With no orders, the text field replaces the dropdown, unless a preset transaction id
			// is already shown in it.
			if (json["data"].Count > 0)
				GenerateOrderIDDropdownMenuContent(json["data"].Count);
			else
			{
				if (allController.transactionId == string.Empty)
				{
					orderIDDropdownMenu.SetActive(false);
					orderIDInputFieldMenu.SetActive(true);
				}
			}
			scrollView.transform.parent.transform.Find("Footer_Base_Image").gameObject.SetActive(true);
		}
	}
	
	//==========> Auto Generate Content For Order ID Dropdown Menu  <==========\\
	
	public virtual void GenerateOrderIDDropdownMenuContent(int count)
	{
		//-> Reset Container State à Clear All Child First <-\\
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(orderIDDropdown.transform.Find("Order_ID_ScrollView").transform.Find("Order_ID_ScrollContent"));
		// Removes every earlier entry but the template "0", so rebuilding does not duplicate
		// items; the template itself is kept for cloning.
		while (enumerator.MoveNext())
		{
			object current;
			{
				current = enumerator.Current;
				if (!(current is Transform))
					current = RuntimeServices.Coerce(current, typeof(Transform));
			}
			Transform child = (Transform)current;
			if (child.name != "0")
			{
				UnityEngine.Object.Destroy(child.gameObject);
				UnityRuntimeServices.Update(enumerator, child);
			}
		}
		
		// With a preset transaction id and count 1, only that id is listed. With any other count,
		// the ids come from json.
		if (allController.transactionId != string.Empty)
		{
			if (count == 1)
			{
				for (int i = 0; i < count; i++)
				{
					// Each clone copies the template's position and scale, is parented beside it,
					// and is named and labelled with the id; OnOrderIDDropdownContentClicked later
					// reads the name.
					GameObject newItem = (GameObject)UnityEngine.Object.Instantiate(orderIDDropdown.transform.Find("Order_ID_ScrollView").transform.Find("Order_ID_ScrollContent").transform.Find("0").gameObject, new Vector3(orderIDDropdown.transform.Find("Order_ID_ScrollView").transform.Find("Order_ID_ScrollContent").transform.Find("0").gameObject.transform.position.x, orderIDDropdown.transform.Find("Order_ID_ScrollView").transform.Find("Order_ID_ScrollContent").transform.Find("0").gameObject.transform.position.y, orderIDDropdown.transform.Find("Order_ID_ScrollView").transform.Find("Order_ID_ScrollContent").transform.Find("0").gameObject.transform.position.z), Quaternion.identity);
					newItem.name = allController.transactionId;
					newItem.transform.parent = orderIDDropdown.transform.Find("Order_ID_ScrollView").transform.Find("Order_ID_ScrollContent").transform.Find("0").gameObject.transform.parent;
					newItem.transform.localScale = orderIDDropdown.transform.Find("Order_ID_ScrollView").transform.Find("Order_ID_ScrollContent").transform.Find("0").gameObject.transform.localScale;
					((Text)newItem.GetComponent(typeof(Text))).text = allController.transactionId;
					newItem.SetActive(true);
					// After the last clone the template is hidden, so only real entries remain
					// visible.
					if (i == count - 1)
						orderIDDropdown.transform.Find("Order_ID_ScrollView").transform.Find("Order_ID_ScrollContent").transform.Find("0").gameObject.SetActive(false);
				}
			}
			else
			{
				for (int i = 0; i < count; i++)
				{
					GameObject newItem = (GameObject)UnityEngine.Object.Instantiate(orderIDDropdown.transform.Find("Order_ID_ScrollView").transform.Find("Order_ID_ScrollContent").transform.Find("0").gameObject, new Vector3(orderIDDropdown.transform.Find("Order_ID_ScrollView").transform.Find("Order_ID_ScrollContent").transform.Find("0").gameObject.transform.position.x, orderIDDropdown.transform.Find("Order_ID_ScrollView").transform.Find("Order_ID_ScrollContent").transform.Find("0").gameObject.transform.position.y, orderIDDropdown.transform.Find("Order_ID_ScrollView").transform.Find("Order_ID_ScrollContent").transform.Find("0").gameObject.transform.position.z), Quaternion.identity);
					newItem.name = json["data"][i].Value;
					newItem.transform.parent = orderIDDropdown.transform.Find("Order_ID_ScrollView").transform.Find("Order_ID_ScrollContent").transform.Find("0").gameObject.transform.parent;
					newItem.transform.localScale = orderIDDropdown.transform.Find("Order_ID_ScrollView").transform.Find("Order_ID_ScrollContent").transform.Find("0").gameObject.transform.localScale;
					((Text)newItem.GetComponent(typeof(Text))).text = json["data"][i].Value;
					newItem.SetActive(true);
					if (i == count - 1)
					{
						orderIDDropdown.transform.Find("Order_ID_ScrollView").transform.Find("Order_ID_ScrollContent").transform.Find("0").gameObject.SetActive(false);
						// Rows are 63 units high and the list shows at most three. For 3 or more
						// ids the scroll area is 189 (3 × 63) and the dropdown 210 (189 + 21). For
						// 2 ids they are 126 and 147.
						if (count >= 3)
						{
							var scrollViewSize = ((RectTransform)orderIDDropdown.transform.Find("Order_ID_ScrollView").gameObject.GetComponent(typeof(RectTransform))).sizeDelta;
							scrollViewSize.y = 189;
							((RectTransform)orderIDDropdown.transform.Find("Order_ID_ScrollView").gameObject.GetComponent(typeof(RectTransform))).sizeDelta = scrollViewSize;
							var dropdownSize = ((RectTransform)orderIDDropdown.GetComponent(typeof(RectTransform))).sizeDelta;
							dropdownSize.y = 210;
							((RectTransform)orderIDDropdown.GetComponent(typeof(RectTransform))).sizeDelta = dropdownSize;
						}
						else
						{
							var scrollViewSize = ((RectTransform)orderIDDropdown.transform.Find("Order_ID_ScrollView").gameObject.GetComponent(typeof(RectTransform))).sizeDelta;
							scrollViewSize.y = 63 * count;
							((RectTransform)orderIDDropdown.transform.Find("Order_ID_ScrollView").gameObject.GetComponent(typeof(RectTransform))).sizeDelta = scrollViewSize;
							var dropdownSize = ((RectTransform)orderIDDropdown.GetComponent(typeof(RectTransform))).sizeDelta;
							dropdownSize.y = 63 * count + 21;
							((RectTransform)orderIDDropdown.GetComponent(typeof(RectTransform))).sizeDelta = dropdownSize;
						}
					}
				}
			}
		}
		else
		{
			for (int i = 0; i < count; i++)
			{
				// Without a preset id, the first server id becomes the initial choice once the
				// list is built.
				print("Gak keisi si all transcation id");
				GameObject newItem = (GameObject)UnityEngine.Object.Instantiate(orderIDDropdown.transform.Find("Order_ID_ScrollView").transform.Find("Order_ID_ScrollContent").transform.Find("0").gameObject, new Vector3(orderIDDropdown.transform.Find("Order_ID_ScrollView").transform.Find("Order_ID_ScrollContent").transform.Find("0").gameObject.transform.position.x, orderIDDropdown.transform.Find("Order_ID_ScrollView").transform.Find("Order_ID_ScrollContent").transform.Find("0").gameObject.transform.position.y, orderIDDropdown.transform.Find("Order_ID_ScrollView").transform.Find("Order_ID_ScrollContent").transform.Find("0").gameObject.transform.position.z), Quaternion.identity);
				newItem.name = json["data"][i].Value;
				newItem.transform.parent = orderIDDropdown.transform.Find("Order_ID_ScrollView").transform.Find("Order_ID_ScrollContent").transform.Find("0").gameObject.transform.parent;
				newItem.transform.localScale = orderIDDropdown.transform.Find("Order_ID_ScrollView").transform.Find("Order_ID_ScrollContent").transform.Find("0").gameObject.transform.localScale;
				((Text)newItem.GetComponent(typeof(Text))).text = json["data"][i].Value;
				newItem.SetActive(true);
				if (i == count - 1)
				{
					orderIDDropdown.transform.Find("Order_ID_ScrollView").transform.Find("Order_ID_ScrollContent").transform.Find("0").gameObject.SetActive(false);
					if (count >= 3)
					{
						var scrollViewSize = ((RectTransform)orderIDDropdown.transform.Find("Order_ID_ScrollView").gameObject.GetComponent(typeof(RectTransform))).sizeDelta;
						scrollViewSize.y = 189;
						((RectTransform)orderIDDropdown.transform.Find("Order_ID_ScrollView").gameObject.GetComponent(typeof(RectTransform))).sizeDelta = scrollViewSize;
						var dropdownSize = ((RectTransform)orderIDDropdown.GetComponent(typeof(RectTransform))).sizeDelta;
						dropdownSize.y = 210;
						((RectTransform)orderIDDropdown.GetComponent(typeof(RectTransform))).sizeDelta = dropdownSize;
					}
					else
					{
						var scrollViewSize = ((RectTransform)orderIDDropdown.transform.Find("Order_ID_ScrollView").gameObject.GetComponent(typeof(RectTransform))).sizeDelta;
						scrollViewSize.y = 63 * count;
						((RectTransform)orderIDDropdown.transform.Find("Order_ID_ScrollView").gameObject.GetComponent(typeof(RectTransform))).sizeDelta = scrollViewSize;
						var dropdownSize = ((RectTransform)orderIDDropdown.GetComponent(typeof(RectTransform))).sizeDelta;
						dropdownSize.y = 63 * count + 21;
						((RectTransform)orderIDDropdown.GetComponent(typeof(RectTransform))).sizeDelta = dropdownSize;
					}
					// Preselects the first id, so a logged-in user can submit without opening the
					// dropdown.
					orderIDChosenText.text = json["data"][0].Value;
					orderIDString = json["data"][0].Value;
				}
			}
		}
	}
	
	//==========> Order ID Dropdown Menu Clicked Function <==========\\

	public virtual void OnOrderIDDropdownContentClicked(GameObject @object)
	{
		//-> Takes Object that Clicked <-\\
		string[] textSplit = @object.name.Split('_');
		// Only the part of the item name before the first underscore is used, e.g. "INV42_copy"
		// gives "INV42"; a name without an underscore is used whole.
		orderIDChosenText.text = textSplit[0];
		orderIDString = textSplit[0];
		orderIDDropdown.SetActive(false);
	}
	
	//==========> Ke Rekening Dropdown Menu Clicked Function <==========\\
	
	public virtual void OnKeRekeningDropdownContentClicked(GameObject @object)
	{
		//-> Takes Object that Clicked <-\\
		string[] textSplit = @object.name.Split('_');
		keRekeningChosenText.text = textSplit[0];
		// Display keeps the item's case, while the request value is lower-cased.
		keRekeningString = textSplit[0].ToLower();
		keRekeningDropdown.SetActive(false);
	}
	
	//==========> Kirim Konfirmasi Clicked Function <==========\\
	
	public virtual void OnKirimKonfirmasiClicked()
	{
		//-> Verify Input <-\\
		if (VerifyField() == true)
		{
			// Nothing is sent unless every required field passes VerifyField.
			print("Kirim Konfirasi lakukan!!!");
			StartCoroutine_Auto(SendKirimKonfirmasiRequest());
		}
	}
	
	//==========> Kirim Konfirmasi Request Function <==========\\
	
	public virtual IEnumerator SendKirimKonfirmasiRequest()
	{
		print("Mulai kirim Konfirmasi!");
		// Loading icon and shadow stay up until the response arrives, and are cleared on both the
		// success and the failure path.
		loadingIcon.SetActive(true);
		shadow.SetActive(true);
		WWWForm form = new WWWForm();
		form.AddField("transaction_id", orderIDString);
		form.AddField("target_bank", keRekeningString);
		form.AddField("source_bank", rekeningBankAndaString);
		form.AddField("name", rekeningAtasNamaString);
		form.AddField("nominal", nominalTransferString);
		// Timestamp in ISO 8601 UTC form with milliseconds fixed at zero, e.g.
		// "2000-01-31T09:05:07.000Z".
		form.AddField("time", DateTime.UtcNow.ToString("yyyy-MM-dd") + "T" + DateTime.UtcNow.ToString("HH:mm:ss") + ".000Z");
		Hashtable header = form.headers;
		// Body bytes are taken from the form before the headers are extended with cookie and
		// credentials.
		byte[] rawData = form.data;
		header["Cookie"] = PlayerPrefs.GetString("Cookie");
		header["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));
		WWW konfirmasi_post = new WWW(SylelinPath.server + "/transaction/konfirmasi_pembayaran", rawData, header);
		yield return konfirmasi_post;
		if (!string.IsNullOrEmpty(konfirmasi_post.error))
		{
			Debug.Log(konfirmasi_post.error);
			// On error, the response headers and body are written to the log before the toast is
			// shown.
			if (konfirmasi_post.responseHeaders.Count > 0)
			{
				IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(konfirmasi_post.responseHeaders);
				while (enumerator.MoveNext())
				{
					KeyValuePair<string, string> entry = (KeyValuePair<string, string>)enumerator.Current;
					Debug.Log(entry.Key + "=" + entry.Value);
					UnityRuntimeServices.Update(enumerator, entry);
				}
			}
			Debug.Log(konfirmasi_post.text);
			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			StartCoroutine_Auto(BasicFunctions.ShowErrorToast(konfirmasi_post.error));
			yield break;
		}
		else
		{
			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			Debug.Log(konfirmasi_post.text);
			// A local parse of the reply; the json field holding the order list is left as it was.
			var json = JSON.Parse(konfirmasi_post.text);
			// Clears the shared id so the screen does not reopen on the confirmed order. The
			// server message is passed on wrapped as {toast:"message"} before this screen is
			// pushed and the overlay is closed.
			allController.transactionId = string.Empty;
			allController.ReinitSceneManager("{toast:\"" + json["message"].Value + "\"}", false);
			allController.Push("Konfirmasi Pembayaran", null);
			allController.BackOverlay();
		}
	}
	
	//==========> Close All Dropdown Function <==========\\
	
	public virtual void CloseAllDropdown()
	{
		// Used before opening any dropdown so that at most one stays open.
		for (int i = 0; i < dropdownList.Length; i++)
			dropdownList[i].SetActive(false);
	}
	
	//==========> Order ID And Ke Rekening Button Clicked Functions <==========\\
	
	public virtual void OnOrderIDClicked()
	{
		ToggleDropdown(orderIDDropdown);
	}
	
	public virtual void OnKeRekeningClicked()
	{
		ToggleDropdown(keRekeningDropdown);
	}
	
	//-> Opens a closed dropdown (closing the other) or closes an open one <-\\
	public virtual void ToggleDropdown(GameObject dropdown)
	{
		// The state is read before CloseAllDropdown runs. So an open dropdown ends up closed, and
		// a closed one opens while all others close.
		bool open = !dropdown.active;
		CloseAllDropdown();
		dropdown.SetActive(open);
	}
	
	//==========> Show Toast Function <==========\\
	
	public virtual IEnumerator ShowToast(string message)
	{
		((Text)toast.transform.Find("Toast_Text").gameObject.GetComponent(typeof(Text))).text = message;
		// Height grows with the text: 44 plus a third of its preferred height, so a preferred
		// height of 90 gives 74.
		var toastHeight = 44f + ((Text)toast.transform.Find("Toast_Text").gameObject.GetComponent(typeof(Text))).preferredHeight / 3;
		var toastSize = ((RectTransform)toast.GetComponent(typeof(RectTransform))).sizeDelta;
		toastSize.y = toastHeight;
		((RectTransform)toast.GetComponent(typeof(RectTransform))).sizeDelta = toastSize;
		// Fades the toast's color in to full alpha over half a second, holds it for two seconds,
		// then starts a fade to zero alpha. The text is cleared as soon as that fade begins.
		Holoville.HOTween.HOTween.To((Image)toast.GetComponent(typeof(Image)), 0.5f, "color", new Color(0.4745f, 0.7725f, 0.6588f, 1f), false, Holoville.HOTween.EaseType.EaseOutBack, 0f);
		yield return new WaitForSeconds(2f);
		Holoville.HOTween.HOTween.To((Image)toast.GetComponent(typeof(Image)), 0.5f, "color", new Color(0.4745f, 0.7725f, 0.6588f, 0f), false, Holoville.HOTween.EaseType.EaseOutBack, 0f);
		((Text)toast.transform.Find("Toast_Text").gameObject.GetComponent(typeof(Text))).text = string.Empty;
	}
	
	//==========> Main Function <==========\\
	
	public virtual void Main()
	{
	}
	
	//==========> Verify Field Function <==========\\
	
	/// <summary>
	/// Checks what SendKirimKonfirmasiRequest sends (copied from the input fields in Update or
	/// chosen in the dropdowns): order id, source bank, account name and nominal must not be empty.
	/// An empty typed field gets a red placeholder message and outline; an order id missing from
	/// the dropdown gets a toast.
	/// </summary>
	public virtual bool VerifyField()
	{
		//-> Reset Marked Fields <-\\
		BasicFunctions.ClearMarks(inputFieldList);
		
		//-> Order ID From Input Field Or Dropdown <-\\
		if (orderIDString.Trim() == string.Empty)
		{
			// A missing typed ID is marked on its field; a missing dropdown choice has no field to
			// mark, so a toast is shown instead.
			if (orderIDInputField.gameObject.active == true)
			{
				BasicFunctions.MarkField(orderIDInputField, "Order ID tidak boleh kosong");
			}
			else
				StartCoroutine_Auto(ShowToast("Order ID tidak boleh kosong"));
			// Checks stop at the first empty value, so only one field is marked per attempt, in
			// the order order ID, bank, name, nominal.
			return false;
		}
		
		//-> Rekening Bank Anda <-\\
		if (rekeningBankAndaString.Trim() == string.Empty)
		{
			BasicFunctions.MarkField(rekeningBankAndaInputField, "Bank Anda tidak boleh kosong");
			return false;
		}
		
		//-> Rekening Atas Nama <-\\
		if (rekeningAtasNamaString.Trim() == string.Empty)
		{
			BasicFunctions.MarkField(rekeningAtasNamaInputField, "Nama pemilik rekening tidak boleh kosong");
			return false;
		}
		
		//-> Nominal Transfer <-\\
		if (nominalTransferString.Trim() == string.Empty)
		{
			BasicFunctions.MarkField(nominalTransferInputField, "Nominal transfer tidak boleh kosong");
			return false;
		}
		// Only emptiness is checked; the nominal is sent as typed, without checking that it is a
		// number.
		return true;
	}
}
