/*
 * Builds and drives a filter screen. On Start it fills the province list from the JSON in
 * provinceString, fills the sub-category list from the host controller's homeJSON for the category
 * passed in the overlay parameters, picks a display label for that category, and logs the screen
 * view. Later UI calls rebuild the region list for a chosen province and the sub-sub-category list
 * for a chosen sub-category, and keep the two price sliders and the two price input fields in
 * step. The isInputFieldOpened flag decides which side leads: while a field is being edited, typed
 * text drives the slider; otherwise slider moves rewrite the fields. Every list uses one layout:
 * an "all" row first, then one row per JSON entry, each 70 units below the previous, with the
 * container height set to fit.
 */
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;

[System.Serializable]
public class Filter_Controller : MonoBehaviour
{
	public GameObject sliderMin, sliderMax;
	/// <summary>
	/// Start sets sortByText, categoryText and categoryID; tempCategoryID is read only as the id of
	/// the "all" row in SetSubSubCategoryList, and nothing in this class assigns it.
	/// </summary>
	public string sortByText, categoryText, categoryID, tempCategoryID, locationID, provinceID, regionID, priceMinText, priceMaxText;
	public InputField priceMinInputField, priceMaxInputField;
	// Master string for binding provinceString and regionString in Filter_Controller.
	public string provinceString;
	/// <summary>
	/// Indexed by the argument to SetRegionList; each entry is parsed as a JSON array of regions,
	/// each with name and _id fields.
	/// </summary>
	public string[] regionString;
	// Templates for the subCategory, subSubCategory, province, region list text buttons.
	public GameObject subCategoryListText, subSubCategoryListText, provinceListText, regionListText;
	// Parents of each of the templates above.
	public GameObject subCategoryParent, subSubCategoryParent, provinceParent, regionParent;
	/// <summary>
	/// True between OnInputFieldClicked and OnInputFieldEndEdit; it gates both directions of slider
	/// and field syncing.
	/// </summary>
	public bool isInputFieldOpened;
	public GoogleAnalyticsV3 googleAnalytics;
		
	private All_Controller allController;
	/// <summary>
	/// Written by SetSubCategoryList and read by SetSubSubCategoryList, so it carries the chosen
	/// category's children between the two calls.
	/// </summary>
	private JSONNode subCategoryJSON;

	public void Start()
	{
		// Uses only serialized fields, so it can run before allController is looked up;
		// SetSubCategoryList reads allController.homeJSON and must come after it.
		SetProvinceList();
		allController = (All_Controller)GameObject.Find("All_Controller").GetComponent(typeof(All_Controller));
		SetSubCategoryList(allController.GetParams()["category"].Value);
		
		sortByText = "popular";
		// Maps the category id handed over by the previous screen to its display label (any
		// unmatched id falls back to "Semua Kategori") and filters by that category.
		string passedCategoryID = allController.GetParams()["category"].Value;	
		// These seven ids and labels match the ones in SetSubCategoryList, so adding or changing a
		// category means editing both chains.
		if (passedCategoryID.CompareTo("533edd565509ad71204e584a") == 0) 
			categoryText = "Pakaian";
		else if (passedCategoryID.CompareTo("5429147bc4181d5440000064") == 0)
			categoryText = "Sepatu";
		else if (passedCategoryID.CompareTo("533edd625509ad71204e584b") == 0)
			categoryText = "Tas & Aksesoris";
		else if (passedCategoryID.CompareTo("533edd755509ad71204e584c") == 0)
			categoryText = "Health & Beauty";
		else if (passedCategoryID.CompareTo("533edd825509ad71204e584d") == 0)
			categoryText = "Home & Road";
		else if (passedCategoryID.CompareTo("54458d7062ec298ee0000018") == 0)
			categoryText = "Baby & Kid";
		else if (passedCategoryID.CompareTo("538ab5de2b03d2d816000001") == 0)
			categoryText = "Kuliner";	
		else 
			categoryText = "Semua Kategori";
		// Kept even when the id matched none of the cases, so filtering still uses the passed id
		// under the fallback label.
		categoryID = passedCategoryID;

		// googleAnalytics is a serialized reference and has to be assigned in the scene for this
		// call to work.
		googleAnalytics.LogScreen("Filter");
	}
	
	public void Update()
	{
		// Escape is also the Android back key; Backspace only edits the price fields.
		if (Input.GetKeyDown("escape"))	{Back();}
	}
	
	// Go back when back button pushed
	public void Back()
	{
		allController.BackOverlay();
	}
    
	/// <summary>
	/// Whichever handle sits further right in world x supplies the max price, so the fields stay
	/// ordered even when the handles cross. Example: if sliderMin's slider is at 300 and
	/// sliderMax's at 100, with the max handle left of the min handle, the else branch shows 100 as
	/// min and 300 as max. Each Slider is found two parents above its handle.
	/// </summary>
	public void OnSliderValueChange()
	{
		// Skipped while typing, because the field handlers set slider values, and a rewrite here
		// would overwrite the text being edited.
		if (!isInputFieldOpened)
		{	
			if (sliderMax.transform.position.x >= sliderMin.transform.position.x)
			{	
				// Concatenating with string.Empty turns the float into text via its default
				// ToString.
				priceMaxText = string.Empty + ((Slider)sliderMax.transform.parent.parent.GetComponent(typeof(Slider))).value; 
				print("priceMaxText " + priceMaxText);
				priceMaxInputField.text = priceMaxText;
				
				priceMinText = string.Empty + ((Slider)sliderMin.transform.parent.parent.GetComponent(typeof(Slider))).value;
				print("priceMinText " + priceMinText);
				priceMinInputField.text = priceMinText;
				
			} else {
				
				priceMinText = string.Empty + ((Slider)sliderMax.transform.parent.parent.GetComponent(typeof(Slider))).value; 
				print("priceMinText " + priceMinText);
				priceMinInputField.text = priceMinText;
				
				priceMaxText = string.Empty+((Slider)sliderMin.transform.parent.parent.GetComponent(typeof(Slider))).value;
				print("priceMaxText " + priceMaxText);
				priceMaxInputField.text = priceMaxText;
			}
		}
	}
	
	public void OnInputFieldClicked()
	{
		isInputFieldOpened = true;
	}
	
	public void OnInputFieldEndEdit()
	{
		isInputFieldOpened = false;
	}
	
	/// <summary>
	/// float.Parse throws FormatException on empty or non-numeric text, such as a field that was
	/// just cleared. Setting the slider value fires OnSliderValueChange, but the isInputFieldOpened
	/// guard stops it from writing back into the field.
	/// </summary>
	public void onMinPriceValueChange()
    {
        if (isInputFieldOpened)
        {
            priceMinText = priceMinInputField.text;
            ((Slider)sliderMin.transform.parent.parent.GetComponent(typeof(Slider))).value = float.Parse(priceMinText);
        }
    }
    
	public void onMaxPriceValueChange()
    {
        if (isInputFieldOpened)
        {
            priceMaxText = priceMaxInputField.text;
            ((Slider)sliderMax.transform.parent.parent.GetComponent(typeof(Slider))).value = float.Parse(priceMaxText);
        }
    }

	//Sorting Filter Function
	/*=============================================================*/
	public void SetProvinceList()
	{
		// Expects a JSON array of provinces, each with name and _id.
		JSONNode json = JSON.Parse(provinceString);
		
		// Runs Count+1 times: row 0 is the "all provinces" row and row i shows json[i-1]; 34
		// provinces give 35 rows.
		for (int i=0;i<json.Count+1;i++)
		{
			//Instantiate
			GameObject instanceProvinceText = (GameObject)Instantiate(provinceListText, new Vector3(provinceListText.transform.position.x, provinceListText.transform.position.y, provinceListText.transform.position.z), Quaternion.identity);			
			instanceProvinceText.name = "Provinsi_"+(i+1)+"_Text_Button";
			// Assigning transform.parent keeps the world scale, so localScale is reset to 1 on the
			// next line.
			instanceProvinceText.transform.parent = provinceParent.transform;
			instanceProvinceText.transform.localScale = new Vector3(1,1,1);
			// The row is moved 899 units left of the template in x, then placed 70 units lower per
			// row in y.
			instanceProvinceText.GetComponent<RectTransform>().anchoredPosition = new Vector2(provinceListText.GetComponent<RectTransform>().anchoredPosition.x-899,instanceProvinceText.GetComponent<RectTransform>().anchoredPosition.y);
			instanceProvinceText.GetComponent<RectTransform>().anchoredPosition = new Vector2(instanceProvinceText.GetComponent<RectTransform>().anchoredPosition.x,provinceListText.GetComponent<RectTransform>().anchoredPosition.y-70*i);
			if (i==0)
			{
				((Text)instanceProvinceText.GetComponent(typeof(Text))).text = "Semua Provinsi";
				((Lokasi_Content_Button)(instanceProvinceText.GetComponent(typeof(Lokasi_Content_Button)))).id = string.Empty;
				
			}else{
				((Text)instanceProvinceText.GetComponent(typeof(Text))).text = json[i-1]["name"] ;
				((Lokasi_Content_Button)(instanceProvinceText.GetComponent(typeof(Lokasi_Content_Button)))).id = json[i-1]["_id"] ;
			}
			((Lokasi_Content_Button)(instanceProvinceText.GetComponent(typeof(Lokasi_Content_Button)))).number = i-1;
			
			// Runs on the last row, sizing the template's parent to 70*(Count+1)+25; 34 provinces
			// give 70*35+25 = 2475.
			if (i==json.Count)
			{
				int provinceSizeDelta = 70*(i+1)+25;
				((RectTransform)provinceListText.transform.parent.gameObject.GetComponent(typeof(RectTransform))).sizeDelta = new Vector2(((RectTransform)provinceListText.transform.parent.gameObject.GetComponent(typeof(RectTransform))).sizeDelta.x,provinceSizeDelta);
			}
		}
	}
	
	public void SetRegionList(int id)
	{
		// An id outside regionString's bounds throws IndexOutOfRangeException before the old rows
		// are cleared.
		JSONNode json = JSON.Parse(regionString[id]);
		
		// Destroy only takes effect at the end of the frame, so childCount and the child indices
		// stay stable while this loop runs. A child named "Region_0_Text_Button" is kept, and new
		// rows are numbered from Region_1.
		for (int j = 0; j < regionParent.transform.childCount; j++)
		{
			Transform child = regionParent.transform.GetChild(j);
			if (child.gameObject.name != "Region_0_Text_Button") Destroy(child.gameObject);
			
		}
		// Same layout as the province list, but region rows get no number value.
		for (int i=0;i<json.Count+1;i++)
		{
			//Instantiate
			GameObject instanceRegionText = (GameObject)Instantiate(regionListText, new Vector3(regionListText.transform.position.x, regionListText.transform.position.y, regionListText.transform.position.z), Quaternion.identity);			
			instanceRegionText.name = "Region_"+(i+1)+"_Text_Button";
			instanceRegionText.transform.parent = regionParent.transform;
			instanceRegionText.transform.localScale = new Vector3(1,1,1);
			instanceRegionText.GetComponent<RectTransform>().anchoredPosition = new Vector2(regionListText.GetComponent<RectTransform>().anchoredPosition.x-899,instanceRegionText.GetComponent<RectTransform>().anchoredPosition.y);
			instanceRegionText.GetComponent<RectTransform>().anchoredPosition = new Vector2(instanceRegionText.GetComponent<RectTransform>().anchoredPosition.x,regionListText.GetComponent<RectTransform>().anchoredPosition.y-70*i);
			if (i==0)
			{
				((Text)instanceRegionText.GetComponent(typeof(Text))).text = "Semua Kota/Kabupaten";
				((Lokasi_Content_Button)(instanceRegionText.GetComponent(typeof(Lokasi_Content_Button)))).id = string.Empty;
				
			}else{
				((Text)instanceRegionText.GetComponent(typeof(Text))).text = json[i-1]["name"] ;
				((Lokasi_Content_Button)(instanceRegionText.GetComponent(typeof(Lokasi_Content_Button)))).id = json[i-1]["_id"] ;
			}
			if (i==json.Count)
			{
				int regionSizeDelta = 70*(i+1)+25;
				((RectTransform)regionListText.transform.parent.gameObject.GetComponent(typeof(RectTransform))).sizeDelta = new Vector2(((RectTransform)regionListText.transform.parent.gameObject.GetComponent(typeof(RectTransform))).sizeDelta.x,regionSizeDelta);
			}
		}
		((Text)GameObject.Find("Region_Text").GetComponent(typeof(Text))).text = "Pilih Kota/Kabupaten";
	}

	/// <summary>
	/// Adds rows without removing earlier ones; in this class it is called only once, from Start.
	/// </summary>
	public void SetSubCategoryList(string id)
	{
		//Defining List
		string categoryName = null;
		// The first seven ids pick homeJSON categories by position 0 to 6, so that array order
		// must match; any other id lists the top-level categories.
		if (id.CompareTo("533edd565509ad71204e584a") == 0) 
		{
			subCategoryJSON = allController.homeJSON["categories"][0]["categories"];
			categoryName = "Pakaian";
		} else if (id.CompareTo("5429147bc4181d5440000064") == 0)
		{
			subCategoryJSON = allController.homeJSON["categories"][1]["categories"];
			categoryName = "Sepatu";
		} else if (id.CompareTo("533edd625509ad71204e584b") == 0)
		{
			subCategoryJSON = allController.homeJSON["categories"][2]["categories"];
			categoryName = "Tas & Aksesoris";
		} else if (id.CompareTo("533edd755509ad71204e584c") == 0)
		{
			subCategoryJSON = allController.homeJSON["categories"][3]["categories"];
			categoryName = "Health & Beauty";
		} else if (id.CompareTo("533edd825509ad71204e584d") == 0)
		{
			subCategoryJSON = allController.homeJSON["categories"][4]["categories"];
			categoryName = "Home & Road";
		} else if (id.CompareTo("54458d7062ec298ee0000018") == 0)
		{
			subCategoryJSON = allController.homeJSON["categories"][5]["categories"];
			categoryName = "Baby & Kid";
		} else if (id.CompareTo("538ab5de2b03d2d816000001") == 0)
		{
			subCategoryJSON = allController.homeJSON["categories"][6]["categories"];
			categoryName = "Kuliner";
		} else
		{
			// The all-categories id 533d863b2fda8bd83680cc95 (or any other id) lists the top-level
			// categories themselves rather than one category's children.
			subCategoryJSON = allController.homeJSON["categories"];
			categoryName = "Hasil Pencarian";
		}
		
		// Row 0 gets the passed id itself, so choosing "all" keeps the parent category. Rows
		// 1..Count show subCategoryJSON[i-1], and each row's number is i-1, which is the index
		// SetSubSubCategoryList expects.
		for (int i=0;i<subCategoryJSON.Count+1;i++)
		{
			//Instantiate
			GameObject instanceSubCategoryText = (GameObject)Instantiate(subCategoryListText, new Vector3(subCategoryListText.transform.position.x, subCategoryListText.transform.position.y, subCategoryListText.transform.position.z), Quaternion.identity);			
			instanceSubCategoryText.name = "SubCategory_"+(i+1)+"_Text_Button";
			instanceSubCategoryText.transform.parent = subCategoryParent.transform;
			instanceSubCategoryText.transform.localScale = new Vector3(1,1,1);
			instanceSubCategoryText.GetComponent<RectTransform>().anchoredPosition = new Vector2(subCategoryListText.GetComponent<RectTransform>().anchoredPosition.x-899,instanceSubCategoryText.GetComponent<RectTransform>().anchoredPosition.y);
			instanceSubCategoryText.GetComponent<RectTransform>().anchoredPosition = new Vector2(instanceSubCategoryText.GetComponent<RectTransform>().anchoredPosition.x,subCategoryListText.GetComponent<RectTransform>().anchoredPosition.y-70*i);
			if (i==0)
			{
				((Text)instanceSubCategoryText.GetComponent(typeof(Text))).text = "Semua Sub-Kategori "+categoryName;
				((Kategori_Content_Button)(instanceSubCategoryText.GetComponent(typeof(Kategori_Content_Button)))).id = id;
			}else{
				((Text)instanceSubCategoryText.GetComponent(typeof(Text))).text = subCategoryJSON[i-1]["name"] ;
				((Kategori_Content_Button)(instanceSubCategoryText.GetComponent(typeof(Kategori_Content_Button)))).id = subCategoryJSON[i-1]["_id"] ;
			}
			((Kategori_Content_Button)(instanceSubCategoryText.GetComponent(typeof(Kategori_Content_Button)))).number = i-1;
			
			// Sizes subCategoryParent, the new row's parent, to 70*(Count+1)+25; 5 sub-categories
			// give 445.
			if (i==subCategoryJSON.Count)
			{
				int subcategorySizeDelta = 70*(i+1)+25;
				((RectTransform)instanceSubCategoryText.transform.parent.gameObject.GetComponent(typeof(RectTransform))).sizeDelta = new Vector2(((RectTransform)instanceSubCategoryText.transform.parent.gameObject.GetComponent(typeof(RectTransform))).sizeDelta.x,subcategorySizeDelta);
			}
		}
		((Text)GameObject.Find("Kategori_Text").GetComponent(typeof(Text))).text = "Pilih Sub-Kategori "+categoryName;
	}
	
	public void SetSubSubCategoryList(int id)
	{
		// id indexes subCategoryJSON, so SetSubCategoryList must have run first; a
		// sub-category row's number gives this index.
		JSONNode subSubCategoryJSON = subCategoryJSON[id]["categories"];
        // Removes the rows from a previous call, keeping one child named
        // "SubKategori_0_Text_Button". Destroy is deferred, so the loop sees every child.
        for (int j = 0; j < subSubCategoryParent.transform.childCount; j++)
        {
            Transform child = subSubCategoryParent.transform.GetChild(j);
            if (child.gameObject.name != "SubKategori_0_Text_Button") Destroy(child.gameObject);
            print("Hancurkan!");
        }
		for (int i=0;i<subSubCategoryJSON.Count+1;i++)
		{
			//Instantiate
			GameObject instanceSubSubCategoryText = (GameObject)Instantiate(subSubCategoryListText, new Vector3(subSubCategoryListText.transform.position.x, subSubCategoryListText.transform.position.y, subSubCategoryListText.transform.position.z), Quaternion.identity);			
			instanceSubSubCategoryText.name = "SubSubCategory_"+(i+1)+"_Text_Button";
			instanceSubSubCategoryText.transform.parent = subSubCategoryParent.transform;
			instanceSubSubCategoryText.transform.localScale = new Vector3(1,1,1);
			instanceSubSubCategoryText.GetComponent<RectTransform>().anchoredPosition = new Vector2(subSubCategoryListText.GetComponent<RectTransform>().anchoredPosition.x-899,instanceSubSubCategoryText.GetComponent<RectTransform>().anchoredPosition.y);
			instanceSubSubCategoryText.GetComponent<RectTransform>().anchoredPosition = new Vector2(instanceSubSubCategoryText.GetComponent<RectTransform>().anchoredPosition.x,subSubCategoryListText.GetComponent<RectTransform>().anchoredPosition.y-70*i);
			// The "all" row takes its label from categoryText and its id from tempCategoryID, so
			// both must already hold the intended values before this runs.
			if (i==0)
			{
				((Text)instanceSubSubCategoryText.GetComponent(typeof(Text))).text = "Semua Sub-Kategori "+categoryText;
				((Kategori_Content_Button)(instanceSubSubCategoryText.GetComponent(typeof(Kategori_Content_Button)))).id = tempCategoryID;
			}else{
				((Text)instanceSubSubCategoryText.GetComponent(typeof(Text))).text = subSubCategoryJSON[i-1]["name"] ;
				((Kategori_Content_Button)(instanceSubSubCategoryText.GetComponent(typeof(Kategori_Content_Button)))).id = subSubCategoryJSON[i-1]["_id"] ;
			}
			((Kategori_Content_Button)(instanceSubSubCategoryText.GetComponent(typeof(Kategori_Content_Button)))).number = i-1;
			// Sizes subSubCategoryParent to 70*(Count+1)+25; a sub-category with no children still
			// gets the "all" row and a height of 95.
			if (i==subSubCategoryJSON.Count)
			{
				int subCategorySizeDelta = 70*(i+1)+25;
				((RectTransform)instanceSubSubCategoryText.transform.parent.gameObject.GetComponent(typeof(RectTransform))).sizeDelta = new Vector2(((RectTransform)instanceSubSubCategoryText.transform.parent.gameObject.GetComponent(typeof(RectTransform))).sizeDelta.x,subCategorySizeDelta);
			}
		}
		((Text)GameObject.Find("SubKategori_Text").GetComponent(typeof(Text))).text = "Pilih Sub-Kategori "+categoryText;
	}
	/*=============================================================*/

	public void Main()
	{
	}
}
