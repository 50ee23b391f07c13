using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Add_Product_Socmed_Controller : MonoBehaviour {

    /// <summary>
    /// This runs on each press of the add-variation button. It moves the controls below the rows
    /// down, grows their panel, and reveals the next variation row. Options that are switched on
    /// make that row's fields white and editable. Once all ten rows are shown, a press changes
    /// nothing.
    /// </summary>
    public virtual void AddVariation() {
        if (amountMultipleVariety >= 10)
            return;
        // Each option toggle is compared against this value, so a field is switched on only while
        // its toggle object is active.
        bool bth = true;
        // The counter goes up before the branch below, so it holds the number of the row this
        // press reveals. The first extra press reaches 2, because row 1 is assumed to be on screen
        // already. Anything that hides rows or resets the screen must set this counter back to
        // match.
        amountMultipleVariety++;
        // Each press moves the controls below the rows down by 86 units, one row's height.
        // Anchored y grows downward as it gets more negative, so subtracting moves a control
        // lower. For example, a return-policy y of -300 becomes -386.
        float returnPolicyyy = returnPolicy.GetComponent<RectTransform>().anchoredPosition.y - Convert.ToSingle(86);
        Vector2 returnPolicyxx = returnPolicy.GetComponent<RectTransform>().anchoredPosition;
        returnPolicyxx.y = returnPolicyyy;
        returnPolicy.GetComponent<RectTransform>().anchoredPosition = returnPolicyxx;
        float shareyy = share.GetComponent<RectTransform>().anchoredPosition.y - Convert.ToSingle(86);
        Vector2 sharexx = share.GetComponent<RectTransform>().anchoredPosition;
        sharexx.y = shareyy;
        share.GetComponent<RectTransform>().anchoredPosition = sharexx;
        // This button is looked up by name each time instead of through a field. Renaming it in
        // the scene makes the lookup return null and stops the press partway, after return policy
        // and share have already moved.
        float tambahyy = GameObject.Find("Tambah_Variasi_Button").GetComponent<RectTransform>().anchoredPosition.y - Convert.ToSingle(86);
        Vector2 tambahxx = GameObject.Find("Tambah_Variasi_Button").GetComponent<RectTransform>().anchoredPosition;
        tambahxx.y = tambahyy;
        GameObject.Find("Tambah_Variasi_Button").GetComponent<RectTransform>().anchoredPosition = tambahxx;
        // The parent of share grows by the same 86 units the controls moved down, so the lowest
        // control stays inside the panel. For example, a height of 900 becomes 986. Keep this step
        // and the three moves above in step; if one offset changes, the others must change with
        // it.
        float sheightt = share.transform.parent.transform.gameObject.GetComponent<RectTransform>().sizeDelta.y + Convert.ToSingle(86);
        Vector2 sheightx = share.transform.parent.transform.gameObject.GetComponent<RectTransform>().sizeDelta;
        sheightx.y = sheightt;
        share.transform.parent.transform.gameObject.GetComponent<RectTransform>().sizeDelta = sheightx;
        // Values 2 through 10 each reveal their row; the check at the top keeps the count from
        // passing 10.
        if (amountMultipleVariety == 2) {
            // The row's stock, size, colour and type objects and its activate object are all shown
            // together. All five appear even when some options are off; only the input fields
            // depend on the options.
            stock2.SetActive(true);
            size2.SetActive(true);
            color2.SetActive(true);
            type2.SetActive(true);
            activate2.SetActive(true);
            // A newly shown field becomes editable only if its option is on at the moment of the
            // press. Turning the option on later does not reach rows that were already revealed.
            if (sizeOnMultipleToggle.active == bth) {
                int r2 = 1;
                // Red, green and blue are each set to 1 and alpha is left unchanged, so the bar
                // turns white but keeps its transparency. Each write reads the colour again, so
                // the channels already set stay in place.
                Color barcolorr2 = size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color;
                barcolorr2.r = r2;
                size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color = barcolorr2;
                int r3 = 1;
                Color barcolorr3 = size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color;
                barcolorr3.g = r3;
                size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color = barcolorr3;
                int r4 = 1;
                Color barcolorr4 = size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color;
                barcolorr4.b = r4;
                size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color = barcolorr4;
                // This field is turned on only after its bar is white, so a white bar means the
                // field can be typed in. A field whose option is off keeps its earlier colour and
                // stays switched off.
                size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<InputField>().enabled = true;
            }
            // Colour follows the same rule as size: white and editable only while its option is
            // on.
            if (colorOnMultipleToggle.active == bth) {
                int r5 = 1;
                Color barcolorr5 = color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color;
                barcolorr5.r = r5;
                color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color = barcolorr5;
                int r6 = 1;
                Color barcolorr6 = color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color;
                barcolorr6.g = r6;
                color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color = barcolorr6;
                int r7 = 1;
                Color barcolorr7 = color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color;
                barcolorr7.b = r7;
                color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color = barcolorr7;
                color2.transform.FindChild("Warna_2_Input_Field").GetComponent<InputField>().enabled = true;
            }
            // Type follows the same rule: white and editable only while its option is on.
            if (typeOnMultipleToggle.active == bth) {
                int r8 = 1;
                Color barcolorr8 = type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color;
                barcolorr8.r = r8;
                type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color = barcolorr8;
                int r9 = 1;
                Color barcolorr9 = type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color;
                barcolorr9.g = r9;
                type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color = barcolorr9;
                int r10 = 1;
                Color barcolorr10 = type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color;
                barcolorr10.b = r10;
                type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color = barcolorr10;
                type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<InputField>().enabled = true;
            }
        } else if (amountMultipleVariety == 3) {
            // This is row 3, the same steps as row 2. The child names carry the row number, so
            // each name must match the object in the scene exactly.
            stock3.SetActive(true);
            size3.SetActive(true);
            color3.SetActive(true);
            type3.SetActive(true);
            activate3.SetActive(true);
            if (sizeOnMultipleToggle.active == bth) {
                int r11 = 1;
                // The child is found by its exact name under size3. A missing child returns null,
                // and the press stops before the remaining fields are set.
                Color barcolorr11 = size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color;
                barcolorr11.r = r11;
                size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color = barcolorr11;
                int r12 = 1;
                Color barcolorr12 = size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color;
                barcolorr12.g = r12;
                size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color = barcolorr12;
                int r13 = 1;
                Color barcolorr13 = size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color;
                barcolorr13.b = r13;
                size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color = barcolorr13;
                size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<InputField>().enabled = true;
            }
            if (colorOnMultipleToggle.active == bth) {
                int r14 = 1;
                Color barcolorr14 = color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color;
                barcolorr14.r = r14;
                color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color = barcolorr14;
                int r15 = 1;
                Color barcolorr15 = color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color;
                barcolorr15.g = r15;
                color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color = barcolorr15;
                int r16 = 1;
                Color barcolorr16 = color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color;
                barcolorr16.b = r16;
                color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color = barcolorr16;
                color3.transform.FindChild("Warna_3_Input_Field").GetComponent<InputField>().enabled = true;
            }
            if (typeOnMultipleToggle.active == bth) {
                int r17 = 1;
                Color barcolorr17 = type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color;
                barcolorr17.r = r17;
                type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color = barcolorr17;
                int r18 = 1;
                Color barcolorr18 = type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color;
                barcolorr18.g = r18;
                type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color = barcolorr18;
                int r19 = 1;
                Color barcolorr19 = type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color;
                barcolorr19.b = r19;
                type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color = barcolorr19;
                type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<InputField>().enabled = true;
            }
        } else if (amountMultipleVariety == 4) {
            // This is row 4, the same steps as the rows before it.
            stock4.SetActive(true);
            size4.SetActive(true);
            color4.SetActive(true);
            type4.SetActive(true);
            activate4.SetActive(true);
            if (sizeOnMultipleToggle.active == bth) {
                int r20 = 1;
                Color barcolorr20 = size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color;
                barcolorr20.r = r20;
                size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color = barcolorr20;
                int r21 = 1;
                Color barcolorr21 = size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color;
                barcolorr21.g = r21;
                size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color = barcolorr21;
                int r22 = 1;
                Color barcolorr22 = size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color;
                barcolorr22.b = r22;
                size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color = barcolorr22;
                size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<InputField>().enabled = true;
            }
            if (colorOnMultipleToggle.active == bth) {
                int r23 = 1;
                Color barcolorr23 = color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color;
                barcolorr23.r = r23;
                color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color = barcolorr23;
                int r24 = 1;
                Color barcolorr24 = color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color;
                barcolorr24.g = r24;
                color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color = barcolorr24;
                int r25 = 1;
                Color barcolorr25 = color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color;
                barcolorr25.b = r25;
                color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color = barcolorr25;
                color4.transform.FindChild("Warna_4_Input_Field").GetComponent<InputField>().enabled = true;
            }
            if (typeOnMultipleToggle.active == bth) {
                int r26 = 1;
                Color barcolorr26 = type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color;
                barcolorr26.r = r26;
                type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color = barcolorr26;
                int r27 = 1;
                Color barcolorr27 = type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color;
                barcolorr27.g = r27;
                type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color = barcolorr27;
                int r28 = 1;
                Color barcolorr28 = type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color;
                barcolorr28.b = r28;
                type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color = barcolorr28;
                type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<InputField>().enabled = true;
            }
        } else if (amountMultipleVariety == 5) {
            // This is row 5, the same steps as the rows before it.
            stock5.SetActive(true);
            size5.SetActive(true);
            color5.SetActive(true);
            type5.SetActive(true);
            activate5.SetActive(true);
            if (sizeOnMultipleToggle.active == bth) {
                int r29 = 1;
                Color barcolorr29 = size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color;
                barcolorr29.r = r29;
                size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color = barcolorr29;
                int r30 = 1;
                Color barcolorr30 = size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color;
                barcolorr30.g = r30;
                size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color = barcolorr30;
                int r31 = 1;
                Color barcolorr31 = size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color;
                barcolorr31.b = r31;
                size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color = barcolorr31;
                size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<InputField>().enabled = true;
            }
            if (colorOnMultipleToggle.active == bth) {
                int r32 = 1;
                Color barcolorr32 = color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color;
                barcolorr32.r = r32;
                color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color = barcolorr32;
                int r33 = 1;
                Color barcolorr33 = color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color;
                barcolorr33.g = r33;
                color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color = barcolorr33;
                int r34 = 1;
                Color barcolorr34 = color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color;
                barcolorr34.b = r34;
                color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color = barcolorr34;
                color5.transform.FindChild("Warna_5_Input_Field").GetComponent<InputField>().enabled = true;
            }
            if (typeOnMultipleToggle.active == bth) {
                int r35 = 1;
                Color barcolorr35 = type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color;
                barcolorr35.r = r35;
                type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color = barcolorr35;
                int r36 = 1;
                Color barcolorr36 = type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color;
                barcolorr36.g = r36;
                type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color = barcolorr36;
                int r37 = 1;
                Color barcolorr37 = type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color;
                barcolorr37.b = r37;
                type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color = barcolorr37;
                type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<InputField>().enabled = true;
            }
        } else if (amountMultipleVariety == 6) {
            // This is row 6, the same steps as the rows before it.
            stock6.SetActive(true);
            size6.SetActive(true);
            color6.SetActive(true);
            type6.SetActive(true);
            activate6.SetActive(true);
            if (sizeOnMultipleToggle.active == bth) {
                int r38 = 1;
                Color barcolorr38 = size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color;
                barcolorr38.r = r38;
                size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color = barcolorr38;
                int r39 = 1;
                Color barcolorr39 = size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color;
                barcolorr39.g = r39;
                size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color = barcolorr39;
                int r40 = 1;
                Color barcolorr40 = size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color;
                barcolorr40.b = r40;
                size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color = barcolorr40;
                size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<InputField>().enabled = true;
            }
            if (colorOnMultipleToggle.active == bth) {
                int r41 = 1;
                Color barcolorr41 = color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color;
                barcolorr41.r = r41;
                color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color = barcolorr41;
                int r42 = 1;
                Color barcolorr42 = color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color;
                barcolorr42.g = r42;
                color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color = barcolorr42;
                int r43 = 1;
                Color barcolorr43 = color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color;
                barcolorr43.b = r43;
                color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color = barcolorr43;
                color6.transform.FindChild("Warna_6_Input_Field").GetComponent<InputField>().enabled = true;
            }
            if (typeOnMultipleToggle.active == bth) {
                int r44 = 1;
                Color barcolorr44 = type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color;
                barcolorr44.r = r44;
                type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color = barcolorr44;
                int r45 = 1;
                Color barcolorr45 = type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color;
                barcolorr45.g = r45;
                type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color = barcolorr45;
                int r46 = 1;
                Color barcolorr46 = type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color;
                barcolorr46.b = r46;
                type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color = barcolorr46;
                type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<InputField>().enabled = true;
            }
        } else if (amountMultipleVariety == 7) {
            // This is row 7, the same steps as the rows before it.
            stock7.SetActive(true);
            size7.SetActive(true);
            color7.SetActive(true);
            type7.SetActive(true);
            activate7.SetActive(true);
            if (sizeOnMultipleToggle.active == bth) {
                int r47 = 1;
                Color barcolorr47 = size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color;
                barcolorr47.r = r47;
                size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color = barcolorr47;
                int r48 = 1;
                Color barcolorr48 = size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color;
                barcolorr48.g = r48;
                size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color = barcolorr48;
                int r49 = 1;
                Color barcolorr49 = size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color;
                barcolorr49.b = r49;
                size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color = barcolorr49;
                size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<InputField>().enabled = true;
            }
            if (colorOnMultipleToggle.active == bth) {
                int r50 = 1;
                Color barcolorr50 = color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color;
                barcolorr50.r = r50;
                color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color = barcolorr50;
                int r51 = 1;
                Color barcolorr51 = color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color;
                barcolorr51.g = r51;
                color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color = barcolorr51;
                int r52 = 1;
                Color barcolorr52 = color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color;
                barcolorr52.b = r52;
                color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color = barcolorr52;
                color7.transform.FindChild("Warna_7_Input_Field").GetComponent<InputField>().enabled = true;
            }
            if (typeOnMultipleToggle.active == bth) {
                int r53 = 1;
                Color barcolorr53 = type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color;
                barcolorr53.r = r53;
                type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color = barcolorr53;
                int r54 = 1;
                Color barcolorr54 = type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color;
                barcolorr54.g = r54;
                type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color = barcolorr54;
                int r55 = 1;
                Color barcolorr55 = type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color;
                barcolorr55.b = r55;
                type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color = barcolorr55;
                type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<InputField>().enabled = true;
            }
        } else if (amountMultipleVariety == 8) {
            // This is row 8, the same steps as the rows before it.
            stock8.SetActive(true);
            size8.SetActive(true);
            color8.SetActive(true);
            type8.SetActive(true);
            activate8.SetActive(true);
            if (sizeOnMultipleToggle.active == bth) {
                int r56 = 1;
                Color barcolorr56 = size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color;
                barcolorr56.r = r56;
                size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color = barcolorr56;
                int r57 = 1;
                Color barcolorr57 = size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color;
                barcolorr57.g = r57;
                size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color = barcolorr57;
                int r58 = 1;
                Color barcolorr58 = size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color;
                barcolorr58.b = r58;
                size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color = barcolorr58;
                size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<InputField>().enabled = true;
            }
            if (colorOnMultipleToggle.active == bth) {
                int r59 = 1;
                Color barcolorr59 = color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color;
                barcolorr59.r = r59;
                color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color = barcolorr59;
                int r60 = 1;
                Color barcolorr60 = color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color;
                barcolorr60.g = r60;
                color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color = barcolorr60;
                int r61 = 1;
                Color barcolorr61 = color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color;
                barcolorr61.b = r61;
                color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color = barcolorr61;
                color8.transform.FindChild("Warna_8_Input_Field").GetComponent<InputField>().enabled = true;
            }
            if (typeOnMultipleToggle.active == bth) {
                int r62 = 1;
                Color barcolorr62 = type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color;
                barcolorr62.r = r62;
                type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color = barcolorr62;
                int r63 = 1;
                Color barcolorr63 = type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color;
                barcolorr63.g = r63;
                type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color = barcolorr63;
                int r64 = 1;
                Color barcolorr64 = type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color;
                barcolorr64.b = r64;
                type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color = barcolorr64;
                type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<InputField>().enabled = true;
            }
        } else if (amountMultipleVariety == 9) {
            // This is row 9, the same steps as the rows before it.
            stock9.SetActive(true);
            size9.SetActive(true);
            color9.SetActive(true);
            type9.SetActive(true);
            activate9.SetActive(true);
            if (sizeOnMultipleToggle.active == bth) {
                int r65 = 1;
                Color barcolorr65 = size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color;
                barcolorr65.r = r65;
                size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color = barcolorr65;
                int r66 = 1;
                Color barcolorr66 = size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color;
                barcolorr66.g = r66;
                size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color = barcolorr66;
                int r67 = 1;
                Color barcolorr67 = size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color;
                barcolorr67.b = r67;
                size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color = barcolorr67;
                size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<InputField>().enabled = true;
            }
            if (colorOnMultipleToggle.active == bth) {
                int r68 = 1;
                Color barcolorr68 = color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color;
                barcolorr68.r = r68;
                color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color = barcolorr68;
                int r69 = 1;
                Color barcolorr69 = color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color;
                barcolorr69.g = r69;
                color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color = barcolorr69;
                int r70 = 1;
                Color barcolorr70 = color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color;
                barcolorr70.b = r70;
                color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color = barcolorr70;
                color9.transform.FindChild("Warna_9_Input_Field").GetComponent<InputField>().enabled = true;
            }
            if (typeOnMultipleToggle.active == bth) {
                int r71 = 1;
                Color barcolorr71 = type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color;
                barcolorr71.r = r71;
                type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color = barcolorr71;
                int r72 = 1;
                Color barcolorr72 = type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color;
                barcolorr72.g = r72;
                type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color = barcolorr72;
                int r73 = 1;
                Color barcolorr73 = type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color;
                barcolorr73.b = r73;
                type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color = barcolorr73;
                type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<InputField>().enabled = true;
            }
        } else if (amountMultipleVariety == 10) {
            // This is row 10, the last row with objects to show. By this press, the controls below
            // have moved nine times from where they started, 9 × 86 = 774 units lower, and the
            // panel is 774 units taller.
            stock10.SetActive(true);
            size10.SetActive(true);
            color10.SetActive(true);
            type10.SetActive(true);
            activate10.SetActive(true);
            if (sizeOnMultipleToggle.active == bth) {
                int r74 = 1;
                // The name for row 10 uses "10" in full, not a padded number, so it must read
                // "Ukuran_10_Input_Field" exactly in the scene.
                Color barcolorr74 = size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color;
                barcolorr74.r = r74;
                size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color = barcolorr74;
                int r75 = 1;
                Color barcolorr75 = size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color;
                barcolorr75.g = r75;
                size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color = barcolorr75;
                int r76 = 1;
                Color barcolorr76 = size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color;
                barcolorr76.b = r76;
                size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color = barcolorr76;
                size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<InputField>().enabled = true;
            }
            if (colorOnMultipleToggle.active == bth) {
                int r77 = 1;
                Color barcolorr77 = color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color;
                barcolorr77.r = r77;
                color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color = barcolorr77;
                int r78 = 1;
                Color barcolorr78 = color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color;
                barcolorr78.g = r78;
                color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color = barcolorr78;
                int r79 = 1;
                Color barcolorr79 = color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color;
                barcolorr79.b = r79;
                color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color = barcolorr79;
                color10.transform.FindChild("Warna_10_Input_Field").GetComponent<InputField>().enabled = true;
            }
            if (typeOnMultipleToggle.active == bth) {
                int r80 = 1;
                Color barcolorr80 = type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color;
                barcolorr80.r = r80;
                type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color = barcolorr80;
                int r81 = 1;
                Color barcolorr81 = type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color;
                barcolorr81.g = r81;
                type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color = barcolorr81;
                int r82 = 1;
                Color barcolorr82 = type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color;
                barcolorr82.b = r82;
                type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color = barcolorr82;
                type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<InputField>().enabled = true;
            }
        }
    }
}
