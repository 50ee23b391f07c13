/*
 * Lets a button open or close its own dropdown while closing five other dropdowns in the same
 * form, so that at most this one stays open after a click.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Lama_Barang_Dropdown_For_Add_Product_Button : MonoBehaviour {
	
	public GameObject dropDown;

	public GameObject kondisiDropdown;

	public GameObject kategoriDropdown;

	public GameObject returnPolicyDropdown;

	public GameObject beratDropdown;

	public GameObject preOrderDropdown;

	public virtual  void  Start (){ 
	
	}

	public virtual  void  Update (){ 
	
	}

	public virtual  void  ShowDropDown ()
	{
		// Only this dropdown toggles. The other five are always deactivated, even if they were
		// already closed.
		if (!dropDown.active) dropDown.SetActive(true); else dropDown.SetActive(false);

		kondisiDropdown.SetActive(false);
		kategoriDropdown.SetActive(false);
		returnPolicyDropdown.SetActive(false);
		beratDropdown.SetActive(false);
		preOrderDropdown.SetActive(false);
	}

	public virtual  void  Main (){ 
	
	}

}
