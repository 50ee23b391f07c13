/*
 * Acts as one option in a weight dropdown: a click copies its own label text to the dropdown's
 * shown text and to Add_Product_Camera_Controller.beratText, then closes the list. Start must
 * resolve that controller first.
 */
using UnityEngine;

public class Berat_Content_For_Add_Product_Button : MonoBehaviour {
	
	public GameObject text;
	
	public GameObject dropDown;

	private Add_Product_Camera_Controller addProductCameraController;

	public void Start () {
		addProductCameraController = GameObject.Find("Add_Product_Camera_Controller").GetComponent(typeof(Add_Product_Camera_Controller)) as Add_Product_Camera_Controller;
	}

	public void Update () {

	}

	public void AssignToDropDownText () {
		(text.GetComponent(typeof(UnityEngine.UI.Text)) as UnityEngine.UI.Text).text = (GetComponent(typeof(UnityEngine.UI.Text)) as UnityEngine.UI.Text).text;
		dropDown.SetActive(false);
		addProductCameraController.beratText = (GetComponent(typeof(UnityEngine.UI.Text)) as UnityEngine.UI.Text).text;
	}
}
