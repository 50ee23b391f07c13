/*
 * Drives an order-status screen: the user picks an order id from a list fetched for the logged-in
 * account, or types one, and the screen posts it to the server and renders the returned progress.
 * Start chooses which input mode is visible and launches GetDefaultInfo, which either checks an id
 * handed over through All_Controller.transactionId at once or fills the dropdown via
 * GenerateOrderIDDropdownMenuContent from the fetched list. The chosen or typed id lives in
 * orderIDString, which Update, the dropdown and toggle handlers write and SendCekStatusRequest
 * reads. SendCekStatusRequest colours a four-stage progress bar and clones inactive template
 * panels next to their templates, summing their heights into total_height to grow the scroll
 * content.
 */
using Debug = UnityEngine.Debug;
using Object = UnityEngine.Object;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using SimpleJSON;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public partial class Status_Order_Controller : MonoBehaviour{
	/// <summary>
	/// Screen-level objects toggled as a group: scrollView and cekStatus are shown once the screen
	/// is ready, loadingIcon and shadow cover it while a request is pending, and content is the
	/// scroll content whose height SendCekStatusRequest grows. orderIDDropdown must contain
	/// Order_ID_ScrollView/Order_ID_ScrollContent with a template child named "0" that carries a
	/// Text component.
	/// </summary>
	public GameObject content,
	loadingIcon,
	shadow,
	orderIDDropdownMenu,
	orderIDInputFieldMenu, 
	toggleOrderId,
	orderIDButton,
	orderIDDropdown, 
	scrollView, 
	cekStatus;
	/// <summary>
	/// Shows the full text of the selected dropdown entry, which in the fetched-list case has the
	/// form "id (product name)"; code that needs only the id splits this text at the first space.
	/// </summary>
	public Text orderIDChosenText;
	/// <summary>
	/// The id that SendCekStatusRequest posts. Update overwrites it every frame from the input
	/// field while that field is active; otherwise it is set by Start, GetDefaultInfo, a dropdown
	/// click, the toggle, or the first entry of a fetched list.
	/// </summary>
	public String orderIDString;
	public InputField orderIDInputField;
	/// <summary>
	/// Progress bar widgets for four stages in order: each stage has a circle, a current-stage
	/// marker and a label, and the first three also have a connecting line. resetProgress greys
	/// them all and each showProgressN colours one stage.
	/// </summary>
	public GameObject progress,
	dipesanLine, 
	dipesanCircle, 
	dipesanCircleCurrent, 
	dipesanText,
	dibayarLine, 
	dibayarCircle, 
	dibayarCircleCurrent, 
	dibayarText, 
	dikirimLine, 
	dikirimCircle, 
	dikirimCircleCurrent, 
	dikirimText,
	diterimaCircle,
	diterimaCircleCurrent,
	diterimaText,
	infoDetail;
	/// <summary>
	/// Inactive template panels for the first stage. SendCekStatusRequest clones them rather than
	/// showing them, so the templates stay hidden and reusable; each needs a "Value" child whose
	/// named Text children get filled, e.g. dipesanInfo needs Value/Resi, Time, Price and Method.
	/// </summary>
	public GameObject dipesanArrow,
	dipesanInfo,
	dipesanExpired;
	/// <summary>
	/// dibayarInfo needs Value/Resi and Time, dibayarBankTransfer needs Value/Bank_Tujuan,
	/// Bank_Kamu, Nama and Nominal, and dibayarStatus needs Value/Status; the product-name, resi,
	/// ditolak and tidak-dikirim templates are used for per-product rows when the order progress is
	/// 3.
	/// </summary>
	public GameObject dibayarArrow,
	dibayarInfo, 
	dibayarBankTransfer,
	dibayarStatus, 
	dibayarStatusWaktu, 
	dibayarNamaProduk, 
	dibayarResi, 
	dibayarDitolak, 
	dibayarTidakDikirim;
	/// <summary>
	/// Templates cloned for products whose own progress is 0 or 1; dikirimDikirim needs
	/// Value/Transaksi, Kurir_Paket, Resi_Pengiriman, Waktu_Pengiriman and Estimasi_Penerimaan.
	/// </summary>
	public GameObject dikirimArrow,
	dikirimNamaProduk, 
	dikirimResi, 
	dikirimBelumDikirim, 
	dikirimDikirim;
	/// <summary>
	/// Templates cloned for products whose own progress is 2 or 3; diterimaDireview also needs
	/// Value/Star_Review with children Star_Review_0 to Star_Review_5.
	/// </summary>
	public GameObject diterimaArrow,
	diterimaNamaProduk, 
	diterimaResi, 
	diterimaDireview, 
	diterimaDiterima;
	/// <summary>
	/// Used once, in Start, to log the screen view.
	/// </summary>
	public GoogleAnalyticsV3 googleAnalytics;

	/// <summary>
	/// Looked up by GameObject name in Start; supplies transactionId, an id another screen can hand
	/// over, and Back for leaving the screen.
	/// </summary>
	private All_Controller allController;
	/// <summary>
	/// Parsed order-id list from GetDefaultInfo. GenerateOrderIDDropdownMenuContent reads its
	/// entries whenever allController.transactionId is empty or the requested count is other than
	/// 1, so it must be filled before such calls.
	/// </summary>
	private JSONNode json;
	/// <summary>
	/// The "data" node of the latest successful status response; every branch of
	/// SendCekStatusRequest reads its progress and detail fields from here.
	/// </summary>
	private JSONNode statusOrderJson;
	/// <summary>
	/// Becomes true after the first status response that arrives without a transport error. From
	/// then on every response first hides the previous panels and restores the content height to
	/// 591 before adding new clones.
	/// </summary>
	private Boolean checkRequested = false;
	/// <summary>
	/// Hold the most recent clone of each template; inside the per-product loop they are reassigned
	/// on each iteration, so only the last product's clone stays referenced.
	/// </summary>
	private GameObject newDipesanArrow,
	newDibayarArrow,
	newDikirimArrow,
	newDiterimaArrow,
	newDibayarInfo,
	newDibayarBankTransfer,
	newDibayarStatus,
	newDibayarStatusWaktu,
	newDibayarNamaProduk,
	newDikirimNamaProduk,
	newDiterimaNamaProduk,
	newDibayarResi,
	newDikirimResi,
	newDiterimaResi;
	
	/// <summary>
	/// Sum of the heights of the panels cloned for the current response, added to content's height
	/// at the end of SendCekStatusRequest. It is zeroed only in the checkRequested reset, so the
	/// first response starts from the field's default of 0.
	/// </summary>
	private int total_height;


	// Use this for initialization
	public virtual void Start () {
		// The scene needs an active object named All_Controller; GameObject.Find returns null when
		// none exists.
		allController = (All_Controller)GameObject.Find ("All_Controller").GetComponent (typeof(All_Controller));

		googleAnalytics.LogScreen ("Status Order");	

		// Logged-in users start in dropdown mode, since their order ids can be fetched; guests get
		// only the text field, and the toggle between modes is hidden for them.
		if (PlayerPrefs.GetInt ("IsLoggedIn") == 1) {
			
			orderIDDropdownMenu.SetActive (true);
			orderIDInputFieldMenu.SetActive (false);

			// An id handed over by another screen prefills the dropdown with just that one entry.
			// This must happen before GetDefaultInfo starts, because that coroutine empties
			// allController.transactionId and GenerateOrderIDDropdownMenuContent picks its branch
			// from that value.
			if (allController.transactionId != string.Empty) {
				scrollView.SetActive (true);
				cekStatus.SetActive (true);
				loadingIcon.SetActive(false);
				shadow.SetActive(false);
				orderIDChosenText.text = allController.transactionId;
				orderIDString = allController.transactionId;

				// With count 1 and a non-empty transactionId this takes the single-entry branch,
				// which reads nothing from json.
				GenerateOrderIDDropdownMenuContent (1);
			}

		} else {
			orderIDDropdownMenu.SetActive (false);
			orderIDInputFieldMenu.SetActive (true);
			toggleOrderId.SetActive (false);
		}

		// A coroutine runs synchronously up to its first yield, so when an id was handed over,
		// GetDefaultInfo empties transactionId and starts the status request within this same
		// Start call.
		StartCoroutine (GetDefaultInfo ());

	}

	// Update is called once per frame
	public virtual void Update () {
		// While typing mode is shown the field is the source of the id: its text is copied every
		// frame, so orderIDString follows edits without a change callback.
		if (orderIDInputField.gameObject.active == true) {
			orderIDString = orderIDInputField.text;
		}

		// Escape leaves the screen; on Android the back button also reports as Escape in Unity.
		if (Input.GetKeyDown ("escape")) {
			Back ();
		}
	}

	/// <summary>
	/// Delegates navigation to All_Controller; this class keeps no back stack of its own.
	/// </summary>
	public virtual void Back ()
	{
		allController.Back ();
	}

	/// <summary>
	/// Decides the screen's first content. An id handed over through allController is put in the
	/// text field and checked immediately; a guest just gets the text field; a logged-in user has
	/// their order ids fetched to fill the dropdown.
	/// </summary>
	public virtual IEnumerator GetDefaultInfo (){
		// Both null and empty count as no hand-over here. The id is consumed by emptying it, so
		// later calls to GenerateOrderIDDropdownMenuContent take the fetched-list branch.
		if (allController.transactionId != null && allController.transactionId != string.Empty) {
			
			scrollView.SetActive (true);
			cekStatus.SetActive (true);
			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			// The hand-over path switches to typing mode even for logged-in users, overriding the
			// dropdown mode Start chose; Update then keeps orderIDString equal to the field's
			// text.
			orderIDDropdownMenu.SetActive (false);
			orderIDInputFieldMenu.SetActive (true);
			orderIDInputField.text = allController.transactionId;
			orderIDString = allController.transactionId;
			allController.transactionId = string.Empty;

			// Started as a separate coroutine, so GetDefaultInfo finishes here without waiting for
			// the status response.
			StartCoroutine (SendCekStatusRequest());
		} else {

			if (PlayerPrefs.GetInt ("IsLoggedIn") != 1){
				scrollView.SetActive(true);
				cekStatus.SetActive (true);
				loadingIcon.SetActive(false);
				shadow.SetActive(false);
				orderIDDropdownMenu.SetActive (false);
				orderIDInputFieldMenu.SetActive (true);
			}else{
				// The form is created only for its default headers; no body is sent, and passing
				// null data makes WWW issue a GET.
				WWWForm form = new WWWForm ();
				Hashtable header = form.headers;
				// Authentication sends the stored cookie plus an HTTP Basic header, which is
				// "Basic " followed by the Base64 of email:password read from PlayerPrefs.
				header ["Cookie"] = PlayerPrefs.GetString ("Cookie");
				header ["Authorization"] = "Basic " + Convert.ToBase64String (System.Text.Encoding.ASCII.GetBytes (PlayerPrefs.GetString ("Email") + ":" + PlayerPrefs.GetString ("Password")));
				WWW getTransaksiID = new WWW (SylelinPath.server + "/transaction/tp_ids_product_name_by_user", null, header);
				// Yielding the WWW suspends the coroutine until the download finishes or fails.
				yield return getTransaksiID;

				// On a transport or HTTP error only the overlay is hidden and the error text goes
				// to a toast; this branch does not activate scrollView or cekStatus.
				if (!string.IsNullOrEmpty (getTransaksiID.error)) {
					print ("gagal dengan error: " + getTransaksiID.error);
					loadingIcon.SetActive(false);
					shadow.SetActive(false);
					StartCoroutine(BasicFunctions.ShowErrorToast(getTransaksiID.error));
				} else { 
					scrollView.SetActive(true);
					cekStatus.SetActive (true);
					loadingIcon.SetActive(false);
					shadow.SetActive(false);

					print ("isi: " + getTransaksiID.text);
					// The response is kept in the json field because
					// GenerateOrderIDDropdownMenuContent reads the entries from it rather than
					// taking them as an argument.
					json = JSON.Parse (getTransaksiID.text);
					// "data" is read as an array of objects with transaction_product_id and
					// product_name; with zero entries there is nothing to pick, so the screen
					// falls back to typing mode.
					if (json ["data"].Count > 0) {
						GenerateOrderIDDropdownMenuContent (json ["data"].Count);
					} else {
						// Because the test is != string.Empty, a null transactionId also ends the
						// coroutine here, leaving dropdown mode in place.
						if (allController.transactionId != string.Empty)
							yield break;
						orderIDDropdownMenu.SetActive (false);
						orderIDInputFieldMenu.SetActive (true);
					}
				}
			}
		}
	}

	/// <summary>
	/// Rebuilds the dropdown list from the template child named "0". Entries other than the
	/// template are destroyed first, then the template is cloned count times; after the last clone
	/// it is hidden and, outside the single-entry case, the scroll view and dropdown are resized. A
	/// count of 0 only removes the old entries.
	/// </summary>
	public virtual void GenerateOrderIDDropdownMenuContent (int count){
		// Destroy takes effect at the end of the frame, so the old entries still exist while the
		// new ones are added; the template is kept only because its name is "0".
		foreach (Transform value in orderIDDropdown.transform.Find("Order_ID_ScrollView").transform.Find("Order_ID_ScrollContent")) {
			if (value.name != "0")
				Destroy (value.gameObject);
		}
		// Branch choice: a handed-over id with count 1 gives a single entry showing that id; a
		// handed-over id with another count treats each json["data"] entry as a plain string; no
		// handed-over id reads transaction_product_id and product_name objects from json["data"].
		if (allController.transactionId != string.Empty) {
			if (count == 1) {
				for (int i = 0; i < count; i++) {
					// Each clone starts at the template's world position, is reparented under the
					// template's parent and given the template's local scale, so it sits in the
					// same list as the template. Assigning transform.parent directly keeps the
					// world position through the reparent.
					GameObject newItemContent = Instantiate (orderIDDropdown.transform.Find ("Order_ID_ScrollView").transform.Find ("Order_ID_ScrollContent").transform.Find ("0").gameObject,
						               new Vector3 (orderIDDropdown.transform.Find ("Order_ID_ScrollView").transform.Find ("Order_ID_ScrollContent").transform.Find ("0").gameObject.transform.position.x, orderIDDropdown.transform.Find ("Order_ID_ScrollView").transform.Find ("Order_ID_ScrollContent").transform.Find ("0").gameObject.transform.position.y, orderIDDropdown.transform.Find ("Order_ID_ScrollView").transform.Find ("Order_ID_ScrollContent").transform.Find ("0").gameObject.transform.position.z), Quaternion.identity) as GameObject;
					// The GameObject name carries the id while the Text shows it;
					// OnOrderIDDropdownContentClicked reads the Text, not the name.
					newItemContent.name = allController.transactionId;
					newItemContent.transform.parent = orderIDDropdown.transform.Find ("Order_ID_ScrollView").transform.Find ("Order_ID_ScrollContent").transform.Find ("0").gameObject.transform.parent;
					newItemContent.transform.localScale = orderIDDropdown.transform.Find ("Order_ID_ScrollView").transform.Find ("Order_ID_ScrollContent").transform.Find ("0").gameObject.transform.localScale;
					newItemContent.GetComponent<Text> ().text = allController.transactionId;
					newItemContent.SetActive (true);
					// Hiding the template after the last clone keeps it out of the visible list
					// while leaving it in place for the next rebuild. This single-entry branch
					// leaves the scroll view and dropdown sizes unchanged.
					if (i == count - 1) {
						orderIDDropdown.transform.Find ("Order_ID_ScrollView").transform.Find ("Order_ID_ScrollContent").transform.Find ("0").gameObject.SetActive (false);
					}
				}
			} else {
				for (int i = 0; i < count; i++) {
					GameObject newItemContent = Instantiate (orderIDDropdown.transform.Find ("Order_ID_ScrollView").transform.Find ("Order_ID_ScrollContent").transform.Find ("0").gameObject,
						               new Vector3 (orderIDDropdown.transform.Find ("Order_ID_ScrollView").transform.Find ("Order_ID_ScrollContent").transform.Find ("0").gameObject.transform.position.x, orderIDDropdown.transform.Find ("Order_ID_ScrollView").transform.Find ("Order_ID_ScrollContent").transform.Find ("0").gameObject.transform.position.y, orderIDDropdown.transform.Find ("Order_ID_ScrollView").transform.Find ("Order_ID_ScrollContent").transform.Find ("0").gameObject.transform.position.z), Quaternion.identity) as GameObject;
					// Here each data entry is used as a string value, unlike the object entries
					// read in the fetched-list branch below.
					newItemContent.name = json ["data"] [i].Value;
					newItemContent.transform.parent = orderIDDropdown.transform.Find ("Order_ID_ScrollView").transform.Find ("Order_ID_ScrollContent").transform.Find ("0").gameObject.transform.parent;
					newItemContent.transform.localScale = orderIDDropdown.transform.Find ("Order_ID_ScrollView").transform.Find ("Order_ID_ScrollContent").transform.Find ("0").gameObject.transform.localScale;
					newItemContent.GetComponent<Text> ().text = json ["data"] [i].Value;
					newItemContent.SetActive (true);
					if (i == count - 1) {
						orderIDDropdown.transform.Find ("Order_ID_ScrollView").transform.Find ("Order_ID_ScrollContent").transform.Find ("0").gameObject.SetActive (false);
						// Each row is treated as 63 units tall and at most three rows are shown;
						// the dropdown frame adds 21 to the scroll view. For example, count 2
						// gives a scroll view of 126 and a dropdown of 147, while count 5 is
						// capped at 189 and 210 and the remaining rows scroll.
						if (count >= 3) {
							int scrollViewHeight = 189;
							(orderIDDropdown.transform.Find ("Order_ID_ScrollView").gameObject.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta = new Vector2 ((orderIDDropdown.transform.Find ("Order_ID_ScrollView").gameObject.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.x, scrollViewHeight);
							int setHeightOrderIDDropdown = 210;
							(orderIDDropdown.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta = new Vector2 ((orderIDDropdown.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.x, setHeightOrderIDDropdown);
						} else {
							int scrollViewHeight = 63 * count;
							(orderIDDropdown.transform.Find ("Order_ID_ScrollView").gameObject.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta = new Vector2 ((orderIDDropdown.transform.Find ("Order_ID_ScrollView").gameObject.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.x, scrollViewHeight);
							int setHeightOrderIDDropdown = 63 * count + 21;
							(orderIDDropdown.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta = new Vector2 ((orderIDDropdown.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.x, setHeightOrderIDDropdown);
						}
					}
				} 
			}
		} else {
			// Fetched-list case: each entry is named by its transaction_product_id and shows "id
			// (product name)", which OnOrderIDDropdownContentClicked splits at the first space to
			// recover the id. SimpleJSON converts the nodes to strings implicitly in these
			// assignments.
			for (int i = 0; i < count; i++) {
				GameObject newItemContent = Instantiate (orderIDDropdown.transform.Find ("Order_ID_ScrollView").transform.Find ("Order_ID_ScrollContent").transform.Find ("0").gameObject,
					               new Vector3 (orderIDDropdown.transform.Find ("Order_ID_ScrollView").transform.Find ("Order_ID_ScrollContent").transform.Find ("0").gameObject.transform.position.x, orderIDDropdown.transform.Find ("Order_ID_ScrollView").transform.Find ("Order_ID_ScrollContent").transform.Find ("0").gameObject.transform.position.y, orderIDDropdown.transform.Find ("Order_ID_ScrollView").transform.Find ("Order_ID_ScrollContent").transform.Find ("0").gameObject.transform.position.z), Quaternion.identity) as GameObject;
				newItemContent.name = json ["data"] [i] ["transaction_product_id"];
				newItemContent.transform.parent = orderIDDropdown.transform.Find ("Order_ID_ScrollView").transform.Find ("Order_ID_ScrollContent").transform.Find ("0").gameObject.transform.parent;
				newItemContent.transform.localScale = orderIDDropdown.transform.Find ("Order_ID_ScrollView").transform.Find ("Order_ID_ScrollContent").transform.Find ("0").gameObject.transform.localScale;
				newItemContent.GetComponent<Text> ().text = json ["data"] [i] ["transaction_product_id"] + " (" + json ["data"] [i] ["product_name"] + ")";
				newItemContent.SetActive (true);
				if (i == count - 1) {
					orderIDDropdown.transform.Find ("Order_ID_ScrollView").transform.Find ("Order_ID_ScrollContent").transform.Find ("0").gameObject.SetActive (false);
					// Same sizing as the branch above: three or more rows cap at 189 and 210,
					// fewer rows use 63 per row plus 21 for the frame.
					if (count >= 3) {
						int scrollViewHeight = 189;
						(orderIDDropdown.transform.Find ("Order_ID_ScrollView").gameObject.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta = new Vector2 ((orderIDDropdown.transform.Find ("Order_ID_ScrollView").gameObject.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.x, scrollViewHeight);
						int setHeightOrderIDDropdown = 210;
						(orderIDDropdown.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta = new Vector2 ((orderIDDropdown.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.x, setHeightOrderIDDropdown);
					} else {
						int scrollViewHeight = 63 * count;
						(orderIDDropdown.transform.Find ("Order_ID_ScrollView").gameObject.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta = new Vector2 ((orderIDDropdown.transform.Find ("Order_ID_ScrollView").gameObject.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.x, scrollViewHeight);
						int setHeightOrderIDDropdown = 63 * count + 21;
						(orderIDDropdown.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta = new Vector2 ((orderIDDropdown.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.x, setHeightOrderIDDropdown);
					}
					// Once the list is built the first fetched entry is preselected: its full text
					// goes to the label and its id to orderIDString, so the check button works
					// without opening the dropdown. If typing mode is active, Update replaces this
					// id with the field's text on the next frame.
					orderIDChosenText.text = json ["data"] [0] ["transaction_product_id"] + " (" + json ["data"] [0] ["product_name"] + ")";
					orderIDString = json ["data"] [0] ["transaction_product_id"];
				}
			} 
		}
	}

	/// <summary>
	/// Wired to each dropdown entry: shows the entry's text, keeps only the part before the first
	/// space as the id, closes the list and checks that order at once without VerifyField. For an
	/// entry reading "A17 (Blue shirt)", orderIDString becomes "A17".
	/// </summary>
	public virtual void OnOrderIDDropdownContentClicked (GameObject item){
		orderIDChosenText.text = item.GetComponent<Text> ().text;
		orderIDString = item.GetComponent<Text> ().text.Split (new char[]{ ' ' }) [0];
		orderIDDropdown.SetActive (false);
		StartCoroutine (SendCekStatusRequest());
	}

	/// <summary>
	/// Opens the dropdown when it is hidden and closes it when it is shown.
	/// </summary>
	public virtual void OnOrderIDClicked (){
		orderIDDropdown.SetActive (!orderIDDropdown.active);
	}

	/// <summary>
	/// Switches between dropdown mode and typing mode and relabels the toggle to offer the other
	/// mode. Entering dropdown mode re-derives orderIDString from the shown label, since Update had
	/// been overwriting it from the text field; entering typing mode leaves it to Update to copy
	/// the field's text on the next frame.
	/// </summary>
	public virtual void onTogleOrderId(){
		// Only the exact state of dropdown hidden and field shown counts as typing mode; every
		// other combination is switched to typing mode.
		if (orderIDDropdownMenu.active == false && orderIDInputFieldMenu.active == true) {
			orderIDDropdownMenu.SetActive (true);
			orderIDInputFieldMenu.SetActive (false);
			orderIDString = orderIDChosenText.text.Split (new char[]{ ' ' }) [0];
			toggleOrderId.GetComponent<Text>().text = "Atau masukan Resi / Transaction ID Kamu";
		} else {
			orderIDDropdownMenu.SetActive (false);
			orderIDInputFieldMenu.SetActive (true);
			toggleOrderId.GetComponent<Text>().text = "Atau pilih Resi / Transaction ID";
		}
	}

	/// <summary>
	/// Button handler: the request starts only when VerifyField accepts orderIDString, whereas the
	/// dropdown click path skips this check.
	/// </summary>
	public virtual void OnCekStatusClicked(){
		if (VerifyField ())
			StartCoroutine (SendCekStatusRequest ());
	}

	/// <summary>
	/// Greys all four stages with RGB 192,192,192 and hides every current marker, so each response
	/// starts from a blank bar. The fourth stage has no line to reset.
	/// </summary>
	public virtual void resetProgress(){
		dipesanLine.GetComponent<Image> ().color = new Color32 (192,192,192,255);
		dipesanCircle.GetComponent<Image> ().color = new Color32 (192,192,192,255); 
		dipesanText.GetComponent<Text> ().color = new Color32 (192,192,192,255);
		dipesanCircleCurrent.SetActive (false);

		dibayarLine.GetComponent<Image> ().color = new Color32 (192,192,192,255);
		dibayarCircle.GetComponent<Image> ().color = new Color32 (192,192,192,255); 
		dibayarText.GetComponent<Text> ().color = new Color32 (192,192,192,255);
		dibayarCircleCurrent.SetActive (false);

		dikirimLine.GetComponent<Image> ().color = new Color32 (192,192,192,255);
		dikirimCircle.GetComponent<Image> ().color = new Color32 (192,192,192,255); 
		dikirimText.GetComponent<Text> ().color = new Color32 (192,192,192,255);
		dikirimCircleCurrent.SetActive (false);

		diterimaCircle.GetComponent<Image> ().color = new Color32 (192,192,192,255);
		diterimaText.GetComponent<Text> ().color = new Color32 (192,192,192,255);
		diterimaCircleCurrent.SetActive (false);
	}

	/// <summary>
	/// Marks stage 1 in RGB 122,198,169 and shows its marker. Like the other showProgress methods
	/// it touches only its own stage, so earlier stages stay grey unless they are coloured
	/// separately.
	/// </summary>
	public virtual void showProgress1(){
		progress.SetActive (true);
		dipesanLine.GetComponent<Image> ().color = new Color32 (122,198,169,255);
		dipesanCircle.GetComponent<Image> ().color = new Color32 (122,198,169,255); 
		dipesanText.GetComponent<Text> ().color = new Color32 (122,198,169,255);
		dipesanCircleCurrent.SetActive (true);
	}

	/// <summary>
	/// Colours stage 2 and shows its marker; used for top-level progress 2, for progress 3 with
	/// is_progress_zero, and for products with progress -1 or -2.
	/// </summary>
	public virtual void showProgress2(){
		progress.SetActive (true);
		dibayarLine.GetComponent<Image> ().color = new Color32 (122,198,169,255);
		dibayarCircle.GetComponent<Image> ().color = new Color32 (122,198,169,255); 
		dibayarText.GetComponent<Text> ().color = new Color32 (122,198,169,255);
		dibayarCircleCurrent.SetActive (true);
	}

	/// <summary>
	/// Colours stage 3 and shows its marker; used for products with progress 0 or 1.
	/// </summary>
	public virtual void showProgress3(){
		progress.SetActive (true);
		dikirimLine.GetComponent<Image> ().color = new Color32 (122,198,169,255);
		dikirimCircle.GetComponent<Image> ().color = new Color32 (122,198,169,255); 
		dikirimText.GetComponent<Text> ().color = new Color32 (122,198,169,255);
		dikirimCircleCurrent.SetActive (true);
	}

	/// <summary>
	/// Colours the fourth stage, which has only a circle, a marker and a label; used for products
	/// with progress 2 or 3.
	/// </summary>
	public virtual void showProgress4(){
		progress.SetActive (true);
		diterimaCircle.GetComponent<Image> ().color = new Color32 (122,198,169,255);
		diterimaText.GetComponent<Text> ().color = new Color32 (122,198,169,255);
		diterimaCircleCurrent.SetActive (true);
	}

	/// <summary>
	/// Posts orderIDString with a UTC timestamp, then rebuilds the detail area for the returned
	/// order. On success it greys the bar, clears the previous result if there was one, picks a
	/// layout from data.progress (and for progress 3 from is_progress_zero and each product's own
	/// progress), and finally grows content by total_height. Each panel is cloned the same way:
	/// instantiate at the template's position, parent it beside the template, copy its scale, add
	/// its height to total_height, fill the Text children under "Value", then activate it.
	/// </summary>
	public virtual IEnumerator SendCekStatusRequest ()
	{
		// The loading icon and shadow block the screen until the response arrives; both outcomes
		// below hide them again.
		loadingIcon.SetActive(true);
		shadow.SetActive(true);
		print("orderIDString " + orderIDString);
		WWWForm form = new WWWForm ();
		form.AddField ("transaction_id", orderIDString);
		// The timestamp is built from yyyy-MM-dd, a literal T, HH:mm:ss and a fixed .000Z, giving
		// an ISO 8601 UTC string with zeroed milliseconds.
		form.AddField ("time", System.DateTime.UtcNow.ToString ("yyyy-MM-dd") + "T" + System.DateTime.UtcNow.ToString ("HH:mm:ss") + ".000Z");
		Hashtable header = form.headers;
		// WWWForm.data encodes the two fields as the request body; passing non-null data makes WWW
		// send a POST with these headers.
		byte[] rawData = form.data; 
		header ["Cookie"] = PlayerPrefs.GetString ("Cookie");

		header ["Authorization"] = "Basic " + Convert.ToBase64String (System.Text.Encoding.ASCII.GetBytes (PlayerPrefs.GetString ("Email") + ":" + PlayerPrefs.GetString ("Password")));
		WWW getStatusOrder = new WWW (SylelinPath.server + "/transaction/status_order", rawData, header);
		yield return getStatusOrder;
		print(getStatusOrder.text);
		if (!string.IsNullOrEmpty (getStatusOrder.error)) {
			Debug.Log(getStatusOrder.error);
			// Diagnostics only: response headers and body are logged before the toast shows the
			// error text.
			if (getStatusOrder.responseHeaders.Count > 0) {
				foreach (KeyValuePair<string, string> item in getStatusOrder.responseHeaders) {
					Debug.Log (item.Key + "=" + item.Value);
				}
			}
			Debug.Log(getStatusOrder.text);
			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			StartCoroutine(BasicFunctions.ShowErrorToast(getStatusOrder.error));
		} else { 
			JSONNode json = JSON.Parse (getStatusOrder.text);
			// The local json hides the json field, so the dropdown list parsed in GetDefaultInfo
			// is left untouched; only the "data" node is kept, while status and message are read
			// from the local value.
			statusOrderJson = json ["data"];

			loadingIcon.SetActive(false);
			shadow.SetActive(false);

			// The bar is greyed before any branch runs, so a response that matches no branch
			// leaves every stage grey.
			resetProgress ();

			// On repeat checks the previous result is cleared: content goes back to 591 high,
			// total_height restarts at 0, and every active object under infoDetail, infoDetail
			// included, is deactivated. GetComponentsInChildren skips inactive objects by default,
			// so templates are not touched and earlier clones are hidden, not destroyed.
			if (checkRequested) {
				int height = 591;
				(content.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta = new Vector2 ((content.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.x, height);
				total_height = 0;
				Component[] componentlist = infoDetail.GetComponentsInChildren (typeof(Transform));
				foreach (Transform component in componentlist) {
					component.gameObject.SetActive (false);
				}
			}

			// A status of 400 in the body is shown as a toast with the server's message and no
			// panels, so content grows by 0.
			if (json ["status"].AsInt == 400) {
				StartCoroutine(BasicFunctions.ShowToastScale1(json ["message"].Value));
			}else if (statusOrderJson ["progress"].AsInt == 1) {
				showProgress1();
				newDipesanArrow = Instantiate(dipesanArrow, new Vector3(dipesanArrow.transform.position.x, dipesanArrow.transform.position.y, dipesanArrow.transform.position.z), Quaternion.identity) as GameObject;
				newDipesanArrow.transform.parent = dipesanArrow.transform.parent.gameObject.transform;
				newDipesanArrow.transform.localScale = dipesanArrow.transform.localScale;
				// sizeDelta.y is truncated to int; with an arrow 40 high and an info panel 300
				// high, this branch adds 340 to total_height.
				total_height += (int)(newDipesanArrow.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
				newDipesanArrow.SetActive(true);

				GameObject newDipesanInfo = Instantiate(dipesanInfo, new Vector3(dipesanInfo.transform.position.x, dipesanInfo.transform.position.y, dipesanInfo.transform.position.z), Quaternion.identity) as GameObject;
				newDipesanInfo.transform.parent = dipesanInfo.transform.parent.gameObject.transform;
				newDipesanInfo.transform.localScale = dipesanInfo.transform.localScale;
				total_height += (int)(newDipesanInfo.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;

				newDipesanInfo.transform.Find ("Value").transform.Find ("Resi").GetComponent<Text> ().text = statusOrderJson ["id"];
				newDipesanInfo.transform.Find ("Value").transform.Find("Time").GetComponent<Text> ().text = statusOrderJson ["order_time"];
				newDipesanInfo.transform.Find ("Value").transform.Find("Price").GetComponent<Text> ().text = statusOrderJson ["total_price"];
				newDipesanInfo.transform.Find ("Value").transform.Find("Method").GetComponent<Text> ().text = statusOrderJson ["payment_method"];
				newDipesanInfo.SetActive(true);

				// infoDetail is reactivated in every branch that clones, since the reset on a
				// repeat check deactivates it together with its children.
				infoDetail.SetActive (true);

			} else if (statusOrderJson ["progress"].AsInt == 2) {
				// Progress 2: stage 2 with payment info, the bank transfer details and the payment
				// status.
				showProgress2();
				newDibayarArrow = Instantiate(dibayarArrow, new Vector3(dibayarArrow.transform.position.x, dibayarArrow.transform.position.y, dibayarArrow.transform.position.z), Quaternion.identity) as GameObject;
				newDibayarArrow.transform.parent = dibayarArrow.transform.parent.gameObject.transform;
				newDibayarArrow.transform.localScale = dibayarArrow.transform.localScale;
				total_height += (int)(newDibayarArrow.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
				newDibayarArrow.SetActive(true);

				newDibayarInfo = Instantiate(dibayarInfo, new Vector3(dibayarInfo.transform.position.x, dibayarInfo.transform.position.y, dibayarInfo.transform.position.z), Quaternion.identity) as GameObject;
				newDibayarInfo.transform.parent = dibayarInfo.transform.parent.gameObject.transform;
				newDibayarInfo.transform.localScale = dibayarInfo.transform.localScale;
				total_height += (int)(newDibayarInfo.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;

				newDibayarInfo.transform.Find ("Value").transform.Find ("Resi").GetComponent<Text> ().text = statusOrderJson ["id"];
				newDibayarInfo.transform.Find ("Value").transform.Find("Time").GetComponent<Text> ().text = statusOrderJson ["payment_time"];

				newDibayarInfo.SetActive(true);

				newDibayarBankTransfer = Instantiate(dibayarBankTransfer, new Vector3(dibayarBankTransfer.transform.position.x, dibayarBankTransfer.transform.position.y, dibayarBankTransfer.transform.position.z), Quaternion.identity) as GameObject;
				newDibayarBankTransfer.transform.parent = dibayarBankTransfer.transform.parent.gameObject.transform;
				newDibayarBankTransfer.transform.localScale = dibayarBankTransfer.transform.localScale;
				total_height += (int)(newDibayarBankTransfer.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;

				newDibayarBankTransfer.transform.Find ("Value").transform.Find ("Bank_Tujuan").GetComponent<Text> ().text = statusOrderJson ["target_bank"];
				newDibayarBankTransfer.transform.Find ("Value").transform.Find("Bank_Kamu").GetComponent<Text> ().text = statusOrderJson ["source_bank"];
				newDibayarBankTransfer.transform.Find ("Value").transform.Find ("Nama").GetComponent<Text> ().text = statusOrderJson ["name"];
				newDibayarBankTransfer.transform.Find ("Value").transform.Find ("Nominal").GetComponent<Text> ().text = statusOrderJson ["nominal"];

				newDibayarBankTransfer.SetActive(true);

				newDibayarStatus = Instantiate(dibayarStatus, new Vector3(dibayarStatus.transform.position.x, dibayarStatus.transform.position.y, dibayarStatus.transform.position.z), Quaternion.identity) as GameObject;
				newDibayarStatus.transform.parent = dibayarStatus.transform.parent.gameObject.transform;
				newDibayarStatus.transform.localScale = dibayarStatus.transform.localScale;
				total_height += (int)(newDibayarStatus.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;

				newDibayarStatus.transform.Find ("Value").transform.Find ("Status").GetComponent<Text> ().text = statusOrderJson ["payment_status"];

				newDibayarStatus.SetActive(true);

				infoDetail.SetActive (true);

			} else if (statusOrderJson ["progress"].AsInt == 3) {
				// Progress 3 splits on is_progress_zero: when true the order is still shown at
				// stage 2, like progress 2 but with dibayarStatusWaktu, which adds
				// confirmation_time next to the payment status; otherwise each product is laid out
				// by its own progress.
				if(statusOrderJson ["is_progress_zero"].AsBool){
					showProgress2();
					newDibayarArrow = Instantiate(dibayarArrow, new Vector3(dibayarArrow.transform.position.x, dibayarArrow.transform.position.y, dibayarArrow.transform.position.z), Quaternion.identity) as GameObject;
					newDibayarArrow.transform.parent = dibayarArrow.transform.parent.gameObject.transform;
					newDibayarArrow.transform.localScale = dibayarArrow.transform.localScale;
					total_height += (int)(newDibayarArrow.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
					newDibayarArrow.SetActive(true);

					newDibayarInfo = Instantiate(dibayarInfo, new Vector3(dibayarInfo.transform.position.x, dibayarInfo.transform.position.y, dibayarInfo.transform.position.z), Quaternion.identity) as GameObject;
					newDibayarInfo.transform.parent = dibayarInfo.transform.parent.gameObject.transform;
					newDibayarInfo.transform.localScale = dibayarInfo.transform.localScale;
					total_height += (int)(newDibayarInfo.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
					newDibayarInfo.transform.Find ("Value").transform.Find("Resi").GetComponent<Text> ().text = statusOrderJson ["id"];
					newDibayarInfo.transform.Find ("Value").transform.Find("Time").GetComponent<Text> ().text = statusOrderJson ["payment_time"];
					newDibayarInfo.SetActive(true);

					newDibayarBankTransfer = Instantiate(dibayarBankTransfer, new Vector3(dibayarBankTransfer.transform.position.x, dibayarBankTransfer.transform.position.y, dibayarBankTransfer.transform.position.z), Quaternion.identity) as GameObject;
					newDibayarBankTransfer.transform.parent = dibayarBankTransfer.transform.parent.gameObject.transform;
					newDibayarBankTransfer.transform.localScale = dibayarBankTransfer.transform.localScale;
					total_height += (int)(newDibayarBankTransfer.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
					newDibayarBankTransfer.transform.Find ("Value").transform.Find("Bank_Tujuan").GetComponent<Text> ().text = statusOrderJson ["target_bank"];
					newDibayarBankTransfer.transform.Find ("Value").transform.Find("Bank_Kamu").GetComponent<Text> ().text = statusOrderJson ["source_bank"];
					newDibayarBankTransfer.transform.Find ("Value").transform.Find("Nama").GetComponent<Text> ().text = statusOrderJson ["name"];
					newDibayarBankTransfer.transform.Find ("Value").transform.Find("Nominal").GetComponent<Text> ().text = statusOrderJson ["nominal"];
					newDibayarBankTransfer.SetActive(true);

					newDibayarStatusWaktu = Instantiate(dibayarStatusWaktu, new Vector3(dibayarStatusWaktu.transform.position.x, dibayarStatusWaktu.transform.position.y, dibayarStatusWaktu.transform.position.z), Quaternion.identity) as GameObject;
					newDibayarStatusWaktu.transform.parent = dibayarStatusWaktu.transform.parent.gameObject.transform;
					newDibayarStatusWaktu.transform.localScale = dibayarStatusWaktu.transform.localScale;
					total_height += (int)(newDibayarStatusWaktu.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
					newDibayarStatusWaktu.transform.Find ("Value").transform.Find("Status").GetComponent<Text> ().text = statusOrderJson ["payment_status"];
					newDibayarStatusWaktu.transform.Find ("Value").transform.Find("Time").GetComponent<Text> ().text = statusOrderJson ["confirmation_time"];
					newDibayarStatusWaktu.SetActive(true);

					infoDetail.SetActive (true);
				}else{
					// Each product in transaction_products adds its own group of panels, so
					// several products stack several groups and total_height sums all of them.
					// Stages coloured by different products accumulate, since no showProgress call
					// greys another stage: products at progress 1 and 2 leave stages 3 and 4 both
					// coloured.
					for(var i = 0 ; i < statusOrderJson ["transaction_products"].Count; i++){
						// Product progress 0: stage 3 with the product name, the order id when
						// present, and a dikirimBelumDikirim panel carrying the product's _id.
						if (statusOrderJson ["transaction_products"] [i] ["progress"].AsInt == 0) {
							showProgress3();
							newDikirimArrow = Instantiate(dikirimArrow, new Vector3(dikirimArrow.transform.position.x, dikirimArrow.transform.position.y, dikirimArrow.transform.position.z), Quaternion.identity) as GameObject;
							newDikirimArrow.transform.parent = dikirimArrow.transform.parent.gameObject.transform;
							newDikirimArrow.transform.localScale = dikirimArrow.transform.localScale;
							total_height += (int)(newDikirimArrow.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
							newDikirimArrow.SetActive(true);

							newDikirimNamaProduk = Instantiate(dikirimNamaProduk, new Vector3(dikirimNamaProduk.transform.position.x, dikirimNamaProduk.transform.position.y, dikirimNamaProduk.transform.position.z), Quaternion.identity) as GameObject;
							newDikirimNamaProduk.transform.parent = dikirimNamaProduk.transform.parent.gameObject.transform;
							newDikirimNamaProduk.transform.localScale = dikirimNamaProduk.transform.localScale;
							total_height += (int)(newDikirimNamaProduk.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
							newDikirimNamaProduk.transform.Find ("Value").transform.Find ("Nama_Produk").GetComponent<Text> ().text = statusOrderJson ["transaction_products"] [i] ["product_name"];
							newDikirimNamaProduk.SetActive(true);

							// The order-id row is added only when statusOrderJson["id"] does not
							// compare equal to null; without it the group has one panel fewer and
							// total_height shrinks by that panel's height.
							if (statusOrderJson ["id"] != null) {
								newDikirimResi = Instantiate(dikirimResi, new Vector3(dikirimResi.transform.position.x, dikirimResi.transform.position.y, dikirimResi.transform.position.z), Quaternion.identity) as GameObject;
								newDikirimResi.transform.parent = dikirimResi.transform.parent.gameObject.transform;
								newDikirimResi.transform.localScale = dikirimResi.transform.localScale;
								total_height += (int)(newDikirimResi.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;

								newDikirimResi.transform.Find ("Value").transform.Find("Resi").GetComponent<Text> ().text = statusOrderJson ["id"];

								newDikirimResi.SetActive(true);	
							}

							GameObject newDikirimBelumDikirim = Instantiate(dikirimBelumDikirim, new Vector3(dikirimBelumDikirim.transform.position.x, dikirimBelumDikirim.transform.position.y, dikirimBelumDikirim.transform.position.z), Quaternion.identity) as GameObject;
							newDikirimBelumDikirim.transform.parent = dikirimBelumDikirim.transform.parent.gameObject.transform;
							newDikirimBelumDikirim.transform.localScale = dikirimBelumDikirim.transform.localScale;
							total_height += (int)(newDikirimBelumDikirim.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
							newDikirimBelumDikirim.transform.Find ("Value").transform.Find ("Transaksi").GetComponent<Text> ().text = statusOrderJson ["transaction_products"] [i] ["_id"];
							newDikirimBelumDikirim.SetActive(true);

							infoDetail.SetActive (true);
						}else if (statusOrderJson ["transaction_products"] [i] ["progress"].AsInt == 1) {
							showProgress3();
							newDikirimArrow = Instantiate(dikirimArrow, new Vector3(dikirimArrow.transform.position.x, dikirimArrow.transform.position.y, dikirimArrow.transform.position.z), Quaternion.identity) as GameObject;
							newDikirimArrow.transform.parent = dikirimArrow.transform.parent.gameObject.transform;
							newDikirimArrow.transform.localScale = dikirimArrow.transform.localScale;
							total_height += (int)(newDikirimArrow.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
							newDikirimArrow.SetActive(true);

							newDikirimNamaProduk = Instantiate(dikirimNamaProduk, new Vector3(dikirimNamaProduk.transform.position.x, dikirimNamaProduk.transform.position.y, dikirimNamaProduk.transform.position.z), Quaternion.identity) as GameObject;
							newDikirimNamaProduk.transform.parent = dikirimNamaProduk.transform.parent.gameObject.transform;
							newDikirimNamaProduk.transform.localScale = dikirimNamaProduk.transform.localScale;
							total_height += (int)(newDikirimNamaProduk.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
							newDikirimNamaProduk.transform.Find ("Value").transform.Find ("Nama_Produk").GetComponent<Text> ().text = statusOrderJson ["transaction_products"] [i] ["product_name"];
							newDikirimNamaProduk.SetActive(true);

							if (statusOrderJson ["id"] != null) {
								newDikirimResi = Instantiate(dikirimResi, new Vector3(dikirimResi.transform.position.x, dikirimResi.transform.position.y, dikirimResi.transform.position.z), Quaternion.identity) as GameObject;
								newDikirimResi.transform.parent = dikirimResi.transform.parent.gameObject.transform;
								newDikirimResi.transform.localScale = dikirimResi.transform.localScale;
								total_height += (int)(newDikirimResi.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;

								newDikirimResi.transform.Find ("Value").transform.Find ("Resi").GetComponent<Text> ().text = statusOrderJson ["id"];

								newDikirimResi.SetActive(true);	
							}

							GameObject newDikirimDikirim = Instantiate(dikirimDikirim, new Vector3(dikirimDikirim.transform.position.x, dikirimDikirim.transform.position.y, dikirimDikirim.transform.position.z), Quaternion.identity) as GameObject;
							newDikirimDikirim.transform.parent = dikirimDikirim.transform.parent.gameObject.transform;
							newDikirimDikirim.transform.localScale = dikirimDikirim.transform.localScale;
							total_height += (int)(newDikirimDikirim.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;

							newDikirimDikirim.transform.Find ("Value").transform.Find ("Transaksi").GetComponent<Text> ().text = statusOrderJson ["transaction_products"] [i] ["_id"];
							newDikirimDikirim.transform.Find ("Value").transform.Find("Kurir_Paket").GetComponent<Text> ().text = statusOrderJson ["transaction_products"] [i] ["shipping"] + " (" + statusOrderJson ["transaction_products"] [i] ["shipping_package"] + ")";
							newDikirimDikirim.transform.Find ("Value").transform.Find("Resi_Pengiriman").GetComponent<Text> ().text = statusOrderJson ["transaction_products"] [i] ["resi_number"];
							newDikirimDikirim.transform.Find ("Value").transform.Find("Waktu_Pengiriman").GetComponent<Text> ().text = statusOrderJson ["transaction_products"] [i] ["update_time"];
							newDikirimDikirim.transform.Find ("Value").transform.Find("Estimasi_Penerimaan").GetComponent<Text> ().text = statusOrderJson ["transaction_products"] [i] ["shipping_time_min"] + " - " + statusOrderJson ["transaction_products"] [i] ["shipping_time_max"] + " hari";
							newDikirimDikirim.SetActive(true);

							infoDetail.SetActive (true);
						}else if (statusOrderJson ["transaction_products"] [i] ["progress"].AsInt == 2) {
							// Product progress 2: stage 4 with a diterimaDiterima panel showing
							// the product's _id and update_time.
							showProgress4();
							newDiterimaArrow = Instantiate(diterimaArrow, new Vector3(diterimaArrow.transform.position.x, diterimaArrow.transform.position.y, diterimaArrow.transform.position.z), Quaternion.identity) as GameObject;
							newDiterimaArrow.transform.parent = diterimaArrow.transform.parent.gameObject.transform;
							newDiterimaArrow.transform.localScale = diterimaArrow.transform.localScale;
							total_height += (int)(newDiterimaArrow.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
							newDiterimaArrow.SetActive(true);

							newDiterimaNamaProduk = Instantiate(diterimaNamaProduk, new Vector3(diterimaNamaProduk.transform.position.x, diterimaNamaProduk.transform.position.y, diterimaNamaProduk.transform.position.z), Quaternion.identity) as GameObject;
							newDiterimaNamaProduk.transform.parent = diterimaNamaProduk.transform.parent.gameObject.transform;
							newDiterimaNamaProduk.transform.localScale = diterimaNamaProduk.transform.localScale;
							total_height += (int)(newDiterimaNamaProduk.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
							newDiterimaNamaProduk.transform.Find ("Value").transform.Find ("Nama_Produk").GetComponent<Text> ().text = statusOrderJson ["transaction_products"] [i] ["product_name"];
							newDiterimaNamaProduk.SetActive(true);

							if (statusOrderJson ["id"] != null) {
								newDiterimaResi = Instantiate(diterimaResi, new Vector3(diterimaResi.transform.position.x, diterimaResi.transform.position.y, diterimaResi.transform.position.z), Quaternion.identity) as GameObject;
								newDiterimaResi.transform.parent = diterimaResi.transform.parent.gameObject.transform;
								newDiterimaResi.transform.localScale = diterimaResi.transform.localScale;
								total_height += (int)(newDiterimaResi.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
								newDiterimaResi.transform.Find ("Value").transform.Find ("Resi").GetComponent<Text> ().text = statusOrderJson ["id"];
								newDiterimaResi.SetActive(true);	
							}

							GameObject newDiterimaDiterima = Instantiate(diterimaDiterima, new Vector3(diterimaDiterima.transform.position.x, diterimaDiterima.transform.position.y, diterimaDiterima.transform.position.z), Quaternion.identity) as GameObject;
							newDiterimaDiterima.transform.parent = diterimaDiterima.transform.parent.gameObject.transform;
							newDiterimaDiterima.transform.localScale = diterimaDiterima.transform.localScale;
							total_height += (int)(newDiterimaDiterima.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
							newDiterimaDiterima.transform.Find ("Value").transform.Find ("Transaksi").GetComponent<Text> ().text = statusOrderJson ["transaction_products"] [i] ["_id"];
							newDiterimaDiterima.transform.Find ("Value").transform.Find("Waktu_Penerimaan").GetComponent<Text> ().text = statusOrderJson ["transaction_products"] [i] ["update_time"];
							newDiterimaDiterima.SetActive(true);

							infoDetail.SetActive (true);
						}else if (statusOrderJson ["transaction_products"] [i] ["progress"].AsInt == 3) {
							// Product progress 3: stage 4 with a diterimaDireview panel that adds
							// the review text and a star row to the _id and update_time.
							showProgress4();
							newDiterimaArrow = Instantiate(diterimaArrow, new Vector3(diterimaArrow.transform.position.x, diterimaArrow.transform.position.y, diterimaArrow.transform.position.z), Quaternion.identity) as GameObject;
							newDiterimaArrow.transform.parent = diterimaArrow.transform.parent.gameObject.transform;
							newDiterimaArrow.transform.localScale = diterimaArrow.transform.localScale;
							total_height += (int)(newDiterimaArrow.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
							newDiterimaArrow.SetActive(true);

							newDiterimaNamaProduk = Instantiate(diterimaNamaProduk, new Vector3(diterimaNamaProduk.transform.position.x, diterimaNamaProduk.transform.position.y, diterimaNamaProduk.transform.position.z), Quaternion.identity) as GameObject;
							newDiterimaNamaProduk.transform.parent = diterimaNamaProduk.transform.parent.gameObject.transform;
							newDiterimaNamaProduk.transform.localScale = diterimaNamaProduk.transform.localScale;
							total_height += (int)(newDiterimaNamaProduk.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
							newDiterimaNamaProduk.transform.Find ("Value").transform.Find ("Nama_Produk").GetComponent<Text> ().text = statusOrderJson ["transaction_products"] [i] ["product_name"];
							newDiterimaNamaProduk.SetActive(true);

							if (statusOrderJson ["id"] != null) {
								newDiterimaResi = Instantiate(diterimaResi, new Vector3(diterimaResi.transform.position.x, diterimaResi.transform.position.y, diterimaResi.transform.position.z), Quaternion.identity) as GameObject;
								newDiterimaResi.transform.parent = diterimaResi.transform.parent.gameObject.transform;
								newDiterimaResi.transform.localScale = diterimaResi.transform.localScale;
								total_height += (int)(newDiterimaResi.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
								newDiterimaResi.transform.Find ("Value").transform.Find ("Resi").GetComponent<Text> ().text = statusOrderJson ["id"];
								newDiterimaResi.SetActive(true);	
							}

							GameObject newDiterimaDireview = Instantiate(diterimaDireview, new Vector3(diterimaDireview.transform.position.x, diterimaDireview.transform.position.y, diterimaDireview.transform.position.z), Quaternion.identity) as GameObject;
							newDiterimaDireview.transform.parent = diterimaDireview.transform.parent.gameObject.transform;
							newDiterimaDireview.transform.localScale = diterimaDireview.transform.localScale;
							total_height += (int)(newDiterimaDireview.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
							newDiterimaDireview.transform.Find ("Value").transform.Find ("Transaksi").GetComponent<Text> ().text = statusOrderJson ["transaction_products"] [i] ["_id"];
							newDiterimaDireview.transform.Find ("Value").transform.Find("Waktu_Penerimaan").GetComponent<Text> ().text = statusOrderJson ["transaction_products"] [i] ["update_time"];
							newDiterimaDireview.transform.Find ("Value").transform.Find("Review").GetComponent<Text> ().text = statusOrderJson ["transaction_products"] [i] ["review"];
							// Exactly one of Star_Review_0 to Star_Review_5 is activated to match
							// rating; a rating outside 0 to 5 activates none of them.
							if (statusOrderJson ["transaction_products"] [i] ["rating"].AsInt == 0) {
								newDiterimaDireview.transform.Find ("Value").transform.Find ("Star_Review").Find ("Star_Review_0").gameObject.SetActive (true);
							} else if (statusOrderJson ["transaction_products"] [i] ["rating"].AsInt == 1) {
								newDiterimaDireview.transform.Find ("Value").transform.Find ("Star_Review").Find ("Star_Review_1").gameObject.SetActive (true);
							} else if (statusOrderJson ["transaction_products"] [i] ["rating"].AsInt == 2) {
								newDiterimaDireview.transform.Find ("Value").transform.Find ("Star_Review").Find ("Star_Review_2").gameObject.SetActive (true);
							} else if (statusOrderJson ["transaction_products"] [i] ["rating"].AsInt == 3) {
								newDiterimaDireview.transform.Find ("Value").transform.Find ("Star_Review").Find ("Star_Review_3").gameObject.SetActive (true);
							} else if (statusOrderJson ["transaction_products"] [i] ["rating"].AsInt == 4) {
								newDiterimaDireview.transform.Find ("Value").transform.Find ("Star_Review").Find ("Star_Review_4").gameObject.SetActive (true);
							} else if (statusOrderJson ["transaction_products"] [i] ["rating"].AsInt == 5) {
								newDiterimaDireview.transform.Find ("Value").transform.Find ("Star_Review").Find ("Star_Review_5").gameObject.SetActive (true);
							}

							newDiterimaDireview.SetActive(true);

							infoDetail.SetActive (true);
						} else if (statusOrderJson ["transaction_products"] [i] ["progress"].AsInt == -1) {
							// Product progress -1: stage 2 with a dibayarDitolak panel holding
							// _id, update_time and rejection_reason.
							showProgress2();
							newDibayarArrow = Instantiate(dibayarArrow, new Vector3(dibayarArrow.transform.position.x, dibayarArrow.transform.position.y, dibayarArrow.transform.position.z), Quaternion.identity) as GameObject;
							newDibayarArrow.transform.parent = dibayarArrow.transform.parent.gameObject.transform;
							newDibayarArrow.transform.localScale = dibayarArrow.transform.localScale;
							total_height += (int)(newDibayarArrow.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
							newDibayarArrow.SetActive(true);

							newDibayarNamaProduk = Instantiate(dibayarNamaProduk, new Vector3(dibayarNamaProduk.transform.position.x, dibayarNamaProduk.transform.position.y, dibayarNamaProduk.transform.position.z), Quaternion.identity) as GameObject;
							newDibayarNamaProduk.transform.parent = dibayarNamaProduk.transform.parent.gameObject.transform;
							newDibayarNamaProduk.transform.localScale = dibayarNamaProduk.transform.localScale;
							total_height += (int)(newDibayarNamaProduk.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
							newDibayarNamaProduk.transform.Find ("Value").transform.Find ("Nama_Produk").GetComponent<Text> ().text = statusOrderJson ["transaction_products"] [i] ["product_name"];
							newDibayarNamaProduk.SetActive(true);

							if (statusOrderJson ["id"] != null) {
								newDibayarResi = Instantiate(dibayarResi, new Vector3(dibayarResi.transform.position.x, dibayarResi.transform.position.y, dibayarResi.transform.position.z), Quaternion.identity) as GameObject;
								newDibayarResi.transform.parent = dibayarResi.transform.parent.gameObject.transform;
								newDibayarResi.transform.localScale = dibayarResi.transform.localScale;
								total_height += (int)(newDibayarResi.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
								newDibayarResi.transform.Find ("Value").transform.Find ("Resi").GetComponent<Text> ().text = statusOrderJson ["id"];
								newDibayarResi.SetActive(true);	
							}

							GameObject newDibayarDitolak = Instantiate(dibayarDitolak, new Vector3(dibayarDitolak.transform.position.x, dibayarDitolak.transform.position.y, dibayarDitolak.transform.position.z), Quaternion.identity) as GameObject;
							newDibayarDitolak.transform.parent = dibayarDitolak.transform.parent.gameObject.transform;
							newDibayarDitolak.transform.localScale = dibayarDitolak.transform.localScale;
							total_height += (int)(newDibayarDitolak.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
							newDibayarDitolak.transform.Find ("Value").transform.Find ("Transaksi").GetComponent<Text> ().text = statusOrderJson ["transaction_products"] [i] ["_id"];
							newDibayarDitolak.transform.Find ("Value").transform.Find("Waktu_Pembatalan").GetComponent<Text> ().text = statusOrderJson ["transaction_products"] [i] ["update_time"];
							newDibayarDitolak.transform.Find ("Value").transform.Find("Alasan_Pembatalan").GetComponent<Text> ().text = statusOrderJson ["transaction_products"] [i] ["rejection_reason"];
							newDibayarDitolak.SetActive(true);

							infoDetail.SetActive (true);
						} else if (statusOrderJson ["transaction_products"] [i] ["progress"].AsInt == -2) {
							// Product progress -2: stage 2 with a dibayarTidakDikirim panel
							// holding only the product's _id. Any other product progress adds
							// nothing for that product.
							showProgress2();
							newDibayarArrow = Instantiate(dibayarArrow, new Vector3(dibayarArrow.transform.position.x, dibayarArrow.transform.position.y, dibayarArrow.transform.position.z), Quaternion.identity) as GameObject;
							newDibayarArrow.transform.parent = dibayarArrow.transform.parent.gameObject.transform;
							newDibayarArrow.transform.localScale = dibayarArrow.transform.localScale;
							total_height += (int)(newDibayarArrow.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
							newDibayarArrow.SetActive(true);

							newDibayarNamaProduk = Instantiate(dibayarNamaProduk, new Vector3(dibayarNamaProduk.transform.position.x, dibayarNamaProduk.transform.position.y, dibayarNamaProduk.transform.position.z), Quaternion.identity) as GameObject;
							newDibayarNamaProduk.transform.parent = dibayarNamaProduk.transform.parent.gameObject.transform;
							newDibayarNamaProduk.transform.localScale = dibayarNamaProduk.transform.localScale;
							total_height += (int)(newDibayarNamaProduk.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
							newDibayarNamaProduk.transform.Find ("Value").transform.Find ("Nama_Produk").GetComponent<Text> ().text = statusOrderJson ["transaction_products"] [i] ["product_name"];
							newDibayarNamaProduk.SetActive(true);

							if (statusOrderJson ["id"] != null) {
								newDibayarResi = Instantiate(dibayarResi, new Vector3(dibayarResi.transform.position.x, dibayarResi.transform.position.y, dibayarResi.transform.position.z), Quaternion.identity) as GameObject;
								newDibayarResi.transform.parent = dibayarResi.transform.parent.gameObject.transform;
								newDibayarResi.transform.localScale = dibayarResi.transform.localScale;
								total_height += (int)(newDibayarResi.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;

								newDibayarResi.transform.Find ("Value").transform.Find ("Resi").GetComponent<Text> ().text = statusOrderJson ["id"];
								newDibayarResi.SetActive(true);	
							}

							GameObject newDibayarTidakDikirim = Instantiate(dibayarTidakDikirim, new Vector3(dibayarTidakDikirim.transform.position.x, dibayarTidakDikirim.transform.position.y, dibayarTidakDikirim.transform.position.z), Quaternion.identity) as GameObject;
							newDibayarTidakDikirim.transform.parent = dibayarTidakDikirim.transform.parent.gameObject.transform;
							newDibayarTidakDikirim.transform.localScale = dibayarTidakDikirim.transform.localScale;
							total_height += (int)(newDibayarTidakDikirim.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;

							newDibayarTidakDikirim.transform.Find ("Value").transform.Find ("Transaksi").GetComponent<Text> ().text = statusOrderJson ["transaction_products"] [i] ["_id"];
							newDibayarTidakDikirim.SetActive(true);

							infoDetail.SetActive (true);
						}
					}
				}
			} else if (statusOrderJson ["progress"].AsInt == -1) {
				// Top-level progress -1: stage 1 with a dipesanExpired panel showing the order id.
				// Any other top-level progress value leaves the bar grey and adds no panels.
				showProgress1();
				newDipesanArrow = Instantiate(dipesanArrow, new Vector3(dipesanArrow.transform.position.x, dipesanArrow.transform.position.y, dipesanArrow.transform.position.z), Quaternion.identity) as GameObject;
				newDipesanArrow.transform.parent = dipesanArrow.transform.parent.gameObject.transform;
				newDipesanArrow.transform.localScale = dipesanArrow.transform.localScale;
				total_height += (int)(newDipesanArrow.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
				newDipesanArrow.SetActive(true);

				GameObject newDipesanExpired = Instantiate(dipesanExpired, new Vector3(dipesanExpired.transform.position.x, dipesanExpired.transform.position.y, dipesanExpired.transform.position.z), Quaternion.identity) as GameObject;
				newDipesanExpired.transform.parent = dipesanExpired.transform.parent.gameObject.transform;
				newDipesanExpired.transform.localScale = dipesanExpired.transform.localScale;
				total_height += (int)(newDipesanExpired.GetComponent (typeof(RectTransform)) as RectTransform).sizeDelta.y;
				newDipesanExpired.transform.Find ("Value").transform.Find("Resi").GetComponent<Text> ().text = statusOrderJson ["id"];
				newDipesanExpired.SetActive(true);

				infoDetail.SetActive (true);

			}

			// Grows content by the summed panel heights so the scroll view reaches every panel. On
			// a repeat check content was reset to 591, so panels totalling 340 give 931; on the
			// first check the base is whatever height content had in the scene.
			content.GetComponent<RectTransform>().sizeDelta = new Vector2 (content.GetComponent<RectTransform>().sizeDelta.x, content.GetComponent<RectTransform>().sizeDelta.y + total_height) ;
			// Set only after a response without a transport error, so the next response knows to
			// clear this one first.
			checkRequested = true;
		}
	}

	/// <summary>
	/// SendCekStatusRequest sends orderIDString, taken from the typed field (copied in Update) or
	/// from the dropdown, so it must not be empty. An empty typed field gets a red placeholder
	/// message and outline; an id missing from the dropdown gets a toast.
	/// </summary>
	public virtual bool VerifyField () {
		// Trim is used only for this test; a whitespace-only id counts as empty, while
		// orderIDString itself is left as typed.
		if (orderIDString.Trim () == string.Empty) {
			// The active input field decides which feedback is shown, so one empty check serves
			// both modes.
			if (orderIDInputField.gameObject.active == true) {
				BasicFunctions.MarkField(orderIDInputField, "Resi / Transaction ID tidak boleh kosong");
			} else {
				StartCoroutine (BasicFunctions.ShowToastScale1 ("Pilih dulu Resi / Transaction ID kamu :)"));
			}
			// OnCekStatusClicked starts no request when this returns false.
			return false;
		}
		return true;
	}
}
