using UnityEngine;
using System.Collections;
using SimpleJSON;

/// <summary>
/// Controller of the Home scene (GameObject "Home_Controller"; Take_Photo with id 0 and the image
/// picker sit on the same object). Category_Button reads categoryIDs by button index 0..6; Product
/// and Filter read the category tree from allController.homeJSON; Product, Search and Apply_Button
/// write allController.productJSON / productScrollID, which nothing else allocates.
/// </summary>
[System.Serializable]
public class Home_Controller : MonoBehaviour
{
	// Category id per category button, in the order of homeJSON["categories"] (Filter_Controller
	// maps the same ids to indexes 0..6).
	public string[] categoryIDs;

	// The home category tree: {"categories":[{"_id","name","categories":[...]}, ...]}.
	public string homeJSONString;

	private All_Controller allController;
	private bool isAddMenuRequested;
	private string lastSceneEntry;

	public virtual void Start ()
	{
		allController = (All_Controller)GameObject.Find("All_Controller").GetComponent(typeof(All_Controller));

		allController.homeJSON = JSON.Parse(homeJSONString);

		// Slots 0-6 are the categories, 7 search/filter results, 8 a promo. They start empty on each
		// visit, so that a list filtered inside a category is fetched again when the category is opened.
		allController.productJSON = new JSONNode[9];
		if (allController.productScrollID == null || allController.productScrollID.Length < 9)
			allController.productScrollID = new int[9];

		// Produk Saya (GoToAddProduct) and the "sell" deep link come back here to add a product.
		if (allController.prevSceneName == "Produk Saya")
		{
			allController.prevSceneName = string.Empty;
			isAddMenuRequested = true;
		}
	}

	public virtual void Update ()
	{
		// Opened on the first frame so that Add_Button has run its own Start.
		if (isAddMenuRequested)
		{
			isAddMenuRequested = false;
			((Add_Button)GameObject.Find("Add_Button").GetComponent(typeof(Add_Button))).ShowToggledMenu();
		}

		// A toast handed over in the params of the Home entry (Konfirmasi_Pembayaran_Controller),
		// also when Home is shown again by BackOverlay rather than loaded.
		if (allController.SceneList != null && allController.SceneList.Count > 0)
		{
			string sceneEntry = allController.SceneList.Peek() as string;
			if (sceneEntry != lastSceneEntry)
			{
				lastSceneEntry = sceneEntry;
				string toast = allController.GetParams()["toast"].Value;
				if (toast != string.Empty)
				{
					allController.ReinitSceneManager(string.Empty, false);
					lastSceneEntry = allController.SceneList.Peek() as string;
					StartCoroutine(BasicFunctions.ShowToastScale1(toast));
				}
			}
		}
	}

	// A promo banner: Product loads the promotion by its name into slot 8.
	public virtual void OnBannerClicked (string promo)
	{
		allController.PushScene("Product", "{category:533d863b2fda8bd83680cc95, index:8, promo:\"" + promo + "\"}");
	}

	// Add menu: a new product from a photo. Take_Photo (id 0) loads "Add Product - Camera" with it.
	public virtual void OnCameraClicked ()
	{
		allController.prevTakeImageScene = "Add Product";
		gameObject.SendMessage("GetImageFromCamera");
	}

	public virtual void OnGalleryClicked ()
	{
		allController.prevTakeImageScene = "Add Product";
		gameObject.SendMessage("GetImageFromGallery");
	}

	// Add menu: products pulled from a social network.
	public virtual void OnPullInstagramClicked ()
	{
		allController.PushScene("Pull Instagram", null);
	}

	public virtual void OnPullTwitterClicked ()
	{
		allController.PushScene("Pull Twitter", null);
	}

	public virtual void OnPullFacebookClicked ()
	{
		allController.PushScene("Pull Facebook Album", null);
	}
}
