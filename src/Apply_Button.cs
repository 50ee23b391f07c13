/*
 * Fetches a filtered product list from the server using the values held by Filter_Controller,
 * stores the parsed JSON in All_Controller and then shows the Product scene. GoToProductFromFilter
 * picks one of two coroutines by the loaded level. From Home, the results go into slot 7 and the
 * scene stack is rebuilt with a fixed Product entry. From Product, the top scene entry is popped
 * and its object destroyed, and the results replace the slot named by the current params. Start
 * must have resolved both controllers before the button is pressed.
 */
using UnityEngine;
using System.Collections;
using SimpleJSON;

public class Apply_Button : MonoBehaviour {

	private All_Controller allController;

	private Filter_Controller filterController;

	public GameObject shadow;

	public GameObject loading;

	public void Start () {
		// Both controllers are looked up by object name; if either object is absent, Find returns
		// null and the GetComponent call throws here.
		allController = GameObject.Find("All_Controller").GetComponent(typeof(All_Controller)) as All_Controller;
		filterController = GameObject.Find("Filter_Controller").GetComponent(typeof(Filter_Controller)) as Filter_Controller;
	}

	public void Update () {

	}

	public void GoToProductFromFilter () {
		// Any other level name starts neither coroutine, so the button does nothing there.
		if (Application.loadedLevelName == "Home") {
			StartCoroutine(GetJSON2());
		}
		else if (Application.loadedLevelName == "Product") {
			StartCoroutine(GetJSON());
		}
	}

	public IEnumerator GetJSON2() {
		// GetJSON2 never turns these overlays off itself, even on error; GetJSON turns them off
		// only when the request fails.
		shadow.SetActive(true);
		loading.SetActive(true);
		print(SylelinPath.server + "/product/filter?" + "sort=" + filterController.sortByText
			+ "&limit=990" + "&price_min=" + filterController.priceMinText
			+ "&price_max=" + filterController.priceMaxText + "&category="
			+ filterController.categoryID + "&location=" + filterController.locationID);

		// The limit is fixed at 990, and the other four parameters are read from Filter_Controller
		// as they stand when the request is built.
		WWW product_get = new WWW(SylelinPath.server + "/product/filter?" + "sort=" + filterController.sortByText
			+ "&limit=990" + "&price_min=" + filterController.priceMinText
			+ "&price_max=" + filterController.priceMaxText + "&category="
			+ filterController.categoryID + "&location=" + filterController.locationID
		);

		// The coroutine resumes here only once the request has finished, with either text or an
		// error.
		yield return product_get;

		if (!string.IsNullOrEmpty(product_get.error)) {
			print ("error: " + product_get.error);
			StartCoroutine(BasicFunctions.ShowErrorToast(product_get.error));
		}
		else {
			print ("isi: " + product_get.text);
			// Slot 7 is where results go when filtering starts from Home, and it matches the index
			// pushed below.
			allController.categoryIndex = 7;
			allController.productJSON[allController.categoryIndex] = JSON.Parse (product_get.text);
		}
		// These steps run on error too, so the stack is still reset and Product is pushed, with
		// slot 7 keeping whatever it held before.
		allController.prevSceneName = "Home";
		allController.ReinitSceneManager();
		allController.PushScene("Product", "{category:533d863b2fda8bd83680cc95, index:7}");
	}

	public IEnumerator GetJSON() {
		shadow.SetActive(true);
		loading.SetActive(true);
		print(SylelinPath.server + "/product/filter?" + "sort=" + filterController.sortByText
			+ "&limit=990" + "&price_min=" + filterController.priceMinText
			+ "&price_max=" + filterController.priceMaxText + "&category="
			+ filterController.categoryID + "&location=" + filterController.locationID);

		WWW product_get = new WWW(SylelinPath.server + "/product/filter?" + "sort=" + filterController.sortByText
			+ "&limit=990" + "&price_min=" + filterController.priceMinText
			+ "&price_max=" + filterController.priceMaxText + "&category="
			+ filterController.categoryID + "&location=" + filterController.locationID
		);
		
		yield return product_get;
		
		if (!string.IsNullOrEmpty(product_get.error)) {
			print ("error: " + product_get.error);
			shadow.SetActive(false);
			loading.SetActive(false);
			StartCoroutine(BasicFunctions.ShowErrorToast(product_get.error));
		} else {
			print ("Filter result: " + product_get.text);

			// Only the popped entry's name is used: the object with that name is removed before
			// the product screen is shown again.
			string currentScene = allController.PopScene()["name"];
			Destroy (GameObject.Find(currentScene));

			allController.productScreen.SetActive(true);
			// Index and category are re-pushed unchanged, so with params {category:X, index:3} the
			// results land in productJSON[3] and Product is pushed again with index:3.
			int categoryIdx = allController.GetParams()["index"].AsInt;
			string categoryID = allController.GetParams()["category"];
			allController.productJSON[categoryIdx] = JSON.Parse(product_get.text);
			print ("allController.productJSON[" + categoryIdx + "] = " + allController.productJSON[categoryIdx]);
			allController.ReinitSceneManager ();
			allController.PushScene ("Product", "{category:" + categoryID + ", index:" + categoryIdx + "}");
		}
	}
}
