/*
 * Drives the withdraw-money screen. On start it fetches the seller balance. A withdrawal request
 * is sent only after VerifyField passes, and the balance is fetched again when it succeeds. Both
 * requests use Basic auth built from the stored email and password, plus the stored cookie. The
 * loading icon and shadow are hidden whenever a request ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using SimpleJSON;
using UnityEngine.UI;

[System.Serializable]
public partial class Tarik_Uang_Controller : MonoBehaviour {
	
	public GameObject loadingIcon;
	public GameObject shadow;
	public GameObject toast;
	
	public Text saldoAlleNoText;

	/// <summary>
	/// These are filled from the input fields only when a request is sent, so they hold the last
	/// values sent, not what is on screen.
	/// </summary>
	public string bankKamuString;
	public string nomorRekeningString;
	public string rekeningAtasNamaString;
	public string passwordAkunSylelinString;
	public string jumlahPenarikanString;
	
	public InputField bankKamuInputField;
	public InputField nomorRekeningInputField;
	public InputField rekeningAtasNamaInputField;
	public InputField passwordAkunSylelinInputField;
	public InputField jumlahPenarikanInputField;
	
	public InputField[] inputFieldList;
	
	public GoogleAnalyticsV3 googleAnalytics;
	
	private All_Controller allController;
	/// <summary>
	/// Holds the last parsed response from either request and is overwritten by each one.
	/// </summary>
	private JSONNode json;
	
	
	/// <summary>
	/// The loading icon is shown before the balance request starts; GetAlleNoSaldo hides it.
	/// </summary>
	public void Start () {
		allController = GameObject.Find ("All_Controller").GetComponent<All_Controller>();
		
		foreach (object scene in allController.SceneList) {
			print ("Stack "+scene);
		}
		
		googleAnalytics.LogScreen("Dashboard - Withdraw Money");
		
		loadingIcon.SetActive(true);
		
		StartCoroutine(GetAlleNoSaldo());
	}
	
	public void Update () {
		if(Input.GetKeyDown("escape")) {		// Perform Back function when pressing the 'Esc' on device keyboard 
			Back();
		}
	}
	
	public void Back () {
		allController.Back();
	}
	
	/// <summary>
	/// No body is passed, so this is a GET that carries only the cookie and auth headers.
	/// </summary>
	public IEnumerator GetAlleNoSaldo () {
		WWWForm form = new WWWForm();
		var header = form.headers;
		header["Cookie"] = PlayerPrefs.GetString("Cookie");
		header["Authorization"] = "Basic " + System.Convert.ToBase64String(
			System.Text.Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email")+":"+PlayerPrefs.GetString("Password"))
		);
		WWW saldo = new WWW(SylelinPath.server+"/seller/alleno/balance", null, header);
		yield return saldo;
		
		if (!string.IsNullOrEmpty(saldo.error)) {
			print(saldo.error);
			loadingIcon.SetActive(false);				// Close loading icon animation
			shadow.SetActive(false);					// Close shadow
			
			StartCoroutine(BasicFunctions.ShowErrorToast(saldo.error));
		} else {
			loadingIcon.SetActive(false);				// Close loading icon animation
			shadow.SetActive(false);					// Close shadow
			
			// The balance panel is three parents above the text, and the footer is a child of the
			// next parent up. Both are shown only after a successful fetch, so a failed fetch
			// leaves them in whatever state they already had.
			saldoAlleNoText.gameObject.transform.parent.parent.parent.gameObject.SetActive(true);
			saldoAlleNoText.gameObject.transform.parent.parent.parent.parent.Find("Footer_Base_Image").gameObject.SetActive(true);
			
			print(saldo.text);
			print("Berhasil Get Saldo");

			json = JSON.Parse(saldo.text);
			
			// The balance is read from data.balance and shown as plain text with no number
			// formatting.
			saldoAlleNoText.text = string.Empty + (string)json["data"]["balance"];
		}
	}
	
	/// <summary>
	/// VerifyField must run first, because SendTarikTunaiRequest parses the account number and
	/// amount with Parse, which throws on bad text.
	/// </summary>
	public void OnTarikTunaiClicked () {
		if(VerifyField()) {
			print ("Tarik Tunai lakukan!!!");
			StartCoroutine(SendTarikTunaiRequest());
		}
	}
	public IEnumerator SendTarikTunaiRequest () {
		loadingIcon.SetActive(true);
		shadow.SetActive(true);
		
		bankKamuString = bankKamuInputField.text;
		nomorRekeningString = nomorRekeningInputField.text;
		rekeningAtasNamaString = rekeningAtasNamaInputField.text;
		passwordAkunSylelinString = passwordAkunSylelinInputField.text;
		jumlahPenarikanString = jumlahPenarikanInputField.text;
		
		// This throws if the text is not digits, which VerifyField prevents.
		print("nomor akun: "+long.Parse(nomorRekeningString));
		print("jumlah: "+long.Parse(jumlahPenarikanString));
		
		WWWForm tarikTunaiForm = new WWWForm();
		tarikTunaiForm.AddField("bank", bankKamuString);
		tarikTunaiForm.AddField("account_number", nomorRekeningString);
		tarikTunaiForm.AddField("name", rekeningAtasNamaString);
		tarikTunaiForm.AddField("password", passwordAkunSylelinString);
		// The long parse is cast to int. VerifyField already required the amount to fit in int, so
		// a value such as 2147483647 keeps its value.
		tarikTunaiForm.AddField("amount", (int)long.Parse(jumlahPenarikanString));
		
		// Headers are read after the fields are added, so they include the form's content type.
		var headers = tarikTunaiForm.headers;
		var rawData = tarikTunaiForm.data;
		
		headers["Cookie"] = PlayerPrefs.GetString("Cookie");
		headers["Authorization"] = "Basic " + System.Convert.ToBase64String(
			System.Text.Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email")+":"+PlayerPrefs.GetString("Password"))
		);
		
		// Passing the form data makes this a POST.
		WWW withdraw = new WWW(SylelinPath.server+"/seller/alleno/withdraw", rawData, headers);
		yield return withdraw;
		
		// On any error the user gets a general message asking them to check their data, not the
		// server's error text.
		if(!string.IsNullOrEmpty(withdraw.error)) {
			Debug.Log(withdraw.error);
			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			StartCoroutine(BasicFunctions.ShowToastScale1(
				"Belum berhasil. Silakan cek data kamu."
			));
		} else {
			print (withdraw.text);
			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			// On success the server's message is shown, then the balance is fetched again to show
			// the new amount.
			json = JSON.Parse(withdraw.text);
			StartCoroutine(BasicFunctions.ShowToastScale1(
				json["message"].Value
			));
			StartCoroutine(GetAlleNoSaldo());
		}
	}
	
	/// <summary>
	/// Checks what SendTarikTunaiRequest sends: bank, account number, account name, password and
	/// amount. The account number and amount are parsed there, so they must be plain digits (the
	/// amount within int). The first wrong field gets a red placeholder message and outline.
	/// </summary>
	public virtual bool VerifyField () {
		BasicFunctions.ClearMarks(inputFieldList);
		
		long nomorRekening;
		int jumlahPenarikan;
		
		if(bankKamuInputField.text.Trim() == string.Empty) {
			BasicFunctions.MarkField(bankKamuInputField, "Bank tidak boleh kosong");
			return false;
		}
		
		// With NumberStyles.None only plain digits pass. "0123" passes, but " 123", "-5" and
		// "1,000" fail and get the "must be numbers" message. Empty text gets the empty-field
		// message.
		if(!long.TryParse(nomorRekeningInputField.text, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out nomorRekening)) {
			BasicFunctions.MarkField(nomorRekeningInputField, nomorRekeningInputField.text == string.Empty ? "Nomor rekening tidak boleh kosong" : "Nomor rekening harus berupa angka");
			return false;
		}
		
		if(rekeningAtasNamaInputField.text.Trim() == string.Empty) {
			BasicFunctions.MarkField(rekeningAtasNamaInputField, "Nama pemilik rekening tidak boleh kosong");
			return false;
		}
		
		// The password is not trimmed, so spaces alone count as filled in.
		if(passwordAkunSylelinInputField.text == string.Empty) {
			BasicFunctions.MarkField(passwordAkunSylelinInputField, "Password tidak boleh kosong");
			return false;
		}
		
		// "2147483648" fails here because it is larger than int, and gets the "must be numbers"
		// message.
		if(!int.TryParse(jumlahPenarikanInputField.text, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out jumlahPenarikan)) {
			BasicFunctions.MarkField(jumlahPenarikanInputField, jumlahPenarikanInputField.text == string.Empty ? "Jumlah penarikan tidak boleh kosong" : "Jumlah penarikan harus berupa angka");
			return false;
		}
		return true;
	}
}
