/*
 * Opens the weight dropdown if it is closed and closes it otherwise. In either case it closes the
 * form's other five dropdowns, so among these six only the weight list can be left open.
 */
using UnityEngine;

public class Berat_Dropdown_For_Add_Product_Button : MonoBehaviour {
	
	public GameObject dropDown;

	public GameObject kategoriDropdown;

	public GameObject kondisiDropdown;

	public GameObject preOrderDropdown;

	public GameObject returnPolicyDropdown;

	public GameObject lamaPenyediaanBarangDropdown;

	public void Start () {

	}

	public void Update () {

	}

	public void ShowDropDown () {
		if (!dropDown.active) {
			dropDown.SetActive(true);
		}
		else {
			dropDown.SetActive(false);
		}

		kategoriDropdown.SetActive (false);

		kondisiDropdown.SetActive (false);

		preOrderDropdown.SetActive (false);

		returnPolicyDropdown.SetActive (false);

		lamaPenyediaanBarangDropdown.SetActive (false);
	}
}
