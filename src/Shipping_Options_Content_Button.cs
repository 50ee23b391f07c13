/*
 * Shows which of two shipping options is selected by switching a chosen/unchosen button pair for
 * each option, driven by the shippingOptionsText string.
 */
using UnityEngine;

[System.Serializable]
public class Shipping_Options_Content_Button : MonoBehaviour 
{
	public GameObject JNEChosenButton;
	public GameObject JNEUnchosenButton;
	public GameObject TIKIChosenButton;
	public GameObject TIKIUnchosenButton;

	public string shippingOptionsText;

	private Add_Product_Camera_Controller addProductCameraController;

	void Start()
	{
		addProductCameraController = (Add_Product_Camera_Controller)GameObject.Find ("Add_Product_Camera_Controller").GetComponent(typeof(Add_Product_Camera_Controller));
	}

	void Update () 
	{

	}

	public void AssignShippingOptions()
	{
		// "JNE" and "TIKI" each leave one button of every pair active; any other value, including
		// empty or null, changes no button.
		if (shippingOptionsText == "JNE") {
			JNEChosenButton.SetActive (true);
			JNEUnchosenButton.SetActive (false);
			TIKIChosenButton.SetActive (false);
			TIKIUnchosenButton.SetActive (true);
		} else if (shippingOptionsText == "TIKI") {
			JNEChosenButton.SetActive (false);
			JNEUnchosenButton.SetActive (true);
			TIKIChosenButton.SetActive (true);
			TIKIUnchosenButton.SetActive (false);
		}
	}
}
