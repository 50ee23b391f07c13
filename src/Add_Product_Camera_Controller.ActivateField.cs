/*
 * Turns one of three groups of per-row input fields back on, picked by the integer passed to
 * ActivateField: 0 picks the size rows, 1 the color rows and 2 the type rows. For the chosen group
 * it first flips a pair of on/off toggle objects. It then walks the first amountMultipleVariety
 * rows. For each row whose matching activateOff object is not active, it raises the red, green and
 * blue of the field's Image tint to 1 and enables its InputField. The ten activateOff objects are
 * shared by all three groups, so one row's marker governs its size, color and type fields alike,
 * and UpdateContentHeight runs last whatever the id.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Add_Product_Camera_Controller : MonoBehaviour
{
	/// <summary>
	/// Callers pass 0, 1 or 2; any other value changes no toggle or field and only reaches the
	/// UpdateContentHeight call at the end. The three id checks are separate ifs rather than an
	/// else chain, but each tests a different constant, so at most one group is handled per call.
	/// Rows past the tenth have no branch, so with amountMultipleVariety at 12 the last two passes
	/// of the loop do nothing.
	/// </summary>
	public virtual void ActivateField (int id ){
		// Size group. Example: with amountMultipleVariety at 3 and only activateOff2 active, pass
		// 0 restores Ukuran_1_Input_Field and pass 2 restores Ukuran_3_Input_Field. Pass 1 leaves
		// Ukuran_2_Input_Field as it was.
		if (id == 0) {
			// The toggle pair flips before the loop, so it changes even when amountMultipleVariety
			// is zero or negative and the loop body never runs.
			sizeOnMultipleToggle.SetActive (true);
			sizeOffMultipleToggle.SetActive (false);
			// The loop index picks a row through the if chain below: index 0 maps to size1 and
			// activateOff1, and index 9 maps to size10 and activateOff10. amountMultipleVariety
			// must already hold the number of rows in use when this is called, because only that
			// many rows are visited.
			for (int i = 0; i < amountMultipleVariety; i++) {
				if (i == 0) {
					// When this row's activateOff object is active, the empty branch skips the row
					// and leaves its tint and InputField as they are. Only rows whose marker is
					// inactive are restored.
					if (activateOff1.active == true) {
					
					} else {
						// The tint is changed one channel at a time. Each step reads the Image
						// color into a local copy, sets one channel and writes the copy back.
						// Color is a struct, so changing the copy alone would not reach the Image;
						// the write-back is what applies it. The int 1 converts to 1f, the top of
						// the channel range.
						int red = 1;
						// The lookup needs a child named exactly Ukuran_1_Input_Field under size1
						// that carries an Image. The same name is looked up again on each of the
						// following lines, so a renamed child breaks all of them.
						Color redColor = size1.transform.FindChild ("Ukuran_1_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						size1.transform.FindChild ("Ukuran_1_Input_Field").GetComponent<Image> ().color = redColor;
						// Green is set on a fresh read of the color, which already holds the red
						// written just above, so the steps build on each other instead of undoing
						// earlier channels.
						int green = 1;
						Color greenColor = size1.transform.FindChild ("Ukuran_1_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						size1.transform.FindChild ("Ukuran_1_Input_Field").GetComponent<Image> ().color = greenColor;
						// Alpha is never touched, so a tint of (0.5, 0.5, 0.5, 0.8) ends as (1, 1,
						// 1, 0.8) after the blue step.
						int blue = 1;
						Color blueColor = size1.transform.FindChild ("Ukuran_1_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						size1.transform.FindChild ("Ukuran_1_Input_Field").GetComponent<Image> ().color = blueColor;
						// The InputField is enabled only in this restore branch. A skipped row
						// keeps its InputField in whatever enabled state it had, so tint and input
						// state change together for each restored row.
						size1.transform.FindChild ("Ukuran_1_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 1) {
					// Row 2 repeats the row 1 pattern with size2, its child Ukuran_2_Input_Field
					// and activateOff2. Each later branch moves all three numbers up by one.
					if (activateOff2.active == true) {
					
					} else {
						int red = 1;
						Color redColor = size2.transform.FindChild ("Ukuran_2_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						size2.transform.FindChild ("Ukuran_2_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = size2.transform.FindChild ("Ukuran_2_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						size2.transform.FindChild ("Ukuran_2_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = size2.transform.FindChild ("Ukuran_2_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						size2.transform.FindChild ("Ukuran_2_Input_Field").GetComponent<Image> ().color = blueColor;
						size2.transform.FindChild ("Ukuran_2_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 2) {
					if (activateOff3.active == true) {
					
					} else {
						int red = 1;
						Color redColor = size3.transform.FindChild ("Ukuran_3_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						size3.transform.FindChild ("Ukuran_3_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = size3.transform.FindChild ("Ukuran_3_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						size3.transform.FindChild ("Ukuran_3_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = size3.transform.FindChild ("Ukuran_3_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						size3.transform.FindChild ("Ukuran_3_Input_Field").GetComponent<Image> ().color = blueColor;
						size3.transform.FindChild ("Ukuran_3_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 3) {
					// Index 3 handles the fourth row. A row is reached only when
					// amountMultipleVariety is above its index, so with a count of 3 this branch
					// never runs.
					if (activateOff4.active == true) {
					
					} else {
						int red = 1;
						Color redColor = size4.transform.FindChild ("Ukuran_4_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						size4.transform.FindChild ("Ukuran_4_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = size4.transform.FindChild ("Ukuran_4_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						size4.transform.FindChild ("Ukuran_4_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = size4.transform.FindChild ("Ukuran_4_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						size4.transform.FindChild ("Ukuran_4_Input_Field").GetComponent<Image> ().color = blueColor;
						size4.transform.FindChild ("Ukuran_4_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 4) {
					if (activateOff5.active == true) {
					
					} else {
						int red = 1;
						Color redColor = size5.transform.FindChild ("Ukuran_5_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						size5.transform.FindChild ("Ukuran_5_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = size5.transform.FindChild ("Ukuran_5_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						size5.transform.FindChild ("Ukuran_5_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = size5.transform.FindChild ("Ukuran_5_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						size5.transform.FindChild ("Ukuran_5_Input_Field").GetComponent<Image> ().color = blueColor;
						size5.transform.FindChild ("Ukuran_5_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 5) {
					if (activateOff6.active == true) {
					
					} else {
						int red = 1;
						Color redColor = size6.transform.FindChild ("Ukuran_6_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						size6.transform.FindChild ("Ukuran_6_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = size6.transform.FindChild ("Ukuran_6_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						size6.transform.FindChild ("Ukuran_6_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = size6.transform.FindChild ("Ukuran_6_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						size6.transform.FindChild ("Ukuran_6_Input_Field").GetComponent<Image> ().color = blueColor;
						size6.transform.FindChild ("Ukuran_6_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 6) {
					if (activateOff7.active == true) {
					
					} else {
						int red = 1;
						Color redColor = size7.transform.FindChild ("Ukuran_7_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						size7.transform.FindChild ("Ukuran_7_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = size7.transform.FindChild ("Ukuran_7_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						size7.transform.FindChild ("Ukuran_7_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = size7.transform.FindChild ("Ukuran_7_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						size7.transform.FindChild ("Ukuran_7_Input_Field").GetComponent<Image> ().color = blueColor;
						size7.transform.FindChild ("Ukuran_7_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 7) {
					if (activateOff8.active == true) {
					
					} else {
						int red = 1;
						Color redColor = size8.transform.FindChild ("Ukuran_8_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						size8.transform.FindChild ("Ukuran_8_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = size8.transform.FindChild ("Ukuran_8_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						size8.transform.FindChild ("Ukuran_8_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = size8.transform.FindChild ("Ukuran_8_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						size8.transform.FindChild ("Ukuran_8_Input_Field").GetComponent<Image> ().color = blueColor;
						size8.transform.FindChild ("Ukuran_8_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 8) {
					if (activateOff9.active == true) {
					
					} else {
						int red = 1;
						Color redColor = size9.transform.FindChild ("Ukuran_9_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						size9.transform.FindChild ("Ukuran_9_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = size9.transform.FindChild ("Ukuran_9_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						size9.transform.FindChild ("Ukuran_9_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = size9.transform.FindChild ("Ukuran_9_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						size9.transform.FindChild ("Ukuran_9_Input_Field").GetComponent<Image> ().color = blueColor;
						size9.transform.FindChild ("Ukuran_9_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 9) {
					// This is the last row the chain handles: index 9 uses size10,
					// Ukuran_10_Input_Field and activateOff10. No branch exists for higher
					// indexes.
					if (activateOff10.active == true) {
					
					} else {
						// The same three read, set and write-back steps bring r, g and b to 1
						// while keeping the old alpha of Ukuran_10_Input_Field.
						int red = 1;
						Color redColor = size10.transform.FindChild ("Ukuran_10_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						size10.transform.FindChild ("Ukuran_10_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = size10.transform.FindChild ("Ukuran_10_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						size10.transform.FindChild ("Ukuran_10_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = size10.transform.FindChild ("Ukuran_10_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						size10.transform.FindChild ("Ukuran_10_Input_Field").GetComponent<Image> ().color = blueColor;
						size10.transform.FindChild ("Ukuran_10_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				}
			}
		}
		// Color group. It keeps the row mapping and the activateOff markers of the size group, but
		// works on color1 to color10 and their Warna_N_Input_Field children, and flips the color
		// toggle pair.
		if (id == 1) {
			// As in the size group, the toggles flip before and apart from the loop, so they
			// change even if no row is restored.
			colorOnMultipleToggle.SetActive (true);
			colorOffMultipleToggle.SetActive (false);
			// Only the first amountMultipleVariety color rows are visited. A color row past that
			// count keeps its tint and InputField state unchanged.
			for (int i = 0; i < amountMultipleVariety; i++) {
				if (i == 0) {
					// A row marked by activateOff1 is skipped here as in the size and type groups,
					// because all three groups read the same marker.
					if (activateOff1.active == true) {
					
					} else {
						// This uses the same per-channel read, set and write-back sequence as the
						// size rows. The end tint has r, g and b at 1 and the alpha it had before.
						int red = 1;
						Color redColor = color1.transform.FindChild ("Warna_1_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						color1.transform.FindChild ("Warna_1_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = color1.transform.FindChild ("Warna_1_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						color1.transform.FindChild ("Warna_1_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = color1.transform.FindChild ("Warna_1_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						color1.transform.FindChild ("Warna_1_Input_Field").GetComponent<Image> ().color = blueColor;
						// Warna_1_Input_Field must carry an InputField as well as an Image,
						// because both are fetched from the same child.
						color1.transform.FindChild ("Warna_1_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 1) {
					// Row 2 of the color group pairs color2 and Warna_2_Input_Field with the same
					// activateOff2 marker used for size2.
					if (activateOff2.active == true) {
					
					} else {
						int red = 1;
						Color redColor = color2.transform.FindChild ("Warna_2_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						color2.transform.FindChild ("Warna_2_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = color2.transform.FindChild ("Warna_2_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						color2.transform.FindChild ("Warna_2_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = color2.transform.FindChild ("Warna_2_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						color2.transform.FindChild ("Warna_2_Input_Field").GetComponent<Image> ().color = blueColor;
						color2.transform.FindChild ("Warna_2_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 2) {
					if (activateOff3.active == true) {
					
					} else {
						int red = 1;
						Color redColor = color3.transform.FindChild ("Warna_3_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						color3.transform.FindChild ("Warna_3_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = color3.transform.FindChild ("Warna_3_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						color3.transform.FindChild ("Warna_3_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = color3.transform.FindChild ("Warna_3_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						color3.transform.FindChild ("Warna_3_Input_Field").GetComponent<Image> ().color = blueColor;
						color3.transform.FindChild ("Warna_3_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 3) {
					if (activateOff4.active == true) {
					
					} else {
						int red = 1;
						Color redColor = color4.transform.FindChild ("Warna_4_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						color4.transform.FindChild ("Warna_4_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = color4.transform.FindChild ("Warna_4_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						color4.transform.FindChild ("Warna_4_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = color4.transform.FindChild ("Warna_4_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						color4.transform.FindChild ("Warna_4_Input_Field").GetComponent<Image> ().color = blueColor;
						color4.transform.FindChild ("Warna_4_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 4) {
					if (activateOff5.active == true) {
					
					} else {
						int red = 1;
						Color redColor = color5.transform.FindChild ("Warna_5_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						color5.transform.FindChild ("Warna_5_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = color5.transform.FindChild ("Warna_5_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						color5.transform.FindChild ("Warna_5_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = color5.transform.FindChild ("Warna_5_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						color5.transform.FindChild ("Warna_5_Input_Field").GetComponent<Image> ().color = blueColor;
						color5.transform.FindChild ("Warna_5_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 5) {
					if (activateOff6.active == true) {
					
					} else {
						int red = 1;
						Color redColor = color6.transform.FindChild ("Warna_6_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						color6.transform.FindChild ("Warna_6_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = color6.transform.FindChild ("Warna_6_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						color6.transform.FindChild ("Warna_6_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = color6.transform.FindChild ("Warna_6_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						color6.transform.FindChild ("Warna_6_Input_Field").GetComponent<Image> ().color = blueColor;
						color6.transform.FindChild ("Warna_6_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 6) {
					if (activateOff7.active == true) {
					
					} else {
						int red = 1;
						Color redColor = color7.transform.FindChild ("Warna_7_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						color7.transform.FindChild ("Warna_7_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = color7.transform.FindChild ("Warna_7_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						color7.transform.FindChild ("Warna_7_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = color7.transform.FindChild ("Warna_7_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						color7.transform.FindChild ("Warna_7_Input_Field").GetComponent<Image> ().color = blueColor;
						color7.transform.FindChild ("Warna_7_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 7) {
					if (activateOff8.active == true) {
					
					} else {
						int red = 1;
						Color redColor = color8.transform.FindChild ("Warna_8_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						color8.transform.FindChild ("Warna_8_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = color8.transform.FindChild ("Warna_8_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						color8.transform.FindChild ("Warna_8_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = color8.transform.FindChild ("Warna_8_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						color8.transform.FindChild ("Warna_8_Input_Field").GetComponent<Image> ().color = blueColor;
						color8.transform.FindChild ("Warna_8_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 8) {
					if (activateOff9.active == true) {
					
					} else {
						int red = 1;
						Color redColor = color9.transform.FindChild ("Warna_9_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						color9.transform.FindChild ("Warna_9_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = color9.transform.FindChild ("Warna_9_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						color9.transform.FindChild ("Warna_9_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = color9.transform.FindChild ("Warna_9_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						color9.transform.FindChild ("Warna_9_Input_Field").GetComponent<Image> ().color = blueColor;
						color9.transform.FindChild ("Warna_9_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 9) {
					// Index 9 uses color10, Warna_10_Input_Field and activateOff10. This is the
					// last mapped color row.
					if (activateOff10.active == true) {
					
					} else {
						int red = 1;
						Color redColor = color10.transform.FindChild ("Warna_10_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						color10.transform.FindChild ("Warna_10_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = color10.transform.FindChild ("Warna_10_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						color10.transform.FindChild ("Warna_10_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = color10.transform.FindChild ("Warna_10_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						color10.transform.FindChild ("Warna_10_Input_Field").GetComponent<Image> ().color = blueColor;
						// Higher indexes fall through the whole chain, so color rows beyond ten
						// are never restored by this loop.
						color10.transform.FindChild ("Warna_10_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				}
			}
		}
		// Type group, picked by id 2. It covers type1 to type10 with Tipe_N_Input_Field children,
		// uses the same shared activateOff markers, and flips the type toggle pair.
		if (id == 2) {
			// The type toggle pair flips first and regardless of the row count, as in the other
			// two groups.
			typeOnMultipleToggle.SetActive (true);
			typeOffMultipleToggle.SetActive (false);
			// Example: with amountMultipleVariety at 1 only index 0 is visited, so at most
			// Tipe_1_Input_Field is restored and the type rows 2 to 10 are not touched.
			for (int i = 0; i < amountMultipleVariety; i++) {
				if (i == 0) {
					// If activateOff1 is active, this type row is skipped just as size1 and color1
					// would be for ids 0 and 1.
					if (activateOff1.active == true) {
					
					} else {
						// The same per-channel write-back raises red, green and blue of the
						// Tipe_1_Input_Field tint to 1 and keeps its alpha.
						int red = 1;
						Color redColor = type1.transform.FindChild ("Tipe_1_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						type1.transform.FindChild ("Tipe_1_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = type1.transform.FindChild ("Tipe_1_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						type1.transform.FindChild ("Tipe_1_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = type1.transform.FindChild ("Tipe_1_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						type1.transform.FindChild ("Tipe_1_Input_Field").GetComponent<Image> ().color = blueColor;
						// Enabling comes after the tint, matching the order used in the other
						// groups, so a restored row always ends both tinted and enabled.
						type1.transform.FindChild ("Tipe_1_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 1) {
					// Row 2 of the type group pairs type2 and Tipe_2_Input_Field with
					// activateOff2. Later branches shift each number up by one.
					if (activateOff2.active == true) {
					
					} else {
						int red = 1;
						Color redColor = type2.transform.FindChild ("Tipe_2_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						type2.transform.FindChild ("Tipe_2_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = type2.transform.FindChild ("Tipe_2_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						type2.transform.FindChild ("Tipe_2_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = type2.transform.FindChild ("Tipe_2_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						type2.transform.FindChild ("Tipe_2_Input_Field").GetComponent<Image> ().color = blueColor;
						type2.transform.FindChild ("Tipe_2_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 2) {
					if (activateOff3.active == true) {
					
					} else {
						int red = 1;
						Color redColor = type3.transform.FindChild ("Tipe_3_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						type3.transform.FindChild ("Tipe_3_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = type3.transform.FindChild ("Tipe_3_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						type3.transform.FindChild ("Tipe_3_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = type3.transform.FindChild ("Tipe_3_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						type3.transform.FindChild ("Tipe_3_Input_Field").GetComponent<Image> ().color = blueColor;
						type3.transform.FindChild ("Tipe_3_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 3) {
					if (activateOff4.active == true) {
					
					} else {
						int red = 1;
						Color redColor = type4.transform.FindChild ("Tipe_4_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						type4.transform.FindChild ("Tipe_4_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = type4.transform.FindChild ("Tipe_4_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						type4.transform.FindChild ("Tipe_4_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = type4.transform.FindChild ("Tipe_4_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						type4.transform.FindChild ("Tipe_4_Input_Field").GetComponent<Image> ().color = blueColor;
						type4.transform.FindChild ("Tipe_4_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 4) {
					if (activateOff5.active == true) {
					
					} else {
						int red = 1;
						Color redColor = type5.transform.FindChild ("Tipe_5_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						type5.transform.FindChild ("Tipe_5_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = type5.transform.FindChild ("Tipe_5_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						type5.transform.FindChild ("Tipe_5_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = type5.transform.FindChild ("Tipe_5_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						type5.transform.FindChild ("Tipe_5_Input_Field").GetComponent<Image> ().color = blueColor;
						type5.transform.FindChild ("Tipe_5_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 5) {
					if (activateOff6.active == true) {
					
					} else {
						int red = 1;
						Color redColor = type6.transform.FindChild ("Tipe_6_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						type6.transform.FindChild ("Tipe_6_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = type6.transform.FindChild ("Tipe_6_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						type6.transform.FindChild ("Tipe_6_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = type6.transform.FindChild ("Tipe_6_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						type6.transform.FindChild ("Tipe_6_Input_Field").GetComponent<Image> ().color = blueColor;
						type6.transform.FindChild ("Tipe_6_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 6) {
					if (activateOff7.active == true) {
					
					} else {
						int red = 1;
						Color redColor = type7.transform.FindChild ("Tipe_7_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						type7.transform.FindChild ("Tipe_7_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = type7.transform.FindChild ("Tipe_7_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						type7.transform.FindChild ("Tipe_7_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = type7.transform.FindChild ("Tipe_7_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						type7.transform.FindChild ("Tipe_7_Input_Field").GetComponent<Image> ().color = blueColor;
						type7.transform.FindChild ("Tipe_7_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 7) {
					if (activateOff8.active == true) {
					
					} else {
						int red = 1;
						Color redColor = type8.transform.FindChild ("Tipe_8_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						type8.transform.FindChild ("Tipe_8_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = type8.transform.FindChild ("Tipe_8_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						type8.transform.FindChild ("Tipe_8_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = type8.transform.FindChild ("Tipe_8_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						type8.transform.FindChild ("Tipe_8_Input_Field").GetComponent<Image> ().color = blueColor;
						type8.transform.FindChild ("Tipe_8_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 8) {
					if (activateOff9.active == true) {
					
					} else {
						int red = 1;
						Color redColor = type9.transform.FindChild ("Tipe_9_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						type9.transform.FindChild ("Tipe_9_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = type9.transform.FindChild ("Tipe_9_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						type9.transform.FindChild ("Tipe_9_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = type9.transform.FindChild ("Tipe_9_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						type9.transform.FindChild ("Tipe_9_Input_Field").GetComponent<Image> ().color = blueColor;
						type9.transform.FindChild ("Tipe_9_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				} else if (i == 9) {
					// Index 9 uses type10, Tipe_10_Input_Field and activateOff10. This is the last
					// row the type chain handles.
					if (activateOff10.active == true) {
					
					} else {
						int red = 1;
						Color redColor = type10.transform.FindChild ("Tipe_10_Input_Field").GetComponent<Image> ().color;
						redColor.r = red;
						type10.transform.FindChild ("Tipe_10_Input_Field").GetComponent<Image> ().color = redColor;
						int green = 1;
						Color greenColor = type10.transform.FindChild ("Tipe_10_Input_Field").GetComponent<Image> ().color;
						greenColor.g = green;
						type10.transform.FindChild ("Tipe_10_Input_Field").GetComponent<Image> ().color = greenColor;
						int blue = 1;
						Color blueColor = type10.transform.FindChild ("Tipe_10_Input_Field").GetComponent<Image> ().color;
						blueColor.b = blue;
						type10.transform.FindChild ("Tipe_10_Input_Field").GetComponent<Image> ().color = blueColor;
						// After this branch the loop ends. Indexes 10 and above match no branch
						// and leave no change.
						type10.transform.FindChild ("Tipe_10_Input_Field").GetComponent<InputField> ().enabled = true;
					}
				}
			}
		}
		// This runs after all toggle and field changes and for every id, including ones that
		// matched no group, so it always follows whatever the group block above changed.
		UpdateContentHeight ();
	}
}
