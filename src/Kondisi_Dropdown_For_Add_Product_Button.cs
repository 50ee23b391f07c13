/*
 * Toggles one option list from a button and then closes five sibling lists, so after any click at
 * most the toggled list among the six is open.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Security.Cryptography;
using System;

[System.Serializable]
public class Kondisi_Dropdown_For_Add_Product_Button : MonoBehaviour
{
	public GameObject dropDown;
	public GameObject kategoriDropdown;
	public GameObject preOrderDropdown;
	public GameObject returnPolicyDropdown;
	public GameObject beratDropdown;
	public GameObject lamaPenyediaanBarangDropdown;

	public void Start()
	{

	}

	public void Update()
	{

	}

	public void ShowDropDown()
	{
		if (!dropDown.active)
		{
			dropDown.SetActive(true);
		}
		else
		{
			dropDown.SetActive(false);
		}
		// These run after either branch, so opening one list always closes the other five.
		kategoriDropdown.SetActive (false);
		preOrderDropdown.SetActive (false);
		returnPolicyDropdown.SetActive (false);
		beratDropdown.SetActive (false);
		lamaPenyediaanBarangDropdown.SetActive (false);
	}
}
