/*
 * Toggles the pre-order dropdown open or closed and closes the five other dropdowns of the form,
 * so after a click only the pre-order dropdown can be open among these six.
 */
using UnityEngine;

public class PreOrder_Dropdown_For_Add_Product_Button : MonoBehaviour {
		
	public GameObject dropDown;
	public GameObject kondisiDropdown;
	public GameObject kategoriDropdown;
	public GameObject returnPolicyDropdown;
	public GameObject beratDropdown;
	public GameObject lamaPenyediaanBarangDropdown;
	
	// Use this for initialization
	public void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
	
	public void ShowDropDown() {
		// Reads the current state, so a second click closes what the first opened.
		if (!dropDown.active) dropDown.SetActive(true);
		else dropDown.SetActive(false);
		kondisiDropdown.SetActive(false);
		kategoriDropdown.SetActive(false);
		returnPolicyDropdown.SetActive(false);
		beratDropdown.SetActive(false);
		lamaPenyediaanBarangDropdown.SetActive(false);
	}
	
}
