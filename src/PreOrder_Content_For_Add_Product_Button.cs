/*
 * Handles a click on one option of the pre-order dropdown: it copies the option's label into the
 * shown field, closes the dropdown and stores the label in
 * Add_Product_Camera_Controller.preOrderText. Depending on isTidak it then hides or shows
 * lamaBarang and moves the sections below it to close or open the gap it leaves.
 */
using UnityEngine;
using UnityEngine.UI;

public class PreOrder_Content_For_Add_Product_Button : MonoBehaviour {

	public GameObject text;
	public GameObject dropDown;
	public GameObject lamaBarang;
	
	public GameObject share;
	public GameObject returnPolicy;
	public GameObject deskripsi;
	public GameObject variasiDanStok;
	
	/// <summary>
	/// Set per option: true hides lamaBarang, false shows it.
	/// </summary>
	public bool isTidak;
	
	private Add_Product_Camera_Controller addProductCameraController;
	
	// Use this for initialization
	public void Start () {
		// Needs an object named Add_Product_Camera_Controller in the scene when Start runs;
		// otherwise the chained GetComponent call throws.
		addProductCameraController = (Add_Product_Camera_Controller)GameObject.Find("Add_Product_Camera_Controller").GetComponent(typeof(Add_Product_Camera_Controller));
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
	
	public void AssignToDropDownText() {
		text.GetComponent<Text>().text = this.GetComponent<Text>().text;
		dropDown.SetActive(false);
			
		addProductCameraController.preOrderText = this.GetComponent<Text>().text;
		
		if (isTidak) {
			// The shift happens only when lamaBarang actually changes state, so choosing the same
			// option twice does not move the layout again.
			if (lamaBarang.active) {
				Vector2 sharePosition = share.GetComponent<RectTransform>().anchoredPosition;
				// Each following section moves up by 117 and their shared parent (the one holding
				// share) shrinks by 200; the else branch applies the exact reverse, so the two
				// cases stay balanced.
				sharePosition.y += 117;
				share.GetComponent<RectTransform>().anchoredPosition = sharePosition;
				Vector2 returnPolicyPosition = returnPolicy.GetComponent<RectTransform>().anchoredPosition;
				returnPolicyPosition.y += 117;
				returnPolicy.GetComponent<RectTransform>().anchoredPosition = returnPolicyPosition;
				Vector2 variasiDanStokPosition = variasiDanStok.GetComponent<RectTransform>().anchoredPosition;
				variasiDanStokPosition.y += 117;
				variasiDanStok.GetComponent<RectTransform>().anchoredPosition = variasiDanStokPosition;
				Vector2 parentSize = share.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta;
				parentSize.y -= 200;
				share.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta = parentSize;
			}
			lamaBarang.SetActive(false);	
		}
		else {
			if (!lamaBarang.active) {
				Vector2 sharePosition = share.GetComponent<RectTransform>().anchoredPosition;
				sharePosition.y -= 117;
				share.GetComponent<RectTransform>().anchoredPosition = sharePosition;
				Vector2 returnPolicyPosition = returnPolicy.GetComponent<RectTransform>().anchoredPosition;
				returnPolicyPosition.y -= 117;
				returnPolicy.GetComponent<RectTransform>().anchoredPosition = returnPolicyPosition;
				Vector2 variasiDanStokPosition = variasiDanStok.GetComponent<RectTransform>().anchoredPosition;
				variasiDanStokPosition.y -= 117;
				variasiDanStok.GetComponent<RectTransform>().anchoredPosition = variasiDanStokPosition;
				Vector2 parentSize = share.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta;
				parentSize.y += 200;
				share.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta = parentSize;
			}
			lamaBarang.SetActive(true);
		}
	}
	
}
