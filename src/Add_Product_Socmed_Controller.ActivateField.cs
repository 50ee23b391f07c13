/*
 * Turns on one of three groups of up to ten numbered input rows, picked by an integer id: 0 for
 * the sizeN rows, 1 for the colorN rows and 2 for the typeN rows. For the chosen group it first
 * shows that group's On toggle object and hides its Off object. It then walks row indices from 0
 * up to amountMultipleVariety. For each row whose activateOffN object is not active, it paints the
 * row's input-field Image white, keeping the alpha, and enables the InputField component. The
 * activateOff1 to activateOff10 objects are shared by all three groups, so one switch gates the
 * size, colour and type row with the same number.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Add_Product_Socmed_Controller : MonoBehaviour {

	/// <summary>
	/// id selects the group, and an id other than 0, 1 or 2 matches no branch, so the call changes
	/// nothing, not even the toggles. The method only ever switches rows on: no branch greys a
	/// field or disables an InputField.
	/// </summary>
	public virtual void  ActivateField ( int id   ) {
		// id 0 is the size group: rows are found under size1 to size10, each through a child named
		// Ukuran_N_Input_Field, where N is the row number.
		if ( id == 0 ) {
			// The toggle pair is swapped before the loop, so the group shows as on even when
			// amountMultipleVariety is zero or negative and no row is visited.
			sizeOnMultipleToggle.SetActive ( true );
			// Together with the line above, this leaves the size On object active and the Off
			// object inactive, whatever their state was before the call.
			sizeOffMultipleToggle.SetActive ( false );
			// amountMultipleVariety caps the rows visited. With a value of 3, indices 0, 1 and 2
			// are handled and rows 4 to 10 keep their current look. Indices of 10 or more match no
			// branch and do nothing.
			for (int index = 0; index < amountMultipleVariety; index++) {
				// The chain depends on C# binding each else to the nearest open if. The else block
				// pairs with the activateOff test, and the following else if pairs with this index
				// test. Adding braces around the inner if/else keeps that pairing; removing the
				// empty block would not.
				if ( index == 0 )
					if (activateOff1.active == true) { }
                    else {
					// This block runs only when activateOff1 is not active; when it is active, the
					// empty block leaves size row 1 exactly as it was.
					float NewR = 1;
					// Image.color hands back a Color struct by value, so the channel is changed on
					// this local copy and only shows once the copy is assigned back to the Image.
					Color NewColor = (size1.transform.FindChild ("Ukuran_1_Input_Field").GetComponent<Image>().color );
					// The three channels are set in separate read-modify-write rounds, and the
					// final colour is (1, 1, 1, a) with the original alpha a untouched. For
					// example, a field at (0.5, 0.5, 0.5, 0.8) ends at (1, 1, 1, 0.8).
					NewColor.r = NewR;
					size1.transform.FindChild ("Ukuran_1_Input_Field").GetComponent<Image>().color = NewColor;
					float NewG = 1;
					// Reading the colour again picks up the red value written just above, so
					// setting green does not undo the red change.
					NewColor = (size1.transform.FindChild ("Ukuran_1_Input_Field").GetComponent<Image>().color );
					NewColor.g = NewG;
					size1.transform.FindChild ("Ukuran_1_Input_Field").GetComponent<Image>().color = NewColor;
					// Blue is the last channel set. Alpha is never assigned in any branch, so a
					// field whose alpha is below 1 stays as transparent after activation.
					float NewB = 1;
					NewColor = (size1.transform.FindChild ("Ukuran_1_Input_Field").GetComponent<Image>().color );
					NewColor.b = NewB;
					size1.transform.FindChild ("Ukuran_1_Input_Field").GetComponent<Image>().color = NewColor;
					// FindChild looks only among the direct children of size1 for this exact name.
					// If no such child exists it yields null and the chained GetComponent call
					// throws, stopping the rest of the loop. Enabling the InputField is a separate
					// step from the recolouring, so the field accepts input again.
					size1.transform.FindChild ("Ukuran_1_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index == 1 )
					if (activateOff2.active == true) { }
                    else {
					// Row 2 repeats the row 1 steps, gated by activateOff2 and working on the
					// Ukuran_2_Input_Field child of size2.
					float NewR1 = 1;
					Color NewColor1 = (size2.transform.FindChild ("Ukuran_2_Input_Field").GetComponent<Image>().color );
					NewColor1.r = NewR1;
					// Writing the copy back is what makes the new red visible; changing NewColor1
					// alone would leave the Image as it was.
					size2.transform.FindChild ("Ukuran_2_Input_Field").GetComponent<Image>().color = NewColor1;
					float NewG1 = 1;
					NewColor1 = (size2.transform.FindChild ("Ukuran_2_Input_Field").GetComponent<Image>().color );
					NewColor1.g = NewG1;
					size2.transform.FindChild ("Ukuran_2_Input_Field").GetComponent<Image>().color = NewColor1;
					float NewB1 = 1;
					NewColor1 = (size2.transform.FindChild ("Ukuran_2_Input_Field").GetComponent<Image>().color );
					NewColor1.b = NewB1;
					size2.transform.FindChild ("Ukuran_2_Input_Field").GetComponent<Image>().color = NewColor1;
					// With the colour and this flag both set, row 2 looks and behaves like an
					// editable field again.
					size2.transform.FindChild ("Ukuran_2_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index == 2 )
					if (activateOff3.active == true) { }
                    else {
					// Row 3 is handled only when amountMultipleVariety is at least 3 and
					// activateOff3 is not active.
					float NewR2 = 1;
					Color NewColor2 = (size3.transform.FindChild ("Ukuran_3_Input_Field").GetComponent<Image>().color );
					NewColor2.r = NewR2;
					size3.transform.FindChild ("Ukuran_3_Input_Field").GetComponent<Image>().color = NewColor2;
					float NewG2 = 1;
					NewColor2 = (size3.transform.FindChild ("Ukuran_3_Input_Field").GetComponent<Image>().color );
					NewColor2.g = NewG2;
					size3.transform.FindChild ("Ukuran_3_Input_Field").GetComponent<Image>().color = NewColor2;
					float NewB2 = 1;
					NewColor2 = (size3.transform.FindChild ("Ukuran_3_Input_Field").GetComponent<Image>().color );
					NewColor2.b = NewB2;
					size3.transform.FindChild ("Ukuran_3_Input_Field").GetComponent<Image>().color = NewColor2;
					// Each row repeats its FindChild lookup on every line, so renaming the child
					// object means changing every string in that row's block.
					size3.transform.FindChild ("Ukuran_3_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index == 3 )
					if (activateOff4.active == true) { }
                    else {
					// Row 4, index 3, is gated by activateOff4 and works on size4.
					float NewR3 = 1;
					Color NewColor3 = (size4.transform.FindChild ("Ukuran_4_Input_Field").GetComponent<Image>().color );
					NewColor3.r = NewR3;
					size4.transform.FindChild ("Ukuran_4_Input_Field").GetComponent<Image>().color = NewColor3;
					float NewG3 = 1;
					NewColor3 = (size4.transform.FindChild ("Ukuran_4_Input_Field").GetComponent<Image>().color );
					NewColor3.g = NewG3;
					size4.transform.FindChild ("Ukuran_4_Input_Field").GetComponent<Image>().color = NewColor3;
					float NewB3 = 1;
					NewColor3 = (size4.transform.FindChild ("Ukuran_4_Input_Field").GetComponent<Image>().color );
					NewColor3.b = NewB3;
					size4.transform.FindChild ("Ukuran_4_Input_Field").GetComponent<Image>().color = NewColor3;
					// Nothing else in the row reads the InputField, so its text content is not
					// changed, only whether the component is enabled.
					size4.transform.FindChild ("Ukuran_4_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index == 4 )
					if (activateOff5.active == true) { }
                    else {
					// Row 5 needs amountMultipleVariety of at least 5. With a value of 4 the loop
					// ends after index 3 and never reaches this branch.
					float NewR4 = 1;
					Color NewColor4 = (size5.transform.FindChild ("Ukuran_5_Input_Field").GetComponent<Image>().color );
					NewColor4.r = NewR4;
					size5.transform.FindChild ("Ukuran_5_Input_Field").GetComponent<Image>().color = NewColor4;
					float NewG4 = 1;
					NewColor4 = (size5.transform.FindChild ("Ukuran_5_Input_Field").GetComponent<Image>().color );
					NewColor4.g = NewG4;
					size5.transform.FindChild ("Ukuran_5_Input_Field").GetComponent<Image>().color = NewColor4;
					float NewB4 = 1;
					NewColor4 = (size5.transform.FindChild ("Ukuran_5_Input_Field").GetComponent<Image>().color );
					NewColor4.b = NewB4;
					size5.transform.FindChild ("Ukuran_5_Input_Field").GetComponent<Image>().color = NewColor4;
					// Enabling an already enabled InputField has no further effect, so calling
					// ActivateField twice leaves rows in the same state as calling it once.
					size5.transform.FindChild ("Ukuran_5_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index == 5 )
					if (activateOff6.active == true) { }
                    else {
					// Row 6 follows the same pattern, using size6 and activateOff6.
					float NewR5 = 1;
					Color NewColor5 = (size6.transform.FindChild ("Ukuran_6_Input_Field").GetComponent<Image>().color );
					NewColor5.r = NewR5;
					size6.transform.FindChild ("Ukuran_6_Input_Field").GetComponent<Image>().color = NewColor5;
					float NewG5 = 1;
					NewColor5 = (size6.transform.FindChild ("Ukuran_6_Input_Field").GetComponent<Image>().color );
					NewColor5.g = NewG5;
					size6.transform.FindChild ("Ukuran_6_Input_Field").GetComponent<Image>().color = NewColor5;
					float NewB5 = 1;
					NewColor5 = (size6.transform.FindChild ("Ukuran_6_Input_Field").GetComponent<Image>().color );
					NewColor5.b = NewB5;
					size6.transform.FindChild ("Ukuran_6_Input_Field").GetComponent<Image>().color = NewColor5;
					// After this line, row 6 is white (keeping its alpha) and accepts input.
					size6.transform.FindChild ("Ukuran_6_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index == 6 )
					if (activateOff7.active == true) { }
                    else {
					// Row 7, index 6, is gated by activateOff7.
					float NewR6 = 1;
					Color NewColor6 = (size7.transform.FindChild ("Ukuran_7_Input_Field").GetComponent<Image>().color );
					NewColor6.r = NewR6;
					size7.transform.FindChild ("Ukuran_7_Input_Field").GetComponent<Image>().color = NewColor6;
					float NewG6 = 1;
					NewColor6 = (size7.transform.FindChild ("Ukuran_7_Input_Field").GetComponent<Image>().color );
					NewColor6.g = NewG6;
					size7.transform.FindChild ("Ukuran_7_Input_Field").GetComponent<Image>().color = NewColor6;
					float NewB6 = 1;
					NewColor6 = (size7.transform.FindChild ("Ukuran_7_Input_Field").GetComponent<Image>().color );
					NewColor6.b = NewB6;
					size7.transform.FindChild ("Ukuran_7_Input_Field").GetComponent<Image>().color = NewColor6;
					// The seventh size field is switched on here. The Image and InputField are
					// both taken from the same child object.
					size7.transform.FindChild ("Ukuran_7_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index == 7 )
					if (activateOff8.active == true) { }
                    else {
					// Row 8, index 7, works on size8.
					float NewR7 = 1;
					Color NewColor7 = (size8.transform.FindChild ("Ukuran_8_Input_Field").GetComponent<Image>().color );
					NewColor7.r = NewR7;
					size8.transform.FindChild ("Ukuran_8_Input_Field").GetComponent<Image>().color = NewColor7;
					float NewG7 = 1;
					NewColor7 = (size8.transform.FindChild ("Ukuran_8_Input_Field").GetComponent<Image>().color );
					NewColor7.g = NewG7;
					size8.transform.FindChild ("Ukuran_8_Input_Field").GetComponent<Image>().color = NewColor7;
					float NewB7 = 1;
					NewColor7 = (size8.transform.FindChild ("Ukuran_8_Input_Field").GetComponent<Image>().color );
					NewColor7.b = NewB7;
					size8.transform.FindChild ("Ukuran_8_Input_Field").GetComponent<Image>().color = NewColor7;
					// The eighth size field is enabled after its colour has been set.
					size8.transform.FindChild ("Ukuran_8_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index == 8 )
					if (activateOff9.active == true) { }
                    else {
					// Row 9 is the second to last row and is reached only with
					// amountMultipleVariety of at least 9.
					float NewR8 = 1;
					Color NewColor8 = (size9.transform.FindChild ("Ukuran_9_Input_Field").GetComponent<Image>().color );
					NewColor8.r = NewR8;
					size9.transform.FindChild ("Ukuran_9_Input_Field").GetComponent<Image>().color = NewColor8;
					float NewG8 = 1;
					NewColor8 = (size9.transform.FindChild ("Ukuran_9_Input_Field").GetComponent<Image>().color );
					NewColor8.g = NewG8;
					size9.transform.FindChild ("Ukuran_9_Input_Field").GetComponent<Image>().color = NewColor8;
					float NewB8 = 1;
					NewColor8 = (size9.transform.FindChild ("Ukuran_9_Input_Field").GetComponent<Image>().color );
					NewColor8.b = NewB8;
					size9.transform.FindChild ("Ukuran_9_Input_Field").GetComponent<Image>().color = NewColor8;
					// Row 9 is enabled here unless activateOff9 was active.
					size9.transform.FindChild ("Ukuran_9_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index == 9 )
					if (activateOff10.active == true) { continue; }
                    else {
					// Row 10, index 9, is the last row any branch covers. When activateOff10 is
					// active, this row uses continue instead of an empty block, but since nothing
					// follows in the loop body, the outcome is the same: the row is left alone.
					float NewR9 = 1;
					Color NewColor9 = (size10.transform.FindChild ("Ukuran_10_Input_Field").GetComponent<Image>().color );
					NewColor9.r = NewR9;
					size10.transform.FindChild ("Ukuran_10_Input_Field").GetComponent<Image>().color = NewColor9;
					float NewG9 = 1;
					NewColor9 = (size10.transform.FindChild ("Ukuran_10_Input_Field").GetComponent<Image>().color );
					NewColor9.g = NewG9;
					size10.transform.FindChild ("Ukuran_10_Input_Field").GetComponent<Image>().color = NewColor9;
					float NewB9 = 1;
					NewColor9 = (size10.transform.FindChild ("Ukuran_10_Input_Field").GetComponent<Image>().color );
					NewColor9.b = NewB9;
					size10.transform.FindChild ("Ukuran_10_Input_Field").GetComponent<Image>().color = NewColor9;
					// With a bound of 10, this is the final step of the size loop.
					size10.transform.FindChild ("Ukuran_10_Input_Field").GetComponent<InputField>().enabled = true;
				}
			}
		}
		else if ( id == 1 ) {
			// id 1 is the colour group: colorOnMultipleToggle is shown and colorOffMultipleToggle
			// hidden before any row is visited, so the toggles change even when no rows are.
			colorOnMultipleToggle.SetActive ( true );
			colorOffMultipleToggle.SetActive ( false );
			// Same bound as the size loop. With amountMultipleVariety at 5, rows Warna_1 to
			// Warna_5 can be switched on and rows 6 to 10 are left as they are.
			for (int index1 = 0; index1 < amountMultipleVariety; index1++) {
				// Colour rows check the same activateOffN objects as the size rows, so an active
				// activateOff1 keeps size row 1, colour row 1 and type row 1 all unchanged.
				if ( index1 == 0 )
					if (activateOff1.active == true) { }
                    else {
					// Colour row 1 uses color1 and its child Warna_1_Input_Field; the recolouring
					// gives the same (1, 1, 1, a) result as in the size group.
					float NewR10 = 1;
					// As in the size group, the colour is read by value, changed on a local copy
					// and written back.
					Color NewColor10 = (color1.transform.FindChild ("Warna_1_Input_Field").GetComponent<Image>().color );
					NewColor10.r = NewR10;
					color1.transform.FindChild ("Warna_1_Input_Field").GetComponent<Image>().color = NewColor10;
					float NewG10 = 1;
					NewColor10 = (color1.transform.FindChild ("Warna_1_Input_Field").GetComponent<Image>().color );
					NewColor10.g = NewG10;
					color1.transform.FindChild ("Warna_1_Input_Field").GetComponent<Image>().color = NewColor10;
					float NewB10 = 1;
					NewColor10 = (color1.transform.FindChild ("Warna_1_Input_Field").GetComponent<Image>().color );
					NewColor10.b = NewB10;
					color1.transform.FindChild ("Warna_1_Input_Field").GetComponent<Image>().color = NewColor10;
					// Enabling happens last, after the Image is already white.
					color1.transform.FindChild ("Warna_1_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index1 == 1 )
					if (activateOff2.active == true) { }
                    else {
					// Colour row 2 is gated by activateOff2 and works on color2.
					float NewR11 = 1;
					Color NewColor11 = (color2.transform.FindChild ("Warna_2_Input_Field").GetComponent<Image>().color );
					NewColor11.r = NewR11;
					color2.transform.FindChild ("Warna_2_Input_Field").GetComponent<Image>().color = NewColor11;
					float NewG11 = 1;
					NewColor11 = (color2.transform.FindChild ("Warna_2_Input_Field").GetComponent<Image>().color );
					NewColor11.g = NewG11;
					color2.transform.FindChild ("Warna_2_Input_Field").GetComponent<Image>().color = NewColor11;
					float NewB11 = 1;
					NewColor11 = (color2.transform.FindChild ("Warna_2_Input_Field").GetComponent<Image>().color );
					NewColor11.b = NewB11;
					color2.transform.FindChild ("Warna_2_Input_Field").GetComponent<Image>().color = NewColor11;
					// If Warna_2_Input_Field is not a direct child of color2, this chain fails on
					// the null lookup.
					color2.transform.FindChild ("Warna_2_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index1 == 2 )
					if (activateOff3.active == true) { }
                    else {
					// Colour row 3 runs only for amountMultipleVariety of at least 3.
					float NewR12 = 1;
					Color NewColor12 = (color3.transform.FindChild ("Warna_3_Input_Field").GetComponent<Image>().color );
					NewColor12.r = NewR12;
					color3.transform.FindChild ("Warna_3_Input_Field").GetComponent<Image>().color = NewColor12;
					float NewG12 = 1;
					NewColor12 = (color3.transform.FindChild ("Warna_3_Input_Field").GetComponent<Image>().color );
					NewColor12.g = NewG12;
					color3.transform.FindChild ("Warna_3_Input_Field").GetComponent<Image>().color = NewColor12;
					float NewB12 = 1;
					NewColor12 = (color3.transform.FindChild ("Warna_3_Input_Field").GetComponent<Image>().color );
					NewColor12.b = NewB12;
					color3.transform.FindChild ("Warna_3_Input_Field").GetComponent<Image>().color = NewColor12;
					color3.transform.FindChild ("Warna_3_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index1 == 3 )
					if (activateOff4.active == true) { }
                    else {
					// Colour row 4 uses color4 and activateOff4.
					float NewR13 = 1;
					Color NewColor13 = (color4.transform.FindChild ("Warna_4_Input_Field").GetComponent<Image>().color );
					NewColor13.r = NewR13;
					color4.transform.FindChild ("Warna_4_Input_Field").GetComponent<Image>().color = NewColor13;
					float NewG13 = 1;
					NewColor13 = (color4.transform.FindChild ("Warna_4_Input_Field").GetComponent<Image>().color );
					NewColor13.g = NewG13;
					color4.transform.FindChild ("Warna_4_Input_Field").GetComponent<Image>().color = NewColor13;
					float NewB13 = 1;
					NewColor13 = (color4.transform.FindChild ("Warna_4_Input_Field").GetComponent<Image>().color );
					NewColor13.b = NewB13;
					color4.transform.FindChild ("Warna_4_Input_Field").GetComponent<Image>().color = NewColor13;
					color4.transform.FindChild ("Warna_4_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index1 == 4 )
					if (activateOff5.active == true) { }
                    else {
					// Colour row 5 uses color5 and activateOff5.
					float NewR14 = 1;
					Color NewColor14 = (color5.transform.FindChild ("Warna_5_Input_Field").GetComponent<Image>().color );
					NewColor14.r = NewR14;
					color5.transform.FindChild ("Warna_5_Input_Field").GetComponent<Image>().color = NewColor14;
					float NewG14 = 1;
					NewColor14 = (color5.transform.FindChild ("Warna_5_Input_Field").GetComponent<Image>().color );
					NewColor14.g = NewG14;
					color5.transform.FindChild ("Warna_5_Input_Field").GetComponent<Image>().color = NewColor14;
					float NewB14 = 1;
					NewColor14 = (color5.transform.FindChild ("Warna_5_Input_Field").GetComponent<Image>().color );
					NewColor14.b = NewB14;
					color5.transform.FindChild ("Warna_5_Input_Field").GetComponent<Image>().color = NewColor14;
					color5.transform.FindChild ("Warna_5_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index1 == 5 )
					if (activateOff6.active == true) { }
                    else {
					// Colour row 6 uses color6 and activateOff6.
					float NewR15 = 1;
					Color NewColor15 = (color6.transform.FindChild ("Warna_6_Input_Field").GetComponent<Image>().color );
					NewColor15.r = NewR15;
					color6.transform.FindChild ("Warna_6_Input_Field").GetComponent<Image>().color = NewColor15;
					float NewG15 = 1;
					NewColor15 = (color6.transform.FindChild ("Warna_6_Input_Field").GetComponent<Image>().color );
					NewColor15.g = NewG15;
					color6.transform.FindChild ("Warna_6_Input_Field").GetComponent<Image>().color = NewColor15;
					float NewB15 = 1;
					NewColor15 = (color6.transform.FindChild ("Warna_6_Input_Field").GetComponent<Image>().color );
					NewColor15.b = NewB15;
					color6.transform.FindChild ("Warna_6_Input_Field").GetComponent<Image>().color = NewColor15;
					color6.transform.FindChild ("Warna_6_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index1 == 6 )
					if (activateOff7.active == true) { }
                    else {
					// Colour row 7 uses color7 and activateOff7.
					float NewR16 = 1;
					Color NewColor16 = (color7.transform.FindChild ("Warna_7_Input_Field").GetComponent<Image>().color );
					NewColor16.r = NewR16;
					color7.transform.FindChild ("Warna_7_Input_Field").GetComponent<Image>().color = NewColor16;
					float NewG16 = 1;
					NewColor16 = (color7.transform.FindChild ("Warna_7_Input_Field").GetComponent<Image>().color );
					NewColor16.g = NewG16;
					color7.transform.FindChild ("Warna_7_Input_Field").GetComponent<Image>().color = NewColor16;
					float NewB16 = 1;
					NewColor16 = (color7.transform.FindChild ("Warna_7_Input_Field").GetComponent<Image>().color );
					NewColor16.b = NewB16;
					color7.transform.FindChild ("Warna_7_Input_Field").GetComponent<Image>().color = NewColor16;
					color7.transform.FindChild ("Warna_7_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index1 == 7 )
					if (activateOff8.active == true) { }
                    else {
					// Colour row 8 uses color8 and activateOff8.
					float NewR17 = 1;
					Color NewColor17 = (color8.transform.FindChild ("Warna_8_Input_Field").GetComponent<Image>().color );
					NewColor17.r = NewR17;
					color8.transform.FindChild ("Warna_8_Input_Field").GetComponent<Image>().color = NewColor17;
					float NewG17 = 1;
					NewColor17 = (color8.transform.FindChild ("Warna_8_Input_Field").GetComponent<Image>().color );
					NewColor17.g = NewG17;
					color8.transform.FindChild ("Warna_8_Input_Field").GetComponent<Image>().color = NewColor17;
					float NewB17 = 1;
					NewColor17 = (color8.transform.FindChild ("Warna_8_Input_Field").GetComponent<Image>().color );
					NewColor17.b = NewB17;
					color8.transform.FindChild ("Warna_8_Input_Field").GetComponent<Image>().color = NewColor17;
					color8.transform.FindChild ("Warna_8_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index1 == 8 )
					if (activateOff9.active == true) { }
                    else {
					// Colour row 9 uses color9 and activateOff9.
					float NewR18 = 1;
					Color NewColor18 = (color9.transform.FindChild ("Warna_9_Input_Field").GetComponent<Image>().color );
					NewColor18.r = NewR18;
					color9.transform.FindChild ("Warna_9_Input_Field").GetComponent<Image>().color = NewColor18;
					float NewG18 = 1;
					NewColor18 = (color9.transform.FindChild ("Warna_9_Input_Field").GetComponent<Image>().color );
					NewColor18.g = NewG18;
					color9.transform.FindChild ("Warna_9_Input_Field").GetComponent<Image>().color = NewColor18;
					float NewB18 = 1;
					NewColor18 = (color9.transform.FindChild ("Warna_9_Input_Field").GetComponent<Image>().color );
					NewColor18.b = NewB18;
					color9.transform.FindChild ("Warna_9_Input_Field").GetComponent<Image>().color = NewColor18;
					color9.transform.FindChild ("Warna_9_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index1 == 9 )
					if (activateOff10.active == true) { continue; }
                    else {
					// Colour row 10 is the last colour row. As in the size group, its active case
					// uses continue, which skips the row just as the empty blocks do.
					float NewR19 = 1;
					Color NewColor19 = (color10.transform.FindChild ("Warna_10_Input_Field").GetComponent<Image>().color );
					NewColor19.r = NewR19;
					color10.transform.FindChild ("Warna_10_Input_Field").GetComponent<Image>().color = NewColor19;
					float NewG19 = 1;
					NewColor19 = (color10.transform.FindChild ("Warna_10_Input_Field").GetComponent<Image>().color );
					NewColor19.g = NewG19;
					color10.transform.FindChild ("Warna_10_Input_Field").GetComponent<Image>().color = NewColor19;
					float NewB19 = 1;
					NewColor19 = (color10.transform.FindChild ("Warna_10_Input_Field").GetComponent<Image>().color );
					NewColor19.b = NewB19;
					color10.transform.FindChild ("Warna_10_Input_Field").GetComponent<Image>().color = NewColor19;
					// This is the last step of the colour loop when amountMultipleVariety is 10 or
					// more.
					color10.transform.FindChild ("Warna_10_Input_Field").GetComponent<InputField>().enabled = true;
				}
			}
		}
		else if ( id == 2 ) {
			// id 2 is the type group, whose rows sit under type1 to type10 with children named
			// Tipe_N_Input_Field. Its toggle pair is swapped first, as in the other two groups.
			typeOnMultipleToggle.SetActive ( true );
			typeOffMultipleToggle.SetActive ( false );
			// The type loop uses the same amountMultipleVariety bound and the same activateOffN
			// gates, so with a bound of 2 and activateOff1 active, only Tipe_2 is switched on.
			for (int index2 = 0; index2 < amountMultipleVariety; index2++) {
				// The nested if/else pairing here is the same as in the size chain; each pass
				// considers at most one row.
				if ( index2 == 0 )
					if (activateOff1.active == true) { }
                    else {
					// Type row 1 keeps its alpha and gets white RGB, the same as size and colour
					// row 1.
					float NewR20 = 1;
					Color NewColor20 = (type1.transform.FindChild ("Tipe_1_Input_Field").GetComponent<Image>().color );
					NewColor20.r = NewR20;
					type1.transform.FindChild ("Tipe_1_Input_Field").GetComponent<Image>().color = NewColor20;
					float NewG20 = 1;
					NewColor20 = (type1.transform.FindChild ("Tipe_1_Input_Field").GetComponent<Image>().color );
					NewColor20.g = NewG20;
					type1.transform.FindChild ("Tipe_1_Input_Field").GetComponent<Image>().color = NewColor20;
					float NewB20 = 1;
					NewColor20 = (type1.transform.FindChild ("Tipe_1_Input_Field").GetComponent<Image>().color );
					NewColor20.b = NewB20;
					type1.transform.FindChild ("Tipe_1_Input_Field").GetComponent<Image>().color = NewColor20;
					// Type row 1 accepts input again from here on.
					type1.transform.FindChild ("Tipe_1_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index2 == 1 )
					if (activateOff2.active == true) { }
                    else {
					// Type row 2 uses type2 and activateOff2.
					float NewR21 = 1;
					Color NewColor21 = (type2.transform.FindChild ("Tipe_2_Input_Field").GetComponent<Image>().color );
					NewColor21.r = NewR21;
					type2.transform.FindChild ("Tipe_2_Input_Field").GetComponent<Image>().color = NewColor21;
					float NewG21 = 1;
					NewColor21 = (type2.transform.FindChild ("Tipe_2_Input_Field").GetComponent<Image>().color );
					NewColor21.g = NewG21;
					type2.transform.FindChild ("Tipe_2_Input_Field").GetComponent<Image>().color = NewColor21;
					float NewB21 = 1;
					NewColor21 = (type2.transform.FindChild ("Tipe_2_Input_Field").GetComponent<Image>().color );
					NewColor21.b = NewB21;
					type2.transform.FindChild ("Tipe_2_Input_Field").GetComponent<Image>().color = NewColor21;
					type2.transform.FindChild ("Tipe_2_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index2 == 2 )
					if (activateOff3.active == true) { }
                    else {
					// Type row 3 uses type3 and activateOff3.
					float NewR22 = 1;
					Color NewColor22 = (type3.transform.FindChild ("Tipe_3_Input_Field").GetComponent<Image>().color );
					NewColor22.r = NewR22;
					type3.transform.FindChild ("Tipe_3_Input_Field").GetComponent<Image>().color = NewColor22;
					float NewG22 = 1;
					NewColor22 = (type3.transform.FindChild ("Tipe_3_Input_Field").GetComponent<Image>().color );
					NewColor22.g = NewG22;
					type3.transform.FindChild ("Tipe_3_Input_Field").GetComponent<Image>().color = NewColor22;
					float NewB22 = 1;
					NewColor22 = (type3.transform.FindChild ("Tipe_3_Input_Field").GetComponent<Image>().color );
					NewColor22.b = NewB22;
					type3.transform.FindChild ("Tipe_3_Input_Field").GetComponent<Image>().color = NewColor22;
					type3.transform.FindChild ("Tipe_3_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index2 == 3 )
					if (activateOff4.active == true) { }
                    else {
					// Type row 4 uses type4 and activateOff4.
					float NewR23 = 1;
					Color NewColor23 = (type4.transform.FindChild ("Tipe_4_Input_Field").GetComponent<Image>().color );
					NewColor23.r = NewR23;
					type4.transform.FindChild ("Tipe_4_Input_Field").GetComponent<Image>().color = NewColor23;
					float NewG23 = 1;
					NewColor23 = (type4.transform.FindChild ("Tipe_4_Input_Field").GetComponent<Image>().color );
					NewColor23.g = NewG23;
					type4.transform.FindChild ("Tipe_4_Input_Field").GetComponent<Image>().color = NewColor23;
					float NewB23 = 1;
					NewColor23 = (type4.transform.FindChild ("Tipe_4_Input_Field").GetComponent<Image>().color );
					NewColor23.b = NewB23;
					type4.transform.FindChild ("Tipe_4_Input_Field").GetComponent<Image>().color = NewColor23;
					type4.transform.FindChild ("Tipe_4_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index2 == 4 )
					if (activateOff5.active == true) { }
                    else {
					// Type row 5 uses type5 and activateOff5.
					float NewR24 = 1;
					Color NewColor24 = (type5.transform.FindChild ("Tipe_5_Input_Field").GetComponent<Image>().color );
					NewColor24.r = NewR24;
					type5.transform.FindChild ("Tipe_5_Input_Field").GetComponent<Image>().color = NewColor24;
					float NewG24 = 1;
					NewColor24 = (type5.transform.FindChild ("Tipe_5_Input_Field").GetComponent<Image>().color );
					NewColor24.g = NewG24;
					type5.transform.FindChild ("Tipe_5_Input_Field").GetComponent<Image>().color = NewColor24;
					float NewB24 = 1;
					NewColor24 = (type5.transform.FindChild ("Tipe_5_Input_Field").GetComponent<Image>().color );
					NewColor24.b = NewB24;
					type5.transform.FindChild ("Tipe_5_Input_Field").GetComponent<Image>().color = NewColor24;
					type5.transform.FindChild ("Tipe_5_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index2 == 5 )
					if (activateOff6.active == true) { }
                    else {
					// Type row 6 uses type6 and activateOff6.
					float NewR25 = 1;
					Color NewColor25 = (type6.transform.FindChild ("Tipe_6_Input_Field").GetComponent<Image>().color );
					NewColor25.r = NewR25;
					type6.transform.FindChild ("Tipe_6_Input_Field").GetComponent<Image>().color = NewColor25;
					float NewG25 = 1;
					NewColor25 = (type6.transform.FindChild ("Tipe_6_Input_Field").GetComponent<Image>().color );
					NewColor25.g = NewG25;
					type6.transform.FindChild ("Tipe_6_Input_Field").GetComponent<Image>().color = NewColor25;
					float NewB25 = 1;
					NewColor25 = (type6.transform.FindChild ("Tipe_6_Input_Field").GetComponent<Image>().color );
					NewColor25.b = NewB25;
					type6.transform.FindChild ("Tipe_6_Input_Field").GetComponent<Image>().color = NewColor25;
					type6.transform.FindChild ("Tipe_6_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index2 == 6 )
					if (activateOff7.active == true) { }
                    else {
					// Type row 7 uses type7 and activateOff7.
					float NewR26 = 1;
					Color NewColor26 = (type7.transform.FindChild ("Tipe_7_Input_Field").GetComponent<Image>().color );
					NewColor26.r = NewR26;
					type7.transform.FindChild ("Tipe_7_Input_Field").GetComponent<Image>().color = NewColor26;
					float NewG26 = 1;
					NewColor26 = (type7.transform.FindChild ("Tipe_7_Input_Field").GetComponent<Image>().color );
					NewColor26.g = NewG26;
					type7.transform.FindChild ("Tipe_7_Input_Field").GetComponent<Image>().color = NewColor26;
					float NewB26 = 1;
					NewColor26 = (type7.transform.FindChild ("Tipe_7_Input_Field").GetComponent<Image>().color );
					NewColor26.b = NewB26;
					type7.transform.FindChild ("Tipe_7_Input_Field").GetComponent<Image>().color = NewColor26;
					type7.transform.FindChild ("Tipe_7_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index2 == 7 )
					if (activateOff8.active == true) { }
                    else {
					// Type row 8 uses type8 and activateOff8.
					float NewR27 = 1;
					Color NewColor27 = (type8.transform.FindChild ("Tipe_8_Input_Field").GetComponent<Image>().color );
					NewColor27.r = NewR27;
					type8.transform.FindChild ("Tipe_8_Input_Field").GetComponent<Image>().color = NewColor27;
					float NewG27 = 1;
					NewColor27 = (type8.transform.FindChild ("Tipe_8_Input_Field").GetComponent<Image>().color );
					NewColor27.g = NewG27;
					type8.transform.FindChild ("Tipe_8_Input_Field").GetComponent<Image>().color = NewColor27;
					float NewB27 = 1;
					NewColor27 = (type8.transform.FindChild ("Tipe_8_Input_Field").GetComponent<Image>().color );
					NewColor27.b = NewB27;
					type8.transform.FindChild ("Tipe_8_Input_Field").GetComponent<Image>().color = NewColor27;
					type8.transform.FindChild ("Tipe_8_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index2 == 8 )
					if (activateOff9.active == true) { }
                    else {
					// Type row 9 uses type9 and activateOff9.
					float NewR28 = 1;
					Color NewColor28 = (type9.transform.FindChild ("Tipe_9_Input_Field").GetComponent<Image>().color );
					NewColor28.r = NewR28;
					type9.transform.FindChild ("Tipe_9_Input_Field").GetComponent<Image>().color = NewColor28;
					float NewG28 = 1;
					NewColor28 = (type9.transform.FindChild ("Tipe_9_Input_Field").GetComponent<Image>().color );
					NewColor28.g = NewG28;
					type9.transform.FindChild ("Tipe_9_Input_Field").GetComponent<Image>().color = NewColor28;
					float NewB28 = 1;
					NewColor28 = (type9.transform.FindChild ("Tipe_9_Input_Field").GetComponent<Image>().color );
					NewColor28.b = NewB28;
					type9.transform.FindChild ("Tipe_9_Input_Field").GetComponent<Image>().color = NewColor28;
					type9.transform.FindChild ("Tipe_9_Input_Field").GetComponent<InputField>().enabled = true;
				}
				else if ( index2 == 9 )
					if (activateOff10.active == true) { continue; }
                    else {
					// Type row 10 is the last row of the last group. Its continue in the active
					// case ends the pass with the row untouched.
					float NewR29 = 1;
					Color NewColor29 = (type10.transform.FindChild ("Tipe_10_Input_Field").GetComponent<Image>().color );
					NewColor29.r = NewR29;
					type10.transform.FindChild ("Tipe_10_Input_Field").GetComponent<Image>().color = NewColor29;
					float NewG29 = 1;
					NewColor29 = (type10.transform.FindChild ("Tipe_10_Input_Field").GetComponent<Image>().color );
					NewColor29.g = NewG29;
					type10.transform.FindChild ("Tipe_10_Input_Field").GetComponent<Image>().color = NewColor29;
					float NewB29 = 1;
					NewColor29 = (type10.transform.FindChild ("Tipe_10_Input_Field").GetComponent<Image>().color );
					NewColor29.b = NewB29;
					type10.transform.FindChild ("Tipe_10_Input_Field").GetComponent<Image>().color = NewColor29;
					// This is the final step of the method. Nothing after the three group branches
					// runs, so the method returns once the chosen group's loop ends.
					type10.transform.FindChild ("Tipe_10_Input_Field").GetComponent<InputField>().enabled = true;
				}
			}
		}
	}
}
