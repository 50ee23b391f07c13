/*
 * Handles a location item in the filter's dropdowns. A click copies the item's label into the
 * dropdown's text, closes it and writes province, region and location ids into Filter_Controller.
 * Province items also show or hide the region dropdown and move the price range and apply button
 * down or up by 1.2 world units to make room.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Lokasi_Content_Button : MonoBehaviour {
	
	public GameObject text;

	public GameObject dropDown;

 	public string id;

	public int number;

	public GameObject region;

	public bool isProvinsiContentButton;

	private Filter_Controller filterController;

	public virtual  void  Start (){ 
		filterController = (Filter_Controller) GameObject.Find("Filter_Controller").GetComponent(typeof(Filter_Controller)); 
	}

	public virtual  void  Update (){ 
	
	}

	public virtual  void  AssignToDropDownText ()
	{
		text.GetComponent<Text>().text = gameObject.GetComponent<Text>().text;
		dropDown.SetActive(false);

		if (isProvinsiContentButton) {
			// A number above -1 marks a real province, whose index is passed to SetRegionList.
			// Lower values hide the region dropdown.
			if (number > -1) {
				// The layout only moves when the region dropdown's visibility actually changes, so
				// picking two provinces in a row shifts things once, not twice.
				if (!region.active) {
					var positionRangeHargaY = GameObject.Find("Range_Harga").transform.position.y - 1.2f;
					var positionRangeHargaV = GameObject.Find("Range_Harga").transform.position;
					positionRangeHargaV.y = positionRangeHargaY;
					GameObject.Find("Range_Harga").transform.position = positionRangeHargaV;
					var positionFilterApplyY = GameObject.Find("Filter_Apply_Button").transform.position.y  - 1.2f;
					var positionFilterApplyV = GameObject.Find("Filter_Apply_Button").transform.position;
					positionFilterApplyV.y = positionFilterApplyY;
					GameObject.Find("Filter_Apply_Button").transform.position = positionFilterApplyV;
				}
				region.SetActive(true);
				filterController.SetRegionList(number);
			} else {
				if (region.active) {
					var positionRangeHargaY = GameObject.Find("Range_Harga").transform.position.y + 1.2f;
					var positionRangeHargaV = GameObject.Find("Range_Harga").transform.position;
					positionRangeHargaV.y = positionRangeHargaY;
					GameObject.Find("Range_Harga").transform.position = positionRangeHargaV;
					var positionFilterApplyY = GameObject.Find("Filter_Apply_Button").transform.position.y + 1.2f;
					var positionFilterApplyV = GameObject.Find("Filter_Apply_Button").transform.position;
					positionFilterApplyV.y = positionFilterApplyY;
					GameObject.Find("Filter_Apply_Button").transform.position = positionFilterApplyV;
				}
				region.SetActive(false);
			}

			filterController.provinceID = id;
			filterController.locationID = id;
			// Choosing a province resets any earlier region, so locationID becomes the province
			// id.
			filterController.regionID = string.Empty;
		} else if (id != string.Empty) {
			filterController.regionID = id;
			filterController.locationID = id;
		} else {
			filterController.regionID = string.Empty;
			filterController.locationID = filterController.provinceID;
		}
	}

	public virtual  void  Main (){ 
	
	}

}
