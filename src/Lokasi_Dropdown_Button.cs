/*
 * Toggles one dropdown open or closed and always closes three others, so the location and category
 * lists never stay open at the same time.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Lokasi_Dropdown_Button : MonoBehaviour {
	
	public GameObject dropDown;

	public GameObject anotherDropDown;

	public GameObject subKategoriDropdown;

	public GameObject subSubKategoriDropdown;

	public virtual  void  Start (){ 
	
	}

	public virtual  void  Update (){ 
	
	}

	public virtual  void  ShowDropDown ()
	{
		if (!dropDown.active) dropDown.SetActive(true); else dropDown.SetActive(false);
		anotherDropDown.SetActive(false);
		subKategoriDropdown.SetActive(false);
		subSubKategoriDropdown.SetActive(false);
	}

	public virtual  void  Main (){ 
	
	}

}
