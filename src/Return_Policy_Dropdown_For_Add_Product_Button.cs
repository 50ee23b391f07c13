/*
 * Opens or closes the return-policy option list and closes the five other add-product dropdowns,
 * so after a tap only this list can be open.
 */
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;
using System;
using Holoville.HOTween;
using Holoville.HOTween.Core;

[Serializable]
public class Return_Policy_Dropdown_For_Add_Product_Button : MonoBehaviour
{
	public GameObject dropDown;
	public GameObject kondisiDropdown;
	public GameObject kategoriDropdown;
	public GameObject preOrderDropdown;
	public GameObject beratDropdown;
	public GameObject lamaPenyediaanBarangDropdown;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void ShowDropDown()
	{
		// Toggles on the current active flag, so a second tap closes the list.
		if (!dropDown.active)
		{
			dropDown.SetActive(true);
		}
		else
		{
			dropDown.SetActive(false);
		}
		
		kondisiDropdown.SetActive(false);
		kategoriDropdown.SetActive(false);
		preOrderDropdown.SetActive(false);
		beratDropdown.SetActive(false);
		lamaPenyediaanBarangDropdown.SetActive(false);
	}
	
}
