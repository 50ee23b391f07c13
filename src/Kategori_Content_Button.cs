using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Kategori_Content_Button : MonoBehaviour {
	
	public GameObject text;

	public GameObject dropDown;

 	public string id;

	public int number;

	private Filter_Controller filterController;

	public virtual  void  Start (){ 
		filterController = (Filter_Controller) GameObject.Find("Filter_Controller").GetComponent(typeof(Filter_Controller)); 
	}

	public virtual  void  Update (){ 
	
	}

	/// <summary>
	/// Row tap: shows the row's label in the dropdown, closes it and makes the row's id the category
	/// that Apply_Button sends. A row of the sub-category list (under subCategoryParent) with
	/// number > -1 also fills the sub-sub-category list from its index; its id is kept in
	/// tempCategoryID for that list's "Semua" row.
	/// </summary>
	public virtual  void  AssignToDropDownText ()
	{
		text.GetComponent<Text>().text = gameObject.GetComponent<Text>().text;
		dropDown.SetActive(false);

		if (transform.parent == filterController.subCategoryParent.transform && number > -1) {
			filterController.tempCategoryID = id;
			filterController.SetSubSubCategoryList(number);
		}
		filterController.categoryID = id;
	}

	public virtual  void  Main (){ 
	
	}

}
