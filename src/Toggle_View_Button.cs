/*
 * Switches the product list between grid and column layout. viewID on Product_Controller records
 * the current layout, with 1 for grid and 2 for column. Each switch slides the two content panels
 * 1000 units in opposite directions. It then loads thumbnails for the new layout's scroll position
 * and saves that position for the current category on All_Controller.
 */
using UnityEngine;

[System.Serializable]
public class Toggle_View_Button : MonoBehaviour {
	
	public GameObject gridContent;
	public GameObject columnContent;
	public GameObject gridView;
	public GameObject columnView;
	
	private All_Controller allController;
	private Product_Controller productController;
	
	public void Start () {
		allController = GameObject.Find("All_Controller").GetComponent<All_Controller>();
		productController = GameObject.Find("Product_Controller").GetComponent<Product_Controller>();
	}
	
	public void Update () {
	}
	
	public void ToggleView () {
		// A viewID other than 1 or 2 does nothing.
		if(productController.viewID == 1) {
			// Change to Column View
			productController.viewID = 2;
			
			// Animation
			gridContent.SetActive(false);
			columnContent.SetActive(true);
			
			// Column content moves left 1000 and grid content moves right 1000. The other branch
			// reverses this, so two toggles return both panels to their start.
			Vector2 columnPosition = columnContent.GetComponent<RectTransform>().anchoredPosition;
			columnPosition.x = columnPosition.x - 1000;
			columnContent.GetComponent<RectTransform>().anchoredPosition = columnPosition;
			Vector2 gridPosition = gridContent.GetComponent<RectTransform>().anchoredPosition;
			gridPosition.x = gridPosition.x + 1000;
			gridContent.GetComponent<RectTransform>().anchoredPosition = gridPosition;
			
			gridView.SetActive(false);
			columnView.SetActive(true);
			
			// The previous index is loaded too when there is one. For example, scrollIDPostColumn
			// 3 loads 2 and 3, while 1 loads only 1.
			if (productController.scrollIDPostColumn > 1) {
				StartCoroutine(productController.GetProductThumbnail(productController.scrollIDPostColumn - 1));
			}
			
			StartCoroutine(productController.GetProductThumbnail(productController.scrollIDPostColumn));
			
			// Column and grid keep separate scroll indices, and the one for the layout now showing
			// is stored.
			allController.productScrollID[allController.categoryIndex] = productController.scrollIDPostColumn;
		} else if(productController.viewID == 2) {
			// Change to Grid View
			productController.viewID = 1;
			
			// Animation
			gridContent.SetActive(true);
			columnContent.SetActive(false);
			
			Vector2 columnPosition = columnContent.GetComponent<RectTransform>().anchoredPosition;
			columnPosition.x = columnPosition.x + 1000;
			columnContent.GetComponent<RectTransform>().anchoredPosition = columnPosition;
			Vector2 gridPosition = gridContent.GetComponent<RectTransform>().anchoredPosition;
			gridPosition.x = gridPosition.x - 1000;
			gridContent.GetComponent<RectTransform>().anchoredPosition = gridPosition;
			
			gridView.SetActive(true);
			columnView.SetActive(false);
			
			// Same rule for the grid index: scrollIDPost 2 loads 1 and 2.
			if (productController.scrollIDPost > 1) {
				StartCoroutine(productController.GetProductThumbnail(productController.scrollIDPost - 1));
			}
			
			StartCoroutine(productController.GetProductThumbnail(productController.scrollIDPost));
			
			allController.productScrollID[allController.categoryIndex] = productController.scrollIDPost;
		}
	}
}
