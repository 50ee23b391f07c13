/*
 * Switches the product form from its single-variety panel to the multiple-variety panel and lays
 * it out for the number of variants held in amountMultipleVariety. Control runs in a fixed order.
 * The method shows the multiple panel, pushes Return_Policy, Share and the add-variant button down
 * and grows Share's parent. It then uses the id argument to choose which of the size, colour or
 * type kinds is on, unlocks that kind's input fields, shows one row of objects per variant, and
 * finally calls UpdateContentHeight. amountMultipleVariety is the shared state every step reads,
 * UpdateContentHeight included, so it must be set before the call. Scene objects are reached
 * either by name through GameObject.Find, which sees only active objects, or through serialized
 * fields, which can reach rows while they are still hidden.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Holoville.HOTween;	
public partial class Add_Product_Camera_Controller : MonoBehaviour {

	
	/// <summary>
	/// id selects the variant kind, and amountMultipleVariety sets every shift, every loop bound
	/// and the final height. Positions are changed relative to where they stand and rows are only
	/// ever switched on, so the outcome depends on the layout the scene is in when this is called.
	/// </summary>
	public void FromSingleToMultipleVariety (int id)
	{
		// Both panels switch before any lookup by name, because GameObject.Find only returns
		// active objects. Fields under multipleVariety are therefore found only once it is active;
		// an inactive or missing object gives null and the next GetComponent call throws.
		singleVariety.SetActive (false);
		// Activating this panel makes its active children visible to GameObject.Find, so any named
		// object below that sits under it can be found only from this point on.
		multipleVariety.SetActive (true);
	// Return_Policy moves down by 140 plus 86 for every variant after the first. For example, 3
	// variants give 140 + 86 * 2 = 312 units down, and 1 variant gives 140. The shift is relative
	// to the current position, so calling this method twice moves the section down twice.
	float returnPolicyY = GameObject.Find("Return_Policy").GetComponent<RectTransform> ().anchoredPosition.y - (140 + (86 * (amountMultipleVariety - 1)));
	// The position is read again instead of reusing the value above. anchoredPosition returns a
	// Vector2 copy, so x is carried over untouched and only y is replaced.
	Vector2 returnPolicyPosition = GameObject.Find("Return_Policy").GetComponent<RectTransform> ().anchoredPosition;
	// For example, with 2 variants and a starting y of -500, the new y is -500 - (140 + 86) =
	// -726.
	returnPolicyPosition.y = returnPolicyY;
	// Writing the copy back is what actually moves the section. There is no try here, so a missing
	// Return_Policy throws a NullReferenceException that ends the whole method before any toggle,
	// field or row changes.
	GameObject.Find("Return_Policy").GetComponent<RectTransform> ().anchoredPosition = returnPolicyPosition;

			// Share may be absent from the scene. Find then returns null and the exception is
			// swallowed, so Share keeps its place while Return_Policy above has still moved.
			try{
			// Share moves by the same 140 + 86 * (n - 1) as Return_Policy, so the gap between the
			// two sections stays unchanged.
			float shareY = GameObject.Find("Share").GetComponent<RectTransform> ().anchoredPosition.y - (140 + (86 * (amountMultipleVariety - 1)));
			// The assignment is the last statement in the block, so if any earlier Find fails,
			// nothing is written to Share at all.
			Vector2 sharePosition = GameObject.Find("Share").GetComponent<RectTransform> ().anchoredPosition;
			// With 1 variant the shift is exactly 140, the same amount as Return_Policy received.
			sharePosition.y = shareY;
			// Here the moved copy is written back, which completes Share's shift.
			GameObject.Find("Share").GetComponent<RectTransform> ().anchoredPosition = sharePosition;
			}catch(Exception){

			}



			// The add-variant button moves only by 86 per extra variant, without the 140. With 1
			// variant it stays put, and with 4 variants it drops 258.
			float buttonY = GameObject.Find("Tambah_Variasi_Button").GetComponent<RectTransform> ().anchoredPosition.y - (86 * (amountMultipleVariety - 1));
			// This block is not wrapped in a try. If the button is missing, the exception stops
			// the method here, after Return_Policy and Share have already moved, and leaves the
			// toggles, fields, rows and height unchanged.
			Vector2 buttonPosition = GameObject.Find("Tambah_Variasi_Button").GetComponent<RectTransform> ().anchoredPosition;
			// For example, with 2 variants a button at y = -300 ends at -386.
			buttonPosition.y = buttonY;
			// Only y changes, and the button keeps its horizontal position.
			GameObject.Find("Tambah_Variasi_Button").GetComponent<RectTransform> ().anchoredPosition = buttonPosition;

			// The content area is the parent of Share, and it grows by 86 per extra variant to fit
			// the extra rows. With 3 variants that is 172 taller. This growth does not include the
			// 140 that the sections below were pushed down by.
			float contentHeight;
			// If Share is missing, this whole block is skipped and the parent keeps its old
			// height.
			try{
				// The container is reached through Share's transform rather than by its own name,
				// so the height change follows whichever object Share is parented to.
				contentHeight = GameObject.Find("Share").transform.parent.gameObject.GetComponent<RectTransform> ().sizeDelta.y + (86 * (amountMultipleVariety - 1));
				// sizeDelta is also returned as a copy, so width is kept and only the height field
				// is edited.
				Vector2 contentSize = GameObject.Find("Share").transform.parent.gameObject.GetComponent<RectTransform> ().sizeDelta;
				contentSize.y = contentHeight;
				// This adjustment is relative to the current height. UpdateContentHeight, called
				// at the end, sets scrollContent's height to an absolute value, so if
				// scrollContent is this same object the value written here is replaced.
				GameObject.Find("Share").transform.parent.gameObject.GetComponent<RectTransform> ().sizeDelta = contentSize;
			}catch(Exception){
				
			}

			// id picks the variant kind. 0 is size, 1 is colour and 2 is type. Each kind has an on
			// and an off toggle object, and exactly one of each pair is made active. Any other id
			// changes no toggles and unlocks no input fields, but the layout shift above and the
			// rows below still happen.
			if (id == 0) {
				// Both halves of each pair are set explicitly rather than flipped. A later call
				// with a different id therefore leaves all three kinds in a consistent on or off
				// state.
				sizeOnMultipleToggle.SetActive (true);
				// The off object for size is hidden so that only the on object shows.
				sizeOffMultipleToggle.SetActive (false);

			// Colour is forced to its off state, even if an earlier call had turned it on.
			colorOnMultipleToggle.SetActive (false);
			colorOffMultipleToggle.SetActive (true);

				// Type is forced to its off state in the same way.
				typeOnMultipleToggle.SetActive (false);
				typeOffMultipleToggle.SetActive (true);

				// Only indices 0 to 9 have fields, so at most ten rows are unlocked. Any count
				// above ten is silently capped here. A count of zero or less unlocks nothing.
				for (int o = 0; o < amountMultipleVariety; o++) {
					// The loop index maps to the field number plus one: o = 0 is Ukuran_1, and o =
					// 9 is Ukuran_10.
					if (o == 0) {
						// Red, green and blue are each set to 1 while alpha is kept, so the field
						// turns white at its existing transparency. Each channel re-reads the
						// colour before writing, so the earlier channels are preserved.
						int current_red = 1;
						// Find runs again for every read and write. Each call searches the active
						// objects anew, so the field must stay active and keep this exact name
						// throughout.
						Color current_color = GameObject.Find ("Ukuran_1_Input_Field").GetComponent<Image> ().color;
						// The int 1 becomes the float 1.0, which is full intensity in Unity's 0 to
						// 1 colour range.
						current_color.r = current_red;
						GameObject.Find ("Ukuran_1_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Ukuran_1_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Ukuran_1_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Ukuran_1_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						// For example, a grey field at (0.5, 0.5, 0.5, 0.6) ends as (1, 1, 1,
						// 0.6).
						GameObject.Find ("Ukuran_1_Input_Field").GetComponent<Image> ().color = current_color;
			
			

						// The input field component is enabled so the size can be typed into.
						// Setting the tint alone does not make the field accept input.
						GameObject.Find ("Ukuran_1_Input_Field").GetComponent<InputField> ().enabled = true;

						// The Keterangan text must hold a plain integer, or int.Parse throws
						// FormatException and stops the method. The rows and the content height
						// below would then stay un-updated.
						if (int.Parse (GameObject.Find ("Keterangan").GetComponent<Text> ().text) <= 2) {
							// When the parsed value is 2 or less, save is allowed and publish is
							// blocked. This check runs only for the size kind and only on its
							// first row. Colour and type leave both buttons as they were.
							saveProduct.interactable = true;
							// There is no else branch. When the parsed value is above 2, both
							// buttons keep whatever interactable state they already had.
							publishProduct.interactable = false;
				}


					} else if (o == 1) {

						// Row 2 is reached only when amountMultipleVariety is at least 2. The
						// Keterangan check is not repeated for this row or any later one.
						int current_red = 1;
						Color current_color = GameObject.Find ("Ukuran_2_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Ukuran_2_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Ukuran_2_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Ukuran_2_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Ukuran_2_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						// After the three channel writes, only alpha remains from the original
						// colour.
						GameObject.Find ("Ukuran_2_Input_Field").GetComponent<Image> ().color = current_color;

						// The same white tint and enabling is repeated for each size row. Fields
						// are looked up by a numbered name, so renaming any of them in the scene
						// breaks this lookup.
						GameObject.Find ("Ukuran_2_Input_Field").GetComponent<InputField> ().enabled = true;


					} else if (o == 2) {
						// o == 2 is the third size field, reached only with three or more
						// variants.
						int current_red = 1;
						Color current_color = GameObject.Find ("Ukuran_3_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Ukuran_3_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Ukuran_3_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Ukuran_3_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Ukuran_3_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Ukuran_3_Input_Field").GetComponent<Image> ().color = current_color;

						// Enabling the component changes only whether it can be edited; its
						// existing text is left as it was.
						GameObject.Find ("Ukuran_3_Input_Field").GetComponent<InputField> ().enabled = true;
					} else if (o == 3) {
						// o == 3 is Ukuran_4.
						int current_red = 1;
						Color current_color = GameObject.Find ("Ukuran_4_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Ukuran_4_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Ukuran_4_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Ukuran_4_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Ukuran_4_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Ukuran_4_Input_Field").GetComponent<Image> ().color = current_color;

						// With exactly 4 variants, this is the last size field unlocked.
						GameObject.Find ("Ukuran_4_Input_Field").GetComponent<InputField> ().enabled = true;
					} else if (o == 4) {

						// o == 4 is Ukuran_5, the midpoint of the ten fixed rows.
						int current_red = 1;
						Color current_color = GameObject.Find ("Ukuran_5_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Ukuran_5_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Ukuran_5_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Ukuran_5_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Ukuran_5_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Ukuran_5_Input_Field").GetComponent<Image> ().color = current_color;

						// Its input is enabled only after its tint has been set, in the same order
						// as the other rows.
						GameObject.Find ("Ukuran_5_Input_Field").GetComponent<InputField> ().enabled = true;
					
					} else if (o == 5) {
						// o == 5 is Ukuran_6.
						int current_red = 1;
						Color current_color = GameObject.Find ("Ukuran_6_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Ukuran_6_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Ukuran_6_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Ukuran_6_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Ukuran_6_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Ukuran_6_Input_Field").GetComponent<Image> ().color = current_color;

						// Fields above the variant count are never touched, so they keep their
						// earlier tint and enabled state.
						GameObject.Find ("Ukuran_6_Input_Field").GetComponent<InputField> ().enabled = true;
					
					} else if (o == 6) {
						// o == 6 is Ukuran_7.
						int current_red = 1;
						Color current_color = GameObject.Find ("Ukuran_7_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Ukuran_7_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Ukuran_7_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Ukuran_7_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Ukuran_7_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Ukuran_7_Input_Field").GetComponent<Image> ().color = current_color;

						// Unlocks the seventh size field.
						GameObject.Find ("Ukuran_7_Input_Field").GetComponent<InputField> ().enabled = true;
					} else if (o == 7) {

						// o == 7 is Ukuran_8.
						int current_red = 1;
						Color current_color = GameObject.Find ("Ukuran_8_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Ukuran_8_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Ukuran_8_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Ukuran_8_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Ukuran_8_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Ukuran_8_Input_Field").GetComponent<Image> ().color = current_color;

						// Unlocks the eighth size field.
						GameObject.Find ("Ukuran_8_Input_Field").GetComponent<InputField> ().enabled = true;
					
					} else if (o == 8) {
						// o == 8 is Ukuran_9.
						int current_red = 1;
						Color current_color = GameObject.Find ("Ukuran_9_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Ukuran_9_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Ukuran_9_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Ukuran_9_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Ukuran_9_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Ukuran_9_Input_Field").GetComponent<Image> ().color = current_color;

						// Unlocks the ninth size field.
						GameObject.Find ("Ukuran_9_Input_Field").GetComponent<InputField> ().enabled = true;
					
					} else if (o == 9) {

						// o == 9 is Ukuran_10, the highest index with a branch. Loop passes for o
						// of 10 or more match no branch and do nothing.
						int current_red = 1;
						Color current_color = GameObject.Find ("Ukuran_10_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Ukuran_10_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Ukuran_10_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Ukuran_10_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Ukuran_10_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Ukuran_10_Input_Field").GetComponent<Image> ().color = current_color;

						// With 10 or more variants, this is the last size field enabled.
						GameObject.Find ("Ukuran_10_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				}
			
			
			} else if (id == 1) {

				// For colour, only the colour toggle is switched on. Size and type show their off
				// state.
				sizeOnMultipleToggle.SetActive (false);
				// Size is reset to off here, so choosing colour after an earlier size choice never
				// leaves both kinds on.
				sizeOffMultipleToggle.SetActive (true);

				// The colour pair is the only one set to on in this branch.
				colorOnMultipleToggle.SetActive (true);
				colorOffMultipleToggle.SetActive (false);
			
				// Type is kept off while colour is chosen.
				typeOnMultipleToggle.SetActive (false);
				typeOffMultipleToggle.SetActive (true);
				
				

				// This is the same capped loop as for size, but over the colour fields. The save
				// and publish buttons are not touched for this kind.
				for (int o = 0; o < amountMultipleVariety; o++) {
					// The same mapping applies: o = 0 is Warna_1, and o = 9 is Warna_10.
					if (o == 0) {
						// The colour field becomes white at its current alpha before its input is
						// enabled.
						int current_red = 1;
						// Unlike size, the first colour row has no Keterangan parse, so a
						// non-numeric Keterangan text cannot stop this branch.
						Color current_color = GameObject.Find ("Warna_1_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Warna_1_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Warna_1_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Warna_1_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Warna_1_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Warna_1_Input_Field").GetComponent<Image> ().color = current_color;
						// Here input is enabled directly after the blue channel write, so each
						// colour field is tinted first and made editable second, the same order
						// used for size.
						GameObject.Find ("Warna_1_Input_Field").GetComponent<InputField> ().enabled = true;


					} else if (o == 1) {

						int current_red = 1;
						Color current_color = GameObject.Find ("Warna_2_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Warna_2_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Warna_2_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Warna_2_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Warna_2_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Warna_2_Input_Field").GetComponent<Image> ().color = current_color;
						// Unlocks the second colour field, reached only with at least 2 variants.
						GameObject.Find ("Warna_2_Input_Field").GetComponent<InputField> ().enabled = true;


					} else if (o == 2) {
						int current_red = 1;
						Color current_color = GameObject.Find ("Warna_3_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Warna_3_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Warna_3_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Warna_3_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Warna_3_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Warna_3_Input_Field").GetComponent<Image> ().color = current_color;
						// Unlocks the third colour field.
						GameObject.Find ("Warna_3_Input_Field").GetComponent<InputField> ().enabled = true;
					} else if (o == 3) {
						int current_red = 1;
						Color current_color = GameObject.Find ("Warna_4_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Warna_4_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Warna_4_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Warna_4_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Warna_4_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Warna_4_Input_Field").GetComponent<Image> ().color = current_color;
						// Unlocks the fourth colour field.
						GameObject.Find ("Warna_4_Input_Field").GetComponent<InputField> ().enabled = true;
					} else if (o == 4) {

						int current_red = 1;
						Color current_color = GameObject.Find ("Warna_5_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Warna_5_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Warna_5_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Warna_5_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Warna_5_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Warna_5_Input_Field").GetComponent<Image> ().color = current_color;
						// Unlocks the fifth colour field.
						GameObject.Find ("Warna_5_Input_Field").GetComponent<InputField> ().enabled = true;
					
					} else if (o == 5) {
						int current_red = 1;
						Color current_color = GameObject.Find ("Warna_6_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Warna_6_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Warna_6_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Warna_6_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Warna_6_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Warna_6_Input_Field").GetComponent<Image> ().color = current_color;
						// Unlocks the sixth colour field.
						GameObject.Find ("Warna_6_Input_Field").GetComponent<InputField> ().enabled = true;
					
					} else if (o == 6) {
						int current_red = 1;
						Color current_color = GameObject.Find ("Warna_7_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Warna_7_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Warna_7_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Warna_7_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Warna_7_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Warna_7_Input_Field").GetComponent<Image> ().color = current_color;
						// Unlocks the seventh colour field.
						GameObject.Find ("Warna_7_Input_Field").GetComponent<InputField> ().enabled = true;
					} else if (o == 7) {

						int current_red = 1;
						Color current_color = GameObject.Find ("Warna_8_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Warna_8_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Warna_8_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Warna_8_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Warna_8_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Warna_8_Input_Field").GetComponent<Image> ().color = current_color;
						// Unlocks the eighth colour field.
						GameObject.Find ("Warna_8_Input_Field").GetComponent<InputField> ().enabled = true;
					
					} else if (o == 8) {
						int current_red = 1;
						Color current_color = GameObject.Find ("Warna_9_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Warna_9_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Warna_9_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Warna_9_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Warna_9_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Warna_9_Input_Field").GetComponent<Image> ().color = current_color;
						// Unlocks the ninth colour field.
						GameObject.Find ("Warna_9_Input_Field").GetComponent<InputField> ().enabled = true;
					
					} else if (o == 9) {

						int current_red = 1;
						Color current_color = GameObject.Find ("Warna_10_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Warna_10_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Warna_10_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Warna_10_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Warna_10_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Warna_10_Input_Field").GetComponent<Image> ().color = current_color;
						// This is the tenth and last colour field. Higher loop indices match no
						// branch.
						GameObject.Find ("Warna_10_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				}
			
			
			
			} else if (id == 2) {
			
				// For type, only the type toggle is switched on. Size and colour show their off
				// state.
				sizeOnMultipleToggle.SetActive (false);
				// Size is reset to off so that only the type kind remains on.
				sizeOffMultipleToggle.SetActive (true);
				
				colorOnMultipleToggle.SetActive (false);
				// Colour is forced off in the same way.
				colorOffMultipleToggle.SetActive (true);

				// The type pair is the only one switched on in this branch.
				typeOnMultipleToggle.SetActive (true);
				typeOffMultipleToggle.SetActive (false);
				
				

				// This is the same capped loop over the type fields, again without any change to
				// the save and publish buttons.
				for (int o = 0; o < amountMultipleVariety; o++) {
					// o = 0 is Tipe_1, and o = 9 is Tipe_10.
					if (o == 0) {
						// The type field becomes white at its current alpha before its input is
						// enabled.
						int current_red = 1;
						// Like colour, the type kind has no Keterangan check, so the save and
						// publish buttons stay as they were.
						Color current_color = GameObject.Find ("Tipe_1_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Tipe_1_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Tipe_1_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Tipe_1_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Tipe_1_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Tipe_1_Input_Field").GetComponent<Image> ().color = current_color;

						// Once enabled, the first type field can take input.
						GameObject.Find ("Tipe_1_Input_Field").GetComponent<InputField> ().enabled = true;


					} else if (o == 1) {

						int current_red = 1;
						Color current_color = GameObject.Find ("Tipe_2_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Tipe_2_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Tipe_2_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Tipe_2_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Tipe_2_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Tipe_2_Input_Field").GetComponent<Image> ().color = current_color;

						// Unlocks the second type field, reached only with at least 2 variants.
						GameObject.Find ("Tipe_2_Input_Field").GetComponent<InputField> ().enabled = true;


					} else if (o == 2) {
						int current_red = 1;
						Color current_color = GameObject.Find ("Tipe_3_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Tipe_3_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Tipe_3_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Tipe_3_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Tipe_3_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Tipe_3_Input_Field").GetComponent<Image> ().color = current_color;

						// Unlocks the third type field.
						GameObject.Find ("Tipe_3_Input_Field").GetComponent<InputField> ().enabled = true;
					} else if (o == 3) {
						int current_red = 1;
						Color current_color = GameObject.Find ("Tipe_4_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Tipe_4_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Tipe_4_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Tipe_4_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Tipe_4_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Tipe_4_Input_Field").GetComponent<Image> ().color = current_color;

						// Unlocks the fourth type field.
						GameObject.Find ("Tipe_4_Input_Field").GetComponent<InputField> ().enabled = true;
					} else if (o == 4) {

						int current_red = 1;
						Color current_color = GameObject.Find ("Tipe_5_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Tipe_5_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Tipe_5_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Tipe_5_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Tipe_5_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Tipe_5_Input_Field").GetComponent<Image> ().color = current_color;

						// Unlocks the fifth type field.
						GameObject.Find ("Tipe_5_Input_Field").GetComponent<InputField> ().enabled = true;
					
					} else if (o == 5) {
						int current_red = 1;
						Color current_color = GameObject.Find ("Tipe_6_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Tipe_6_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Tipe_6_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Tipe_6_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Tipe_6_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Tipe_6_Input_Field").GetComponent<Image> ().color = current_color;

						// Unlocks the sixth type field.
						GameObject.Find ("Tipe_6_Input_Field").GetComponent<InputField> ().enabled = true;
					
					} else if (o == 6) {
						int current_red = 1;
						Color current_color = GameObject.Find ("Tipe_7_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Tipe_7_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Tipe_7_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Tipe_7_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Tipe_7_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Tipe_7_Input_Field").GetComponent<Image> ().color = current_color;

						// Unlocks the seventh type field.
						GameObject.Find ("Tipe_7_Input_Field").GetComponent<InputField> ().enabled = true;
					} else if (o == 7) {

						int current_red = 1;
						Color current_color = GameObject.Find ("Tipe_8_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Tipe_8_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Tipe_8_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Tipe_8_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Tipe_8_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Tipe_8_Input_Field").GetComponent<Image> ().color = current_color;

						// Unlocks the eighth type field.
						GameObject.Find ("Tipe_8_Input_Field").GetComponent<InputField> ().enabled = true;
					
					} else if (o == 8) {
						int current_red = 1;
						Color current_color = GameObject.Find ("Tipe_9_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Tipe_9_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Tipe_9_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Tipe_9_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Tipe_9_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Tipe_9_Input_Field").GetComponent<Image> ().color = current_color;

						// Unlocks the ninth type field.
						GameObject.Find ("Tipe_9_Input_Field").GetComponent<InputField> ().enabled = true;
					
					} else if (o == 9) {

						int current_red = 1;
						Color current_color = GameObject.Find ("Tipe_10_Input_Field").GetComponent<Image> ().color;
						current_color.r = current_red;
						GameObject.Find ("Tipe_10_Input_Field").GetComponent<Image> ().color = current_color;
						int current_green = 1;
						current_color = GameObject.Find ("Tipe_10_Input_Field").GetComponent<Image> ().color;
						current_color.g = current_green;
						GameObject.Find ("Tipe_10_Input_Field").GetComponent<Image> ().color = current_color;
						int current_blue = 1;
						current_color = GameObject.Find ("Tipe_10_Input_Field").GetComponent<Image> ().color;
						current_color.b = current_blue;
						GameObject.Find ("Tipe_10_Input_Field").GetComponent<Image> ().color = current_color;

						// This is the tenth and last type field. A higher count leaves the
						// remaining loop passes with no effect.
						GameObject.Find ("Tipe_10_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				}
			
			
			}

			// Every row up to the variant count is shown whatever id was chosen. Each row gets its
			// stock, size, colour, type and activate objects, and only the fields of the chosen
			// kind were made editable above. Rows beyond ten are not shown.
			for (int o = 0; o < amountMultipleVariety; o++) {
				// The rows are reached through serialized fields rather than Find, which is what
				// lets them be activated while still hidden, since Find would not see inactive
				// objects.
				if (o == 0) {
					// Each numbered row is a separate set of serialized references, so each of
					// them must be assigned in the inspector. An unassigned one throws here and
					// leaves the later rows hidden.
					stock1.SetActive (true);
					size1.SetActive (true);
					color1.SetActive (true);
					type1.SetActive (true);
					// Each row's activate object is shown together with its stock, size, colour
					// and type objects.
					activate1.SetActive (true);
				} else if (o == 1) {
					stock2.SetActive (true);
					size2.SetActive (true);
					color2.SetActive (true);
					type2.SetActive (true);
					// Row 2 appears only when amountMultipleVariety is at least 2.
					activate2.SetActive (true);
				} else if (o == 2) {
					stock3.SetActive (true);
					size3.SetActive (true);
					color3.SetActive (true);
					type3.SetActive (true);
					// Row 3 appears only when amountMultipleVariety is at least 3.
					activate3.SetActive (true);
				} else if (o == 3) {
					stock4.SetActive (true);
					size4.SetActive (true);
					color4.SetActive (true);
					type4.SetActive (true);
					// Row 4 appears only when amountMultipleVariety is at least 4.
					activate4.SetActive (true);
				} else if (o == 4) {
					stock5.SetActive (true);
					size5.SetActive (true);
					color5.SetActive (true);
					type5.SetActive (true);
					// Row 5 appears only when amountMultipleVariety is at least 5.
					activate5.SetActive (true);
				} else if (o == 5) {
					stock6.SetActive (true);
					size6.SetActive (true);
					color6.SetActive (true);
					type6.SetActive (true);
					// Row 6 appears only when amountMultipleVariety is at least 6.
					activate6.SetActive (true);
				} else if (o == 6) {
					stock7.SetActive (true);
					size7.SetActive (true);
					color7.SetActive (true);
					type7.SetActive (true);
					// Row 7 appears only when amountMultipleVariety is at least 7.
					activate7.SetActive (true);
				} else if (o == 7) {
					stock8.SetActive (true);
					size8.SetActive (true);
					color8.SetActive (true);
					type8.SetActive (true);
					// Row 8 appears only when amountMultipleVariety is at least 8.
					activate8.SetActive (true);
				} else if (o == 8) {
					stock9.SetActive (true);
					size9.SetActive (true);
					color9.SetActive (true);
					type9.SetActive (true);
					// Row 9 appears only when amountMultipleVariety is at least 9.
					activate9.SetActive (true);
				} else if (o == 9) {
					stock10.SetActive (true);
					size10.SetActive (true);
					color10.SetActive (true);
					type10.SetActive (true);
					// With 3 variants, only o = 0, 1 and 2 run, showing rows 1 to 3. Rows 4 to 10
					// are never hidden here, so they keep whatever active state they already had.
					activate10.SetActive (true);
				}
			}
			// This is called last, after all the rows are active, so the height is worked out with
			// every newly shown row included.
			UpdateContentHeight ();
	}

}
