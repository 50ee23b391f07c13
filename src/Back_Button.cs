/*
 * Handles every back button by returning the app to an earlier screen. Some exits simply reload a
 * scene with Application.LoadLevel. Others destroy or hide the current screen and restore one that
 * was parked as an inactive child of All_Controller, by unparenting it to the scene root and
 * activating it. The shared state lives on All_Controller: prevSceneName, the prevSceneNames list,
 * the productDetailIDs stack of product IDs and productScreen. In each of these exits the leaving
 * screen is destroyed or parked before the earlier one is restored.
 */
using UnityEngine;

public class Back_Button : MonoBehaviour {
	
	private All_Controller allController;

	public void Start () {
		// If no object named All_Controller exists, Find returns null and this line throws.
		allController = GameObject.Find("All_Controller").GetComponent(typeof(All_Controller)) as All_Controller;
	}
	
	public void Update () {

	}

	/// <summary>
	/// Going back from Inbox Detail closes that overlay over Inbox, or reopens Product Detail for
	/// the most recently stored product ID.
	/// </summary>
	public void BackFromInboxDetail () {
		if (allController.prevSceneName == "Inbox") {
			allController.BackOverlay();
		}
		else {
			allController.prevSceneName = "Inbox Detail";
			GameObject inboxDetail = GameObject.Find(allController.prevSceneName);
			// Parking Inbox Detail under All_Controller keeps it in place so it can be hidden or
			// destroyed by name next.
			inboxDetail.transform.parent = allController.gameObject.transform;

			// With more than one stored ID the screen is only hidden, so it can still be reached
			// later; with one or none it is destroyed.
			if (allController.productDetailIDs.length > 1) {
				GameObject.Find("Inbox Detail").SetActive (false);
			}
			else {
				Destroy (GameObject.Find("Inbox Detail"));
			}

			// The popped ID becomes productID before Product Detail is loaded additively on top of
			// the current scene.
			allController.productID = allController.productDetailIDs.Pop() as string;
			print ("allController.productDetailIDs after Pop = " + allController.productDetailIDs);
			Application.LoadLevelAdditive ("Product Detail"); 
			allController.productDetailScreen = GameObject.Find("Product Detail"); 
		}
	}

	public void BackToHomeFromProduct () {
		Application.LoadLevel ("Home");
	}

	public void BackFromDetailTransaksi () {
		print ("my scene: " + Application.loadedLevelName);
		// Both Home and Detail Transaksi as the previous name lead to a full reload of Home; any
		// other value closes the overlay instead.
		if (allController.prevSceneName == "Home" || allController.prevSceneName == "Detail Transaksi") {
			Application.LoadLevel ("Home");
		}
		else {
			allController.BackOverlay();
		}
	}

	public void BackFromShopInfo () {
		Destroy (GameObject.Find("Shop Info"));
		// Transform.Find only looks under All_Controller, so prevSceneName must name a parked
		// child, or .gameObject throws on the null result.
		GameObject fromScreen = allController.gameObject.transform.Find(allController.prevSceneName).gameObject;
		fromScreen.SetActive (true);
		// A null parent returns the restored screen to the scene root.
		fromScreen.transform.parent = null;
	}

	public void BackToProductFromProductDetail () {
		print ("prevSceneName " + allController.prevSceneName);
		// Product Detail is removed first, and then the branch chosen by prevSceneName decides
		// what reappears.
		Destroy (GameObject.Find("Product Detail"));

		if (allController.prevSceneName == "Produk Saya") {
			Application.LoadLevel ("Produk Saya");
			allController.productScreen.SetActive (true);
		}
		else if (allController.prevSceneName == "Detail Transaksi") {
			Application.LoadLevel ("Detail Transaksi");
		}
		else if (allController.prevSceneName == "Home") {
			Application.LoadLevel ("Home");
		}
		else if (allController.prevSceneName == "Shop Page"){
			// For Shop Page, the parked Shop Page is restored while IDs remain; otherwise the
			// product screen is used if one exists, or else the parked Shop Page.
			if (allController.productDetailIDs.length > 0) {
				GameObject fromScreen = allController.gameObject.transform.Find(allController.prevSceneName).gameObject;
				fromScreen.SetActive (true);
				fromScreen.transform.parent = null;
			}
			else if (allController.productScreen) {
				allController.productScreen.SetActive (true);
				(GameObject.Find("Product_Controller").GetComponent(typeof(Product_Controller)) as Product_Controller).CheckForCartNotif();
			}
			else {
				GameObject shopPage = allController.transform.FindChild("Shop Page").gameObject;
				shopPage.transform.SetParent(null);
				shopPage.SetActive(true);
			}
		}
		else {
			allController.productScreen.SetActive (true);
			(GameObject.Find("Product_Controller").GetComponent(typeof(Product_Controller)) as Product_Controller).CheckForCartNotif();
		}
	}

	public void BackToHomeFromFilter () {
		Destroy (GameObject.Find("Filter"));
		// Whatever is child 0 of All_Controller is restored; with no children, GetChild throws.
		GameObject fromScreen = GameObject.Find("All_Controller").transform.GetChild(0).gameObject;
		fromScreen.SetActive (true);
		fromScreen.transform.parent = null;
	}

	public void BackToProductFromFilter () {
		Destroy (GameObject.Find("Filter"));
		allController.productScreen.SetActive (true);
	}

	public void BackFromAddProductCamera () {
		if (allController.isEdit) {
			Application.LoadLevel("Produk Saya");
		}
		else {
			Application.LoadLevel("Home");
		}
	}

	public void BackFromAddProductSocmed () {
		// The flow is chosen by which object is found first, in this order, and the Add Product -
		// Socmed screen is destroyed only in a matching branch.
		if (GameObject.Find ("Pull_Instagram_Controller")) {
			Destroy(GameObject.Find("Add Product - Socmed"));
			GameObject fromScreen = allController.gameObject.transform.Find(allController.prevSceneName).gameObject;
			fromScreen.SetActive (true);
			fromScreen.transform.parent = null;
		}
		else if (allController.gameObject.transform.Find ("Pull Facebook")) {
			Destroy(GameObject.Find("Add Product - Socmed"));
			
			print (allController.prevSceneNames);

			// The last name in prevSceneNames is restored and then removed, so ["Home", "Pull
			// Facebook"] restores Pull Facebook and leaves ["Home"].
			allController.gameObject.transform.Find(allController.prevSceneNames[allController.prevSceneNames.length-1] as string).gameObject.SetActive (true); 
			allController.gameObject.transform.Find(allController.prevSceneNames[allController.prevSceneNames.length-1] as string).gameObject.transform.parent = null;
			allController.prevSceneNames.RemoveAt(allController.prevSceneNames.length-1);
		}

		else if (GameObject.Find ("Pull_Twitter_Controller")) {
			Destroy(GameObject.Find("Add Product - Socmed"));
			GameObject fromScreen = allController.gameObject.transform.Find(allController.prevSceneName).gameObject;
			fromScreen.SetActive (true);
			fromScreen.transform.parent = null;
		}
	}

	public void BackFromPullInstagram () {
		Application.LoadLevel ("Home");
	}

	public void BackFromPullFacebookAlbum () {
		Application.LoadLevel ("Home");
	}

	public void BackFromPullFacebook () {
		Destroy(GameObject.Find("Pull Facebook"));

		print (allController.prevSceneNames);
		
		// As in the socmed back button, the newest entry of prevSceneNames is restored and
		// removed; this needs at least one entry.
		allController.gameObject.transform.Find(allController.prevSceneNames[allController.prevSceneNames.length-1] as string).gameObject.SetActive (true); 
		allController.gameObject.transform.Find(allController.prevSceneNames[allController.prevSceneNames.length-1] as string).gameObject.transform.parent = null;
		allController.prevSceneNames.RemoveAt(allController.prevSceneNames.length-1);
	}

	public void BackFromPullTwitter () {
		Application.LoadLevel ("Home");
	}

	public void BackFromRegister () {
		// From Login, prevSceneName becomes Home before Login reloads, and from Home it is
		// cleared; any other value leaves the button doing nothing.
		if (allController.prevSceneName == "Login") {
			allController.prevSceneName = "Home";
			Application.LoadLevel ("Login");
		}
		else if (allController.prevSceneName == "Home") {
			allController.prevSceneName = string.Empty;
			Application.LoadLevel ("Home");
		}
	}

	public void BackToHomeFromTarikUang () {
		Application.LoadLevel ("Home");
	}

	public void BackToHomeFromProdukSaya () {
		Application.LoadLevel ("Home");
	}

	public void BackToHomeFromKonfirmasiPembayaran () {
		Application.LoadLevel ("Home");
	}

	public void BackFromShopPage () {
		allController.prevSceneName = "Shop Page";
		GameObject shopPage = GameObject.Find ("Shop Page");

		// Shop Page is parked when Home is child 0 or more than one ID is stored, and destroyed
		// otherwise.
		if ((allController.transform.childCount > 0 && allController.transform.GetChild(0).gameObject.name == "Home") || allController.productDetailIDs.length > 1) {
			shopPage.transform.parent = allController.gameObject.transform;
			shopPage.SetActive(false);
		}
		else {
			Destroy(shopPage);
		}
		// With Home parked and no IDs, Home is restored and Shop Page destroyed even though it was
		// just parked; otherwise one ID is popped and Product Detail reloads for it.
		if (allController.transform.childCount > 0 && allController.transform.GetChild(0).gameObject.name == "Home" && allController.productDetailIDs.length == 0) {
			GameObject homeScreen = allController.transform.GetChild(0).gameObject;
			homeScreen.transform.SetParent(null);
			homeScreen.SetActive(true);
			Destroy(shopPage);
		}
		else {
			allController.productID = allController.productDetailIDs.Pop() as string;
			Application.LoadLevelAdditive ("Product Detail"); 
			allController.productDetailScreen = GameObject.Find("Product Detail"); 
		}
	}

	public void BackFromPertanyaan () {
		// These steps are the same rules as for Shop Page, applied to the Pertanyaan screen.
		allController.prevSceneName = "Pertanyaan";
		GameObject pertanyaan = GameObject.Find ("Pertanyaan");
		
		if ((allController.transform.childCount > 0 && allController.transform.GetChild(0).gameObject.name == "Home") || allController.productDetailIDs.length > 1) {
			pertanyaan.transform.parent = allController.gameObject.transform;
			pertanyaan.SetActive(false);
		}
		else {
			Destroy(pertanyaan);
		}
		if (allController.transform.childCount > 0 && allController.transform.GetChild(0).gameObject.name == "Home" && allController.productDetailIDs.length == 0) {
			GameObject homeScreen = allController.transform.GetChild(0).gameObject;
			homeScreen.transform.SetParent(null);
			homeScreen.SetActive(true);
			Destroy(pertanyaan);
		}
		else {
			allController.productID = allController.productDetailIDs.Pop() as string;
			Application.LoadLevelAdditive ("Product Detail"); 
			allController.productDetailScreen = GameObject.Find("Product Detail"); 
		}
	}

	public void BackToHomeFromShopPage () {
		Application.LoadLevel ("Home");
	}

	public void BackFromShippingPayment () {
		Destroy(GameObject.Find("Shipping & Payment"));
		
		print (allController.prevSceneNames);
		
		allController.gameObject.transform.Find(allController.prevSceneNames[allController.prevSceneNames.length-1] as string).gameObject.SetActive (true); 
		allController.gameObject.transform.Find(allController.prevSceneNames[allController.prevSceneNames.length-1] as string).gameObject.transform.parent = null;
		allController.prevSceneNames.RemoveAt(allController.prevSceneNames.length-1);
	}

	public void BackFromKonfirmasi () {
		Application.LoadLevel ("Home");
		// Besides reloading Home, this empties the scene-name list and destroys every parked child
		// of All_Controller, so no earlier screen can be restored.
		allController.prevSceneNames.Clear ();
		for (int i = allController.transform.childCount-1; i >= 0; i--)
		{
			Destroy(allController.transform.GetChild(i).gameObject);
		}
		
		// ListOfCart holds keys, each after an '&' (split only before "Cart;", as a product name
		// may hold an '&' too). Entry 0 is skipped, and each later key is deleted together with
		// its "TimeStampOf" key.
		string[] currentCarts = System.Text.RegularExpressions.Regex.Split(PlayerPrefs.GetString("ListOfCart"), "&(?=Cart;)");
		print ("Banyaknya item: " + currentCarts.Length);
		print ("Panjang cart: " + currentCarts.Length);
		for (int i = 1; i < currentCarts.Length; i++)
		{ 
			PlayerPrefs.DeleteKey(currentCarts[i]);
			PlayerPrefs.DeleteKey("TimeStampOf" + currentCarts[i]);
		}
		
		// The list key is removed last, after each cart key it named, so no cart entries remain
		// afterwards.
		PlayerPrefs.DeleteKey("ListOfCart");
	}

	public void backFromProductDetailToProdukSaya () {
				
	}
}
