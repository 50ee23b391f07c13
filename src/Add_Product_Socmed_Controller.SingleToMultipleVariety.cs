/*
 * Switches the product form from its single-variety layout to its multiple-variety layout.
 * FromSingleToMultipleVariety hides one panel and shows the other. It pushes the Return_Policy
 * block, the Share block and Tambah_Variasi_Button downward and enlarges Share's parent so the
 * extra rows fit. Its id argument then picks which attribute column (size, color or type) gets its
 * On toggle shown and its input fields whitened and enabled. Finally it activates the row objects
 * for each index below amountMultipleVariety, up to ten rows. amountMultipleVariety and the
 * numbered per-row GameObject fields are class state that must already be assigned, because every
 * step reads them.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Add_Product_Socmed_Controller : MonoBehaviour {

	/// <summary>
	/// id selects the attribute that varies across rows: 0 for the size column, 1 for color, 2 for
	/// type. Any other value skips the toggle changes and the input-field enabling, but the layout
	/// shift and row activation still run. The method returns nothing and works only on scene
	/// objects. Every offset is applied relative to the current position, so calling it twice
	/// shifts the layout twice.
	/// </summary>
	public virtual void  FromSingleToMultipleVariety ( int id  ){
		// The panel switch comes before any GameObject.Find lookup below. Find only returns active
		// objects, so a looked-up element that sits under multipleVariety can only be found after
		// this activation.
		singleVariety.SetActive(false);
		multipleVariety.SetActive(true);
		// There are four loop counters, one for each loop below (size, color, type, row
		// activation). Each for statement resets its own counter to zero, so the loops do not
		// depend on these starting values.
		int i= 0;

		int a= 0;

		int j= 0;

		int y= 0;
		// Moves Return_Policy down by a fixed 140 units plus 86 for each row beyond the first.
		// With amountMultipleVariety = 3 the offset is 140 + 86 * 2 = 312, so an anchored y of
		// -500 becomes -812. GameObject.Find runs again on each read and write, so the name must
		// resolve to an active object every time, or the GetComponent call on null throws a
		// NullReferenceException.
		float returnPolicyPosY = GameObject.Find("Return_Policy").GetComponent<RectTransform>().anchoredPosition.y - (140 + 86 * (amountMultipleVariety - 1));
		// anchoredPosition is a Vector2 struct returned by value, so its y cannot be assigned in
		// place. The code copies the vector, replaces y with the value computed above, and writes
		// the whole vector back.
		Vector2 returnPolicyPos = GameObject.Find("Return_Policy").GetComponent<RectTransform>().anchoredPosition;
		returnPolicyPos.y = returnPolicyPosY;
		// Only y changes; the x offset read above is written back unchanged.
		GameObject.Find("Return_Policy").GetComponent<RectTransform>().anchoredPosition = returnPolicyPos;
		// Share shifts by exactly the same amount as Return_Policy, so the vertical gap between
		// the two blocks stays as it was. For a single row the offset is 140 + 86 * 0 = 140.
		float sharePosY = GameObject.Find("Share").GetComponent<RectTransform>().anchoredPosition.y - (140 + 86 * (amountMultipleVariety - 1));
		Vector2 sharePos = GameObject.Find("Share").GetComponent<RectTransform>().anchoredPosition;
		sharePos.y = sharePosY;
		GameObject.Find("Share").GetComponent<RectTransform>().anchoredPosition = sharePos;
		// The add button shifts by 86 for each row beyond the first, with no 140 base. With 3 rows
		// it moves 172 while Return_Policy and Share move 312, so those two blocks always end up
		// 140 further down than the button relative to where they started.
		float tambahVarPosY = GameObject.Find("Tambah_Variasi_Button").GetComponent<RectTransform>().anchoredPosition.y - (86 * (amountMultipleVariety - 1));
		Vector2 tambahVarPos = GameObject.Find("Tambah_Variasi_Button").GetComponent<RectTransform>().anchoredPosition;
		tambahVarPos.y = tambahVarPosY;
		GameObject.Find("Tambah_Variasi_Button").GetComponent<RectTransform>().anchoredPosition = tambahVarPos;
		// Share's parent grows by 86 in sizeDelta.y for every row, including the first. That is
		// one row more than the 86 * (n - 1) used for the button, so 3 rows add 258. sizeDelta.y
		// is the height only when the parent's anchors do not stretch vertically.
		float contentHeight = GameObject.Find("Share").transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta.y + (86 * amountMultipleVariety);
		// sizeDelta is also a struct copy, so it is read, edited and assigned back; only y
		// changes.
		Vector2 contentSize = GameObject.Find("Share").transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta;
		contentSize.y = contentHeight;
		GameObject.Find("Share").transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta = contentSize;
		// Chooses the attribute column. Each of the three branches shows exactly one On toggle and
		// shows the Off toggle for the other two. For ids 0, 1 and 2 the six toggle objects
		// therefore always end in a one-of-three pattern.
		if(id == 0){
			// Size branch: the size On object is shown and its Off counterpart hidden, while color
			// and type show their Off objects.
			sizeOnMultipleToggle.SetActive(true);
			sizeOffMultipleToggle.SetActive(false);
			colorOnMultipleToggle.SetActive(false);
			colorOffMultipleToggle.SetActive(true);
			typeOnMultipleToggle.SetActive(false);
			typeOffMultipleToggle.SetActive(true);
			// Walks row indices 0 to amountMultipleVariety - 1 and sends each one to its own sizeN
			// field through the if/else chain, because the rows are separate fields rather than a
			// collection. Indices 10 and above match no branch, so at most ten rows are touched.
			// An amount of 0 or less runs no iterations and leaves every size field as it was.
			for(i=0; i<amountMultipleVariety; i++){
				// Index 0 maps to size1 and its child Ukuran_1_Input_Field. Each later index k
				// maps to size(k+1) and Ukuran_(k+1)_Input_Field with the same steps.
				if(i == 0){
					// Red, green and blue are each set to 1 in turn, and alpha is never touched.
					// Together they make the field's tint white while keeping its transparency: a
					// color of (0.6, 0.6, 0.6, 0.8) ends as (1, 1, 1, 0.8).
					float sizeInputR = 1;
					// Transform.FindChild looks the input field up by name among size1's children,
					// and it runs again on every access. Image.color is a Color struct returned by
					// value, so each channel change is a read, edit and write-back.
					Color sizeInputColor1 = size1.transform.FindChild("Ukuran_1_Input_Field").GetComponent<Image>().color;
					// Only the red channel changes in this round. Green and blue follow in
					// separate rounds, and each round re-reads the color written by the previous
					// one, so earlier channel changes are kept.
					sizeInputColor1.r = sizeInputR;
					size1.transform.FindChild("Ukuran_1_Input_Field").GetComponent<Image>().color = sizeInputColor1;
					float sizeInputG = 1;
					Color sizeInputColor2 = size1.transform.FindChild("Ukuran_1_Input_Field").GetComponent<Image>().color;
					sizeInputColor2.g = sizeInputG;
					size1.transform.FindChild("Ukuran_1_Input_Field").GetComponent<Image>().color = sizeInputColor2;
					float sizeInputB = 1;
					Color sizeInputColor3 = size1.transform.FindChild("Ukuran_1_Input_Field").GetComponent<Image>().color;
					sizeInputColor3.b = sizeInputB;
					size1.transform.FindChild("Ukuran_1_Input_Field").GetComponent<Image>().color = sizeInputColor3;
					// Enabling the InputField component makes this row's size value editable.
					// Color and type fields are neither recolored nor enabled in this branch, so
					// they keep whatever tint and enabled state they already had.
					size1.transform.FindChild("Ukuran_1_Input_Field").GetComponent<InputField>().enabled = true;
				}else{
					// Index 1 does the same whitening and enabling for size2's
					// Ukuran_2_Input_Field.
					if(i == 1){
						float sizeInputR = 1;
						Color sizeInputColor1 = size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color;
						sizeInputColor1.r = sizeInputR;
						size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color = sizeInputColor1;
						float sizeInputG = 1;
						Color sizeInputColor2 = size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color;
						sizeInputColor2.g = sizeInputG;
						size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color = sizeInputColor2;
						float sizeInputB = 1;
						Color sizeInputColor3 = size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color;
						sizeInputColor3.b = sizeInputB;
						size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color = sizeInputColor3;
						size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<InputField>().enabled = true;
					}else{
						// Index 2 reaches size3 only after the tests for 0 and 1 fail. Each row's
						// branch sits one else deeper, so index k is reached after k failed
						// comparisons.
						if(i == 2){
							float sizeInputR = 1;
							Color sizeInputColor1 = size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color;
							sizeInputColor1.r = sizeInputR;
							size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color = sizeInputColor1;
							float sizeInputG = 1;
							Color sizeInputColor2 = size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color;
							sizeInputColor2.g = sizeInputG;
							size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color = sizeInputColor2;
							float sizeInputB = 1;
							Color sizeInputColor3 = size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color;
							sizeInputColor3.b = sizeInputB;
							size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color = sizeInputColor3;
							size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<InputField>().enabled = true;
						}else{
							// Index 3, the fourth row, whitens and enables Ukuran_4_Input_Field
							// under size4.
							if(i == 3){
								float sizeInputR = 1;
								Color sizeInputColor1 = size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color;
								sizeInputColor1.r = sizeInputR;
								size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color = sizeInputColor1;
								float sizeInputG = 1;
								Color sizeInputColor2 = size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color;
								sizeInputColor2.g = sizeInputG;
								size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color = sizeInputColor2;
								float sizeInputB = 1;
								Color sizeInputColor3 = size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color;
								sizeInputColor3.b = sizeInputB;
								size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color = sizeInputColor3;
								size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<InputField>().enabled = true;
							}else{
								// Index 4 targets size5. The child name tracks the field number
								// through size10.
								if(i == 4){
									float sizeInputR = 1;
									Color sizeInputColor1 = size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color;
									sizeInputColor1.r = sizeInputR;
									size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color = sizeInputColor1;
									float sizeInputG = 1;
									Color sizeInputColor2 = size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color;
									sizeInputColor2.g = sizeInputG;
									size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color = sizeInputColor2;
									float sizeInputB = 1;
									Color sizeInputColor3 = size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color;
									sizeInputColor3.b = sizeInputB;
									size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color = sizeInputColor3;
									size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<InputField>().enabled = true;
								}else{
									if(i == 5){
										float sizeInputR = 1;
										Color sizeInputColor1 = size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color;
										sizeInputColor1.r = sizeInputR;
										size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color = sizeInputColor1;
										float sizeInputG = 1;
										Color sizeInputColor2 = size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color;
										sizeInputColor2.g = sizeInputG;
										size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color = sizeInputColor2;
										float sizeInputB = 1;
										Color sizeInputColor3 = size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color;
										sizeInputColor3.b = sizeInputB;
										size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color = sizeInputColor3;
										size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<InputField>().enabled = true;
									}else{
										// Index 6 goes to size7. The child name must match the
										// field number exactly; otherwise FindChild returns null
										// and the GetComponent call that follows throws.
										if(i == 6){
											float sizeInputR = 1;
											Color sizeInputColor1 = size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color;
											sizeInputColor1.r = sizeInputR;
											size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color = sizeInputColor1;
											float sizeInputG = 1;
											Color sizeInputColor2 = size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color;
											sizeInputColor2.g = sizeInputG;
											size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color = sizeInputColor2;
											float sizeInputB = 1;
											Color sizeInputColor3 = size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color;
											sizeInputColor3.b = sizeInputB;
											size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color = sizeInputColor3;
											size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<InputField>().enabled = true;
										}else{
											if(i == 7){
												float sizeInputR = 1;
												Color sizeInputColor1 = size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color;
												sizeInputColor1.r = sizeInputR;
												size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color = sizeInputColor1;
												float sizeInputG = 1;
												Color sizeInputColor2 = size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color;
												sizeInputColor2.g = sizeInputG;
												size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color = sizeInputColor2;
												float sizeInputB = 1;
												Color sizeInputColor3 = size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color;
												sizeInputColor3.b = sizeInputB;
												size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color = sizeInputColor3;
												size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<InputField>().enabled = true;
											}else{
												// Index 8 goes to size9 and Ukuran_9_Input_Field.
												if(i == 8){
													float sizeInputR = 1;
													Color sizeInputColor1 = size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color;
													sizeInputColor1.r = sizeInputR;
													size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color = sizeInputColor1;
													float sizeInputG = 1;
													Color sizeInputColor2 = size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color;
													sizeInputColor2.g = sizeInputG;
													size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color = sizeInputColor2;
													float sizeInputB = 1;
													Color sizeInputColor3 = size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color;
													sizeInputColor3.b = sizeInputB;
													size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color = sizeInputColor3;
													size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<InputField>().enabled = true;
												}else{
													// Index 9, mapped to size10, is the last handled
													// index. There is no else after it, so any higher
													// index does nothing in this loop.
													if(i == 9){
														float sizeInputR = 1;
														Color sizeInputColor1 = size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color;
														sizeInputColor1.r = sizeInputR;
														size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color = sizeInputColor1;
														float sizeInputG = 1;
														Color sizeInputColor2 = size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color;
														sizeInputColor2.g = sizeInputG;
														size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color = sizeInputColor2;
														float sizeInputB = 1;
														Color sizeInputColor3 = size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color;
														sizeInputColor3.b = sizeInputB;
														size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color = sizeInputColor3;
														// Enabling the tenth size field completes the size
														// column; no later field exists for this loop to
														// reach.
														size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<InputField>().enabled = true;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}else{
			// Color branch: id 1 shows only the color On toggle. It then enables the color input
			// field of each existing row.
			if(id == 1){
				sizeOnMultipleToggle.SetActive(false);
				sizeOffMultipleToggle.SetActive(true);
				colorOnMultipleToggle.SetActive(true);
				colorOffMultipleToggle.SetActive(false);
				typeOnMultipleToggle.SetActive(false);
				typeOffMultipleToggle.SetActive(true);
				// Uses the same dispatch as the size loop, with its own counter a; row a maps to
				// color(a+1). For amountMultipleVariety = 2, only color1 and color2 are whitened
				// and enabled.
				for(a=0; a<amountMultipleVariety; a++){
					if(a == 0){
						float colorInputR1 = 1;
						// Color fields are found by the child name Warna_N_Input_Field under
						// colorN. The same three read-edit-write rounds set red, green and blue to
						// 1.
						Color colorInputColor1 = color1.transform.FindChild("Warna_1_Input_Field").GetComponent<Image>().color;
						colorInputColor1.r = colorInputR1;
						color1.transform.FindChild("Warna_1_Input_Field").GetComponent<Image>().color = colorInputColor1;
						float colorInputG1 = 1;
						Color colorInputColor2 = color1.transform.FindChild("Warna_1_Input_Field").GetComponent<Image>().color;
						colorInputColor2.g = colorInputG1;
						color1.transform.FindChild("Warna_1_Input_Field").GetComponent<Image>().color = colorInputColor2;
						float colorInputB1 = 1;
						Color colorInputColor3 = color1.transform.FindChild("Warna_1_Input_Field").GetComponent<Image>().color;
						colorInputColor3.b = colorInputB1;
						color1.transform.FindChild("Warna_1_Input_Field").GetComponent<Image>().color = colorInputColor3;
						// After this, color1's input field accepts edits, and its Image tint is
						// white with the original alpha.
						color1.transform.FindChild("Warna_1_Input_Field").GetComponent<InputField>().enabled = true;
					}else{
						// Index 1 targets color2 and Warna_2_Input_Field.
						if(a == 1){
							float colorInputR2 = 1;
							Color colorInputColor1 = color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color;
							colorInputColor1.r = colorInputR2;
							color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color = colorInputColor1;
							float colorInputG2 = 1;
							Color colorInputColor2 = color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color;
							colorInputColor2.g = colorInputG2;
							color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color = colorInputColor2;
							float colorInputB2 = 1;
							Color colorInputColor3 = color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color;
							colorInputColor3.b = colorInputB2;
							color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color = colorInputColor3;
							color2.transform.FindChild("Warna_2_Input_Field").GetComponent<InputField>().enabled = true;
						}else{
							// Index 2 targets color3. As in the size chain, each test is reached
							// only after every lower index has failed.
							if(a == 2){
								float colorInputR3 = 1;
								Color colorInputColor1 = color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color;
								colorInputColor1.r = colorInputR3;
								color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color = colorInputColor1;
								float colorInputG3 = 1;
								Color colorInputColor2 = color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color;
								colorInputColor2.g = colorInputG3;
								color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color = colorInputColor2;
								float colorInputB3 = 1;
								Color colorInputColor3 = color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color;
								colorInputColor3.b = colorInputB3;
								color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color = colorInputColor3;
								color3.transform.FindChild("Warna_3_Input_Field").GetComponent<InputField>().enabled = true;
							}else{
								if(a == 3){
									float colorInputR4 = 1;
									Color colorInputColor1 = color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color;
									colorInputColor1.r = colorInputR4;
									color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color = colorInputColor1;
									float colorInputG4 = 1;
									Color colorInputColor2 = color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color;
									colorInputColor2.g = colorInputG4;
									color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color = colorInputColor2;
									float colorInputB4 = 1;
									Color colorInputColor3 = color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color;
									colorInputColor3.b = colorInputB4;
									color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color = colorInputColor3;
									color4.transform.FindChild("Warna_4_Input_Field").GetComponent<InputField>().enabled = true;
								}else{
									if(a == 4){
										float colorInputR5 = 1;
										Color colorInputColor1 = color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color;
										colorInputColor1.r = colorInputR5;
										color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color = colorInputColor1;
										float colorInputG5 = 1;
										Color colorInputColor2 = color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color;
										colorInputColor2.g = colorInputG5;
										color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color = colorInputColor2;
										float colorInputB5 = 1;
										Color colorInputColor3 = color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color;
										colorInputColor3.b = colorInputB5;
										color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color = colorInputColor3;
										color5.transform.FindChild("Warna_5_Input_Field").GetComponent<InputField>().enabled = true;
									}else{
										if(a == 5){
											float colorInputR6 = 1;
											Color colorInputColor1 = color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color;
											colorInputColor1.r = colorInputR6;
											color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color = colorInputColor1;
											float colorInputG6 = 1;
											Color colorInputColor2 = color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color;
											colorInputColor2.g = colorInputG6;
											color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color = colorInputColor2;
											float colorInputB6 = 1;
											Color colorInputColor3 = color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color;
											colorInputColor3.b = colorInputB6;
											color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color = colorInputColor3;
											color6.transform.FindChild("Warna_6_Input_Field").GetComponent<InputField>().enabled = true;
										}else{
											// Index 6 targets color7 and Warna_7_Input_Field.
											if(a == 6){
												float colorInputR7 = 1;
												Color colorInputColor1 = color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color;
												colorInputColor1.r = colorInputR7;
												color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color = colorInputColor1;
												float colorInputG7 = 1;
												Color colorInputColor2 = color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color;
												colorInputColor2.g = colorInputG7;
												color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color = colorInputColor2;
												float colorInputB7 = 1;
												Color colorInputColor3 = color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color;
												colorInputColor3.b = colorInputB7;
												color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color = colorInputColor3;
												color7.transform.FindChild("Warna_7_Input_Field").GetComponent<InputField>().enabled = true;
											}else{
												if(a == 7){
													float colorInputR8 = 1;
													Color colorInputColor1 = color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color;
													colorInputColor1.r = colorInputR8;
													color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color = colorInputColor1;
													float colorInputG8 = 1;
													Color colorInputColor2 = color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color;
													colorInputColor2.g = colorInputG8;
													color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color = colorInputColor2;
													float colorInputB8 = 1;
													Color colorInputColor3 = color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color;
													colorInputColor3.b = colorInputB8;
													color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color = colorInputColor3;
													color8.transform.FindChild("Warna_8_Input_Field").GetComponent<InputField>().enabled = true;
												}else{
													if(a == 8){
														float colorInputR9 = 1;
														Color colorInputColor1 = color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color;
														colorInputColor1.r = colorInputR9;
														color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color = colorInputColor1;
														float colorInputG9 = 1;
														Color colorInputColor2 = color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color;
														colorInputColor2.g = colorInputG9;
														color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color = colorInputColor2;
														float colorInputB9 = 1;
														Color colorInputColor3 = color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color;
														colorInputColor3.b = colorInputB9;
														color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color = colorInputColor3;
														color9.transform.FindChild("Warna_9_Input_Field").GetComponent<InputField>().enabled = true;
													}else{
														// Index 9 maps to color10, the last color field;
														// rows beyond ten get no color field enabled.
														if(a == 9){
															float colorInputR10 = 1;
															Color colorInputColor1 = color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color;
															colorInputColor1.r = colorInputR10;
															color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color = colorInputColor1;
															float colorInputG10 = 1;
															Color colorInputColor2 = color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color;
															colorInputColor2.g = colorInputG10;
															color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color = colorInputColor2;
															float colorInputB10 = 1;
															Color colorInputColor3 = color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color;
															colorInputColor3.b = colorInputB10;
															color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color = colorInputColor3;
															color10.transform.FindChild("Warna_10_Input_Field").GetComponent<InputField>().enabled = true;
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}else{
				// Type branch for id 2. An id outside 0 to 2 falls past this test with no else, so
				// no toggle or input field changes for it.
				if(id == 2){
					// Only the type On object is shown; size and color show their Off objects.
					sizeOnMultipleToggle.SetActive(false);
					sizeOffMultipleToggle.SetActive(true);
					colorOnMultipleToggle.SetActive(false);
					colorOffMultipleToggle.SetActive(true);
					typeOnMultipleToggle.SetActive(true);
					typeOffMultipleToggle.SetActive(false);
					// Counter j walks the type rows. With amountMultipleVariety = 4, the input
					// fields under type1 to type4 are enabled, and type5 onward are left alone.
					for(j=0; j<amountMultipleVariety; j++){
						if(j == 0){
							float typeInputR1 = 1;
							// Type fields use the child name Tipe_N_Input_Field under typeN. The
							// whitening steps match those of the size and color columns.
							Color typeInputColor1 = type1.transform.FindChild("Tipe_1_Input_Field").GetComponent<Image>().color;
							typeInputColor1.r = typeInputR1;
							type1.transform.FindChild("Tipe_1_Input_Field").GetComponent<Image>().color = typeInputColor1;
							float typeInputG1 = 1;
							Color typeInputColor2 = type1.transform.FindChild("Tipe_1_Input_Field").GetComponent<Image>().color;
							typeInputColor2.g = typeInputG1;
							type1.transform.FindChild("Tipe_1_Input_Field").GetComponent<Image>().color = typeInputColor2;
							float typeInputB1 = 1;
							Color typeInputColor3 = type1.transform.FindChild("Tipe_1_Input_Field").GetComponent<Image>().color;
							typeInputColor3.b = typeInputB1;
							type1.transform.FindChild("Tipe_1_Input_Field").GetComponent<Image>().color = typeInputColor3;
							type1.transform.FindChild("Tipe_1_Input_Field").GetComponent<InputField>().enabled = true;
						}else{
							if(j == 1){
								float typeInputR2 = 1;
								Color typeInputColor1 = type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color;
								typeInputColor1.r = typeInputR2;
								type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color = typeInputColor1;
								float typeInputG2 = 1;
								Color typeInputColor2 = type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color;
								typeInputColor2.g = typeInputG2;
								type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color = typeInputColor2;
								float typeInputB2 = 1;
								Color typeInputColor3 = type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color;
								typeInputColor3.b = typeInputB2;
								type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color = typeInputColor3;
								type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<InputField>().enabled = true;
							}else{
								if(j == 2){
									float typeInputR3 = 1;
									Color typeInputColor1 = type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color;
									typeInputColor1.r = typeInputR3;
									type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color = typeInputColor1;
									float typeInputG3 = 1;
									Color typeInputColor2 = type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color;
									typeInputColor2.g = typeInputG3;
									type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color = typeInputColor2;
									float typeInputB3 = 1;
									Color typeInputColor3 = type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color;
									typeInputColor3.b = typeInputB3;
									type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color = typeInputColor3;
									type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<InputField>().enabled = true;
								}else{
									// Index 3 targets type4 and Tipe_4_Input_Field.
									if(j == 3){
										float typeInputR4 = 1;
										Color typeInputColor1 = type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color;
										typeInputColor1.r = typeInputR4;
										type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color = typeInputColor1;
										float typeInputG4 = 1;
										Color typeInputColor2 = type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color;
										typeInputColor2.g = typeInputG4;
										type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color = typeInputColor2;
										float typeInputB4 = 1;
										Color typeInputColor3 = type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color;
										typeInputColor3.b = typeInputB4;
										type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color = typeInputColor3;
										type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<InputField>().enabled = true;
									}else{
										if(j == 4){
											float typeInputR5 = 1;
											Color typeInputColor1 = type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color;
											typeInputColor1.r = typeInputR5;
											type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color = typeInputColor1;
											float typeInputG5 = 1;
											Color typeInputColor2 = type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color;
											typeInputColor2.g = typeInputG5;
											type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color = typeInputColor2;
											float typeInputB5 = 1;
											Color typeInputColor3 = type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color;
											typeInputColor3.b = typeInputB5;
											type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color = typeInputColor3;
											type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<InputField>().enabled = true;
										}else{
											if(j == 5){
												float typeInputR6 = 1;
												Color typeInputColor1 = type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color;
												typeInputColor1.r = typeInputR6;
												type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color = typeInputColor1;
												float typeInputG6 = 1;
												Color typeInputColor2 = type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color;
												typeInputColor2.g = typeInputG6;
												type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color = typeInputColor2;
												float typeInputB6 = 1;
												Color typeInputColor3 = type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color;
												typeInputColor3.b = typeInputB6;
												type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color = typeInputColor3;
												type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<InputField>().enabled = true;
											}else{
												if(j == 6){
													float typeInputR7 = 1;
													Color typeInputColor1 = type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color;
													typeInputColor1.r = typeInputR7;
													type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color = typeInputColor1;
													float typeInputG7 = 1;
													Color typeInputColor2 = type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color;
													typeInputColor2.g = typeInputG7;
													type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color = typeInputColor2;
													float typeInputB7 = 1;
													Color typeInputColor3 = type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color;
													typeInputColor3.b = typeInputB7;
													type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color = typeInputColor3;
													type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<InputField>().enabled = true;
												}else{
													// Index 7 targets type8 and Tipe_8_Input_Field.
													if(j == 7){
														float typeInputR8 = 1;
														Color typeInputColor1 = type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color;
														typeInputColor1.r = typeInputR8;
														type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color = typeInputColor1;
														float typeInputG8 = 1;
														Color typeInputColor2 = type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color;
														typeInputColor2.g = typeInputG8;
														type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color = typeInputColor2;
														float typeInputB8 = 1;
														Color typeInputColor3 = type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color;
														typeInputColor3.b = typeInputB8;
														type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color = typeInputColor3;
														type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<InputField>().enabled = true;
													}else{
														if(j == 8){
															float typeInputR9 = 1;
															Color typeInputColor1 = type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color;
															typeInputColor1.r = typeInputR9;
															type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color = typeInputColor1;
															float typeInputG9 = 1;
															Color typeInputColor2 = type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color;
															typeInputColor2.g = typeInputG9;
															type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color = typeInputColor2;
															float typeInputB9 = 1;
															Color typeInputColor3 = type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color;
															typeInputColor3.b = typeInputB9;
															type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color = typeInputColor3;
															type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<InputField>().enabled = true;
														}else{
															// j == 9 is the final branch; type10 is the highest
															// type field this loop reaches.
															if(j == 9){
																float typeInputR10 = 1;
																Color typeInputColor1 = type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color;
																typeInputColor1.r = typeInputR10;
																type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color = typeInputColor1;
																float typeInputG10 = 1;
																Color typeInputColor2 = type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color;
																typeInputColor2.g = typeInputG10;
																type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color = typeInputColor2;
																float typeInputB10 = 1;
																Color typeInputColor3 = type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color;
																typeInputColor3.b = typeInputB10;
																type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color = typeInputColor3;
																type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<InputField>().enabled = true;
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Row activation runs after the attribute branch for every id, including ids that matched
		// no branch. For each index below amountMultipleVariety it shows that row's stock, size,
		// color, type and activate objects. All three attribute columns therefore appear, even
		// though only the chosen column had its input fields enabled above.
		for(y=0; y<amountMultipleVariety; y++){
			// Row 0 is stock1, size1, color1, type1 and activate1; row k uses the objects numbered
			// k + 1.
			if(y == 0){
				stock1.SetActive(true);
				size1.SetActive(true);
				color1.SetActive(true);
				type1.SetActive(true);
				// Rows are only ever switched on here. Objects for indices at or above
				// amountMultipleVariety are not deactivated, so they stay visible if something had
				// already turned them on.
				activate1.SetActive(true);
			}else{
				// Row 1 activates the second set of stock, size, color, type and activate objects.
				if(y == 1){
					stock2.SetActive(true);
					size2.SetActive(true);
					color2.SetActive(true);
					type2.SetActive(true);
					activate2.SetActive(true);
				}else{
					if(y == 2){
						stock3.SetActive(true);
						size3.SetActive(true);
						color3.SetActive(true);
						type3.SetActive(true);
						activate3.SetActive(true);
					}else{
						if(y == 3){
							stock4.SetActive(true);
							size4.SetActive(true);
							color4.SetActive(true);
							type4.SetActive(true);
							activate4.SetActive(true);
						}else{
							// Index 4 shows the fifth row's five objects.
							if(y == 4){
								stock5.SetActive(true);
								size5.SetActive(true);
								color5.SetActive(true);
								type5.SetActive(true);
								activate5.SetActive(true);
							}else{
								if(y == 5){
									stock6.SetActive(true);
									size6.SetActive(true);
									color6.SetActive(true);
									type6.SetActive(true);
									activate6.SetActive(true);
								}else{
									if(y == 6){
										stock7.SetActive(true);
										size7.SetActive(true);
										color7.SetActive(true);
										type7.SetActive(true);
										activate7.SetActive(true);
									}else{
										if(y == 7){
											stock8.SetActive(true);
											size8.SetActive(true);
											color8.SetActive(true);
											type8.SetActive(true);
											activate8.SetActive(true);
										}else{
											if(y == 8){
												stock9.SetActive(true);
												size9.SetActive(true);
												color9.SetActive(true);
												type9.SetActive(true);
												activate9.SetActive(true);
											}else{
												// Index 9 activates the tenth and last row. With
												// amountMultipleVariety = 12 the loop still runs
												// twelve times, but indices 10 and 11 match no
												// branch.
												if(y == 9){
													stock10.SetActive(true);
													size10.SetActive(true);
													color10.SetActive(true);
													type10.SetActive(true);
													activate10.SetActive(true);
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
