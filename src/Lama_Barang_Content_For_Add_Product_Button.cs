/*
 * Lets a dropdown item in the add-product form copy its own label into the dropdown's display
 * text, close the dropdown and store the choice on Add_Product_Camera_Controller, which Start
 * looks up by object name.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Lama_Barang_Content_For_Add_Product_Button : MonoBehaviour {
	
	public GameObject text;

	public GameObject dropDown;

	private Add_Product_Camera_Controller addProductCameraController;

	public virtual  void  Start (){ 
		addProductCameraController = (Add_Product_Camera_Controller) GameObject.Find("Add_Product_Camera_Controller").GetComponent(typeof(Add_Product_Camera_Controller));
	}

	public virtual  void  Update (){ 
	
	}

	public virtual  void  AssignToDropDownText ()
	{
		text.GetComponent<Text>().text = gameObject.GetComponent<Text>().text;
		dropDown.SetActive(false);
		// The label is also stored as lamaBarangText on the cached controller, so this must not be
		// called before Start has run.
		addProductCameraController.lamaBarangText = gameObject.GetComponent<Text>().text;

	}

	public virtual  void  Main (){ 
	
	}

}
