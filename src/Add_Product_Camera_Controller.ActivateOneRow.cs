/*
 * Switches one of ten numbered rows from its off look to its on look and unlocks that row's input
 * cells. ActivateOneRow picks the row's objects by id, flips the row's on and off objects, then
 * hands each cell to EnableRowField. EnableRowField finds the named child, tints its Image white
 * while keeping alpha, and enables its InputField. Size, colour and type cells are unlocked only
 * when the matching off-toggle object is inactive, while stock is unlocked for every handled row.
 * The toggles are read but never changed here.
 */
using UnityEngine;

public partial class Add_Product_Camera_Controller : MonoBehaviour
{
	/// <summary>
	/// id is zero-based: 0 selects the objects and names numbered 1, and 9 selects those numbered
	/// 10. Any other value, negatives included, matches no branch and changes nothing. Calling it
	/// twice for one row just reapplies the same settings.
	/// </summary>
	public virtual void ActivateOneRow(int id)
	{
		// The checks below compare each toggle's active flag with true, so a cell is unlocked only
		// while that toggle object is inactive. With the toggle active, the cell is left exactly
		// as it was.
		var offState = true;
		if(id == 0)
		{
			// Shows the row's on object and hides its off object; every branch pairs them the same
			// way with its own number.
			activateOn1.SetActive(true);
			activateOff1.SetActive(false);
			if(sizeOffMultipleToggle.active != offState)
			{
				EnableRowField(size1.transform, "Ukuran_1_Input_Field");
			}
			if(colorOffMultipleToggle.active != offState)
			{
				EnableRowField(color1.transform, "Warna_1_Input_Field");
			}
			if(typeOffMultipleToggle.active != offState)
			{
				EnableRowField(type1.transform, "Tipe_1_Input_Field");
			}
			// Stock has no toggle check, so the chosen row's stock cell is unlocked on every call.
			EnableRowField(stock1.transform, "Stok_1_Input_Field");
		}
		else if(id == 1)
		{
			// Same steps as row 1, using the objects and child names numbered 2; later branches
			// repeat this pattern up to 10.
			activateOn2.SetActive(true);
			activateOff2.SetActive(false);
			if(sizeOffMultipleToggle.active != offState)
			{
				EnableRowField(size2.transform, "Ukuran_2_Input_Field");
			}
			if(colorOffMultipleToggle.active != offState)
			{
				EnableRowField(color2.transform, "Warna_2_Input_Field");
			}
			if(typeOffMultipleToggle.active != offState)
			{
				EnableRowField(type2.transform, "Tipe_2_Input_Field");
			}
			EnableRowField(stock2.transform, "Stok_2_Input_Field");
		}
		else if(id == 2)
		{
			activateOn3.SetActive(true);
			activateOff3.SetActive(false);
			if(sizeOffMultipleToggle.active != offState)
			{
				EnableRowField(size3.transform, "Ukuran_3_Input_Field");
			}
			if(colorOffMultipleToggle.active != offState)
			{
				EnableRowField(color3.transform, "Warna_3_Input_Field");
			}
			if(typeOffMultipleToggle.active != offState)
			{
				EnableRowField(type3.transform, "Tipe_3_Input_Field");
			}
			EnableRowField(stock3.transform, "Stok_3_Input_Field");
		}
		else if(id == 3)
		{
			activateOn4.SetActive(true);
			activateOff4.SetActive(false);
			if(sizeOffMultipleToggle.active != offState)
			{
				EnableRowField(size4.transform, "Ukuran_4_Input_Field");
			}
			if(colorOffMultipleToggle.active != offState)
			{
				EnableRowField(color4.transform, "Warna_4_Input_Field");
			}
			if(typeOffMultipleToggle.active != offState)
			{
				EnableRowField(type4.transform, "Tipe_4_Input_Field");
			}
			EnableRowField(stock4.transform, "Stok_4_Input_Field");
		}
		else if(id == 4)
		{
			activateOn5.SetActive(true);
			activateOff5.SetActive(false);
			if(sizeOffMultipleToggle.active != offState)
			{
				EnableRowField(size5.transform, "Ukuran_5_Input_Field");
			}
			if(colorOffMultipleToggle.active != offState)
			{
				EnableRowField(color5.transform, "Warna_5_Input_Field");
			}
			if(typeOffMultipleToggle.active != offState)
			{
				EnableRowField(type5.transform, "Tipe_5_Input_Field");
			}
			EnableRowField(stock5.transform, "Stok_5_Input_Field");
		}
		else if(id == 5)
		{
			activateOn6.SetActive(true);
			activateOff6.SetActive(false);
			if(sizeOffMultipleToggle.active != offState)
			{
				EnableRowField(size6.transform, "Ukuran_6_Input_Field");
			}
			if(colorOffMultipleToggle.active != offState)
			{
				EnableRowField(color6.transform, "Warna_6_Input_Field");
			}
			if(typeOffMultipleToggle.active != offState)
			{
				EnableRowField(type6.transform, "Tipe_6_Input_Field");
			}
			EnableRowField(stock6.transform, "Stok_6_Input_Field");
		}
		else if(id == 6)
		{
			activateOn7.SetActive(true);
			activateOff7.SetActive(false);
			if(sizeOffMultipleToggle.active != offState)
			{
				EnableRowField(size7.transform, "Ukuran_7_Input_Field");
			}
			if(colorOffMultipleToggle.active != offState)
			{
				EnableRowField(color7.transform, "Warna_7_Input_Field");
			}
			if(typeOffMultipleToggle.active != offState)
			{
				EnableRowField(type7.transform, "Tipe_7_Input_Field");
			}
			EnableRowField(stock7.transform, "Stok_7_Input_Field");
		}
		else if(id == 7)
		{
			activateOn8.SetActive(true);
			activateOff8.SetActive(false);
			if(sizeOffMultipleToggle.active != offState)
			{
				EnableRowField(size8.transform, "Ukuran_8_Input_Field");
			}
			if(colorOffMultipleToggle.active != offState)
			{
				EnableRowField(color8.transform, "Warna_8_Input_Field");
			}
			if(typeOffMultipleToggle.active != offState)
			{
				EnableRowField(type8.transform, "Tipe_8_Input_Field");
			}
			EnableRowField(stock8.transform, "Stok_8_Input_Field");
		}
		else if(id == 8)
		{
			activateOn9.SetActive(true);
			activateOff9.SetActive(false);
			if(sizeOffMultipleToggle.active != offState)
			{
				EnableRowField(size9.transform, "Ukuran_9_Input_Field");
			}
			if(colorOffMultipleToggle.active != offState)
			{
				EnableRowField(color9.transform, "Warna_9_Input_Field");
			}
			if(typeOffMultipleToggle.active != offState)
			{
				EnableRowField(type9.transform, "Tipe_9_Input_Field");
			}
			EnableRowField(stock9.transform, "Stok_9_Input_Field");
		}
		else if(id == 9)
		{
			// Last handled row; any id above 9 reaches no branch at all.
			activateOn10.SetActive(true);
			activateOff10.SetActive(false);
			if(sizeOffMultipleToggle.active != offState)
			{
				EnableRowField(size10.transform, "Ukuran_10_Input_Field");
			}
			if(colorOffMultipleToggle.active != offState)
			{
				EnableRowField(color10.transform, "Warna_10_Input_Field");
			}
			if(typeOffMultipleToggle.active != offState)
			{
				EnableRowField(type10.transform, "Tipe_10_Input_Field");
			}
			EnableRowField(stock10.transform, "Stok_10_Input_Field");
		}
	}

	/// <summary>
	/// Unlocks one cell. The cell must have a direct child named exactly fieldName that carries
	/// both an Image and an InputField, because neither lookup result is checked before use.
	/// </summary>
	private void EnableRowField(Transform cell, string fieldName)
	{
		Transform field = cell.FindChild(fieldName);
		UnityEngine.UI.Image image = field.GetComponent<UnityEngine.UI.Image>();
		// Color is a struct, so each change is made on a copy and written back to image.color. The
		// three rounds set red, green and blue to 1 and leave alpha alone, so (0.4, 0.4, 0.4, 0.7)
		// becomes (1, 1, 1, 0.7).
		Color fieldColor = image.color;
		fieldColor.r = 1;
		image.color = fieldColor;
		fieldColor = image.color;
		fieldColor.g = 1;
		image.color = fieldColor;
		fieldColor = image.color;
		fieldColor.b = 1;
		image.color = fieldColor;
		// Enabling the component is what lets the cell take input again; the white tint only
		// changes how it looks.
		field.GetComponent<UnityEngine.UI.InputField>().enabled = true;
	}
}
