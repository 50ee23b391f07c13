/*
 * Handles a click on a condition option: copies its own text to the shared label, hides the list,
 * and stores "Baru" on the camera controller when the label is exactly "New", otherwise "Bekas".
 */
using UnityEngine;
using UnityEngine.UI;
using System.Security.Cryptography;
using System;

[System.Serializable]
public class Kondisi_Content_For_Add_Product_Button : MonoBehaviour
{
	public GameObject text;
	public GameObject dropDown;
	Add_Product_Camera_Controller addProductCameraController;

	public void Start()
	{
		// AssignToDropDownText needs this lookup to have succeeded and Start to have run, or it
		// throws.
		addProductCameraController = (Add_Product_Camera_Controller)GameObject.Find("Add_Product_Camera_Controller").GetComponent (typeof(Add_Product_Camera_Controller));
	}

	public void Update()
	{

	}

	public void AssignToDropDownText()
	{
		text.GetComponent<Text> ().text = GetComponent<Text> ().text;
		dropDown.SetActive (false);
		string label = GetComponent<Text> ().text;
		if (string.Equals (label, "New")) {
			addProductCameraController.conditionText = "Baru";
		} else {
			addProductCameraController.conditionText = "Bekas";
		}
	}
}
