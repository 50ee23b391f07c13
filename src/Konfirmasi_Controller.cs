/*
 * Fills in the order confirmation screen on start with the buyer's name, the total, the
 * transaction ID saved in PlayerPrefs, and a payment-method label, reading from the cart and
 * shipping/payment controllers found by fixed names under the root controller. Back and
 * GoToKonfirmasiPembayaran both delete every cart entry listed in PlayerPrefs, then rebuild
 * navigation: Back returns to Home, the other opens the payment confirmation scene. ShowToast is a
 * coroutine that sizes and fades a message banner.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Holoville.HOTween;
using System.Collections.Generic;

[System.Serializable]
public class Konfirmasi_Controller : MonoBehaviour
{
	public GameObject loadingIcon;
	public GameObject shadow;
	public GameObject scrollView;
	public GameObject toast;
	public GameObject bank;
	public Text subHeader1;
	public Text nomorOrderText;
	public Text metodePembayaranText;
	public Text totalPembayaranText;
	public Text subHeader3;
	public GoogleAnalyticsV3 googleAnalytics;

	/// <summary>
	/// Set only in Start, so Back and GoToKonfirmasiPembayaran must not run before it.
	/// </summary>
	private All_Controller allController;
    private Keranjang_Belanja_Controller keranjangBelanjaController;
    private Shipping_Payment_Controller shippingPaymentController;

	public void Start()
	{
		allController = (All_Controller)GameObject.Find("All_Controller").GetComponent(typeof(All_Controller));
        // Both lookups go by exact child names; if any name is missing, Find returns null and
        // Start throws here.
        keranjangBelanjaController = (Keranjang_Belanja_Controller)allController.gameObject.transform.Find("Keranjang Belanja").transform.Find("Keranjang_Belanja_Controller").gameObject.GetComponent(typeof(Keranjang_Belanja_Controller));
        shippingPaymentController = (Shipping_Payment_Controller)allController.gameObject.transform.Find("Shipping & Payment").transform.Find("Shipping_Payment_Controller").gameObject.GetComponent(typeof(Shipping_Payment_Controller));

        subHeader1.text = "Hai " + shippingPaymentController.namaInputField.text + ",";
        if (!shippingPaymentController.isVoucherApplied)
        {
            totalPembayaranText.text = keranjangBelanjaController.totalHargaBawahText.text;
        }
		else
		{
			// With a voucher, the discounted total is read from
			// Footer_Tabel/Section_3/Total_Harga_Text, reached through the parent of
			// confirmationDummy.
			totalPembayaranText.text = shippingPaymentController.confirmationDummy.transform.parent.transform.Find("Footer_Tabel").transform.Find("Section_3").transform.Find("Total_Harga_Text").gameObject.GetComponent<Text>().text;
		}
		nomorOrderText.text = PlayerPrefs.GetString("Transaction ID");
		// Only the transfer code keeps the bank section. The other two codes hide it, rewrite
		// subHeader3 and resize the layout. An unrecognised code leaves the method label and
		// layout as the scene had them.
		if (shippingPaymentController.caraPembayaranString == "rb-transfer")
			metodePembayaranText.text = "Bank Transfer";
		else if (shippingPaymentController.caraPembayaranString == "rb-kleocoin") {
			metodePembayaranText.text = "KleoCoin";
			subHeader3.text = "Pesanan Anda sedang kami proses, silakan cek email untuk informasi lebih lanjut. \n\nTerima kasih telah berbelanja di Sylelin :)";
			var pos = subHeader3.gameObject.GetComponent<RectTransform> ().anchoredPosition;
            pos.y = -836;
			subHeader3.gameObject.GetComponent<RectTransform> ().anchoredPosition = pos;
			var size = subHeader3.gameObject.GetComponent<RectTransform> ().sizeDelta;
            size.y = 1951;
			subHeader3.gameObject.GetComponent<RectTransform> ().sizeDelta = size;
			bank.SetActive (false);
			var bankParentSize = bank.transform.parent.gameObject.GetComponent<RectTransform> ().sizeDelta;
            bankParentSize.y = 1280;
			bank.transform.parent.gameObject.GetComponent<RectTransform> ().sizeDelta = bankParentSize;
		} else if (shippingPaymentController.caraPembayaranString == "rb-cc") {
			metodePembayaranText.text = "Kartu Kredit";
			subHeader3.text = "Pesanan Anda sedang kami proses, silakan cek email untuk informasi lebih lanjut. \n\nTerima kasih telah berbelanja di Sylelin :)";
			var pos = subHeader3.gameObject.GetComponent<RectTransform> ().anchoredPosition;
            pos.y = -836;
			subHeader3.gameObject.GetComponent<RectTransform> ().anchoredPosition = pos;
			var size = subHeader3.gameObject.GetComponent<RectTransform> ().sizeDelta;
            size.y = 1951;
			subHeader3.gameObject.GetComponent<RectTransform> ().sizeDelta = size;
			bank.SetActive (false);
			var bankParentSize = bank.transform.parent.gameObject.GetComponent<RectTransform> ().sizeDelta;
            bankParentSize.y = 1280;
			bank.transform.parent.gameObject.GetComponent<RectTransform> ().sizeDelta = bankParentSize;		
		}
		googleAnalytics.LogScreen("Confirmation");
    }

    public void Update()
    {
        if (Input.GetKeyDown("backspace") || Input.GetKeyDown("escape"))
            Back();

    }

	public void Back()
    {
		// Splits at each '&' that is followed by "Cart;", so "A&Cart;1&Cart;2" gives ["A",
		// "Cart;1", "Cart;2"]. Index 0 is skipped. Each later piece is a PlayerPrefs key, deleted
		// with its TimeStampOf twin. A missing list reads as empty and deletes nothing.
		string[] keranjang = System.Text.RegularExpressions.Regex.Split(PlayerPrefs.GetString("ListOfCart"), "&(?=Cart;)");
		print("Panjang cart: " + keranjang.Length);
		
		for (int i = 1; i < keranjang.Length; i++)
		{
			PlayerPrefs.DeleteKey(keranjang[i]);
			PlayerPrefs.DeleteKey("TimeStampOf"+keranjang[i]);
		}
		PlayerPrefs.DeleteKey("ListOfCart");
		// This throws if the root controller has fewer than two children. Destroy takes effect at
		// the end of the frame, so index 1 still means the original second child.
		Destroy(allController.gameObject.transform.GetChild(0).gameObject);
		Destroy(allController.gameObject.transform.GetChild(1).gameObject);

		allController.Clear();
		
		allController.PushScene("Home", null);
	}

	public void GoToKonfirmasiPembayaran()
    {
		Destroy (GameObject.Find("Konfirmasi"));
		// Copied onto the root controller before its children are destroyed, so the ID outlives
		// the teardown.
		allController.transactionId = PlayerPrefs.GetString("Transaction ID");

		allController.prevSceneNames.Clear();
		for (var i = allController.transform.childCount - 1; i >= 0; i--)
			Destroy (allController.transform.GetChild (i).gameObject);

		string[] keranjang = System.Text.RegularExpressions.Regex.Split(PlayerPrefs.GetString("ListOfCart"), "&(?=Cart;)");
		print("Banyaknya item: " + keranjang.Length);
		print("Panjang cart: " + keranjang.Length);
		
		for (int i = 1; i < keranjang.Length; i++)
		{
			PlayerPrefs.DeleteKey(keranjang[i]);
			PlayerPrefs.DeleteKey("TimeStampOf"+keranjang[i]);
		}
		PlayerPrefs.SetString("ListOfCart", string.Empty);
		PlayerPrefs.DeleteKey("ListOfCart");
		allController.ReinitSceneManager();
		// With the history cleared there is no screen left to lay an overlay on (the level's own
		// screen was hidden when the cart opened), so it opens as a scene, as after the other resets.
		allController.PushScene("Konfirmasi Pembayaran", null);
    }

	/// <summary>
	/// Must be started as a coroutine. The banner fades in over half a second, stays for two
	/// seconds, then fades out over half a second.
	/// </summary>
	public IEnumerator ShowToast(string message)
	{
		toast.transform.Find ("Toast_Text").gameObject.GetComponent<Text> ().text = message;
		print("Layout vertikal toast: " + toast.transform.Find ("Toast_Text").gameObject.GetComponent<Text> ().preferredHeight);
		// Height is 44 plus a third of the text's preferred height, so a preferred height of 90
		// gives 74; the width is kept.
		float height = 44f + (toast.transform.Find ("Toast_Text").gameObject.GetComponent<Text> ().preferredHeight / 3f);
		toast.GetComponent<RectTransform> ().sizeDelta =
			new Vector2 (toast.GetComponent<RectTransform> ().sizeDelta.x, height);

		HOTween.To(toast.GetComponent<Image>(), .5f, "color", new Color(121f/255f, 197f/255f, 168f/255f, 1f));
		yield return new WaitForSeconds (2f);
		HOTween.To(toast.GetComponent<Image>(), .5f, "color", new Color(121f/255f, 197f/255f, 168f/255f, 0f));
		// The text is cleared as the fade-out begins, so only the empty banner fades.
		toast.transform.Find ("Toast_Text").gameObject.GetComponent<Text> ().text = string.Empty;
	}
}
