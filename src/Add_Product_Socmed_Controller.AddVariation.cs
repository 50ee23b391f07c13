/*
 * Adds one variation row per call, up to a cap of ten, using the shared counter
 * amountMultipleVariety as the only record of how many rows are showing. Each accepted call first
 * raises that counter. It then slides three controls 86 units down and makes share's parent 86
 * units taller. Next it uses the new count to pick one of nine numbered row groups (2 through 10)
 * and activate its five objects. Last, it reads three option toggles to decide which of that row's
 * size, color and type fields to whiten and enable. The layout work always runs before the row
 * reveal, so an exception in a field lookup leaves the controls already moved.
 */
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
        // The guard comes before the increment and before every layout change, so a press at the
        // cap leaves the count, the positions and the content height untouched. If it sat below
        // the shifts, each extra press would slide the controls another 86 units and no row would
        // appear.
        if (amountMultipleVariety >= 10)
            return;
        // The count is raised before the branch below reads it, so the branch sees the number of
        // the row being added. For example, a count of 4 becomes 5 here, and the == 5 branch then
        // reveals the fifth row group.
        amountMultipleVariety++;
        // 86 is the step used for every move here and for the height growth below, which keeps the
        // controls and the panel in step. Changing it in one place but not the others would leave
        // a gap or an overlap. For example, an anchored y of -520 becomes -606.
        float returnPolicyPosY = returnPolicy.GetComponent<RectTransform>().anchoredPosition.y - 86;
        // anchoredPosition is a Vector2 struct returned by value, so its y cannot be assigned in
        // place. The code copies it, edits the copy and writes the whole vector back, and x is
        // carried over unchanged.
        Vector2 returnPolicyPos = returnPolicy.GetComponent<RectTransform>().anchoredPosition;
        returnPolicyPos.y = returnPolicyPosY;
        // This write is what actually moves the return-policy block; without it the edited copy
        // would simply be discarded.
        returnPolicy.GetComponent<RectTransform>().anchoredPosition = returnPolicyPos;
        // The share block gets the same 86-unit drop, so its spacing to the return-policy block
        // stays constant across presses.
        float sharePosY = share.GetComponent<RectTransform>().anchoredPosition.y - 86;
        Vector2 sharePos = share.GetComponent<RectTransform>().anchoredPosition;
        sharePos.y = sharePosY;
        // As with returnPolicy, only y changes, and the value written is the one read two lines up
        // minus 86.
        share.GetComponent<RectTransform>().anchoredPosition = sharePos;
        // The button is looked up by name with GameObject.Find, three separate times. Find only
        // returns an active object whose name matches exactly. If Tambah_Variasi_Button is not
        // found, the GetComponent call on the null result throws a NullReferenceException. In that
        // case the two moves above have already happened and no row is revealed.
        float tambahVarPosY = GameObject.Find("Tambah_Variasi_Button").GetComponent<RectTransform>().anchoredPosition.y - 86;
        Vector2 tambahVarPos = GameObject.Find("Tambah_Variasi_Button").GetComponent<RectTransform>().anchoredPosition;
        tambahVarPos.y = tambahVarPosY;
        // The button moves by the same 86 as the other two controls, so the three keep their
        // layout relative to one another while sliding down together.
        GameObject.Find("Tambah_Variasi_Button").GetComponent<RectTransform>().anchoredPosition = tambahVarPos;
        // The height comes from share's parent RectTransform, not from any field, so this depends
        // on where share sits in the hierarchy. sizeDelta.y grows by 86 per accepted press; for
        // example, 1400 becomes 1486. Nine accepted presses add 9 × 86 = 774 in total.
        float contentHeight = share.transform.parent.transform.gameObject.GetComponent<RectTransform>().sizeDelta.y + 86;
        Vector2 contentSize = share.transform.parent.transform.gameObject.GetComponent<RectTransform>().sizeDelta;
        contentSize.y = contentHeight;
        // Written back as a whole Vector2 for the same struct reason as the positions. Width is
        // kept, and only the height grows, by exactly the distance the controls moved.
        share.transform.parent.transform.gameObject.GetComponent<RectTransform>().sizeDelta = contentSize;
        // Values 2 through 10 each reveal their row; the check at the top keeps the count from
        // passing 10.
        if (amountMultipleVariety == 2) {
            // Row 2 is reached on the press that takes the count from 1 to 2. All five objects of
            // the row are switched on whether or not any toggle is active; the toggles only decide
            // which fields become editable.
            stock2.SetActive(true);
            size2.SetActive(true);
            color2.SetActive(true);
            type2.SetActive(true);
            activate2.SetActive(true);
            // Each option is checked on its own, so any mix of size, color and type can be made
            // editable in the new row. A field whose toggle is not active keeps whatever color and
            // enabled state it already had.
            if (sizeOnMultipleToggle.active) {
                // Color is a struct too, so it is copied out, changed and written back. The three
                // channels are set in three separate round trips.
                Color barcolorr2 = size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color;
                barcolorr2.r = 1;
                size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color = barcolorr2;
                // This re-read picks up the red value written just above, so each step builds on
                // the previous one instead of undoing it.
                Color barcolorr3 = size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color;
                barcolorr3.g = 1;
                size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color = barcolorr3;
                // Once blue is set, the image is full white while alpha is never touched. For
                // example, a field colored (0.7, 0.7, 0.7, 0.8) ends as (1, 1, 1, 0.8).
                Color barcolorr4 = size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color;
                barcolorr4.b = 1;
                size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color = barcolorr4;
                // Enabling the InputField component is what lets the field take typing; the color
                // change alone only alters how it looks. FindChild looks only at direct children,
                // so Ukuran_2_Input_Field must be an immediate child of size2 or this lookup
                // returns null and the call throws.
                size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<InputField>().enabled = true;
            }
            // The color option runs the same whitening and enabling on color2's child
            // Warna_2_Input_Field, regardless of what the size check above decided.
            if (colorOnMultipleToggle.active) {
                Color barcolorr5 = color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color;
                barcolorr5.r = 1;
                color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color = barcolorr5;
                Color barcolorr6 = color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color;
                barcolorr6.g = 1;
                color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color = barcolorr6;
                Color barcolorr7 = color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color;
                barcolorr7.b = 1;
                color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color = barcolorr7;
                // Only the image color and the enabled flag are changed here; the code never
                // touches the field's text, so any text already in it stays.
                color2.transform.FindChild("Warna_2_Input_Field").GetComponent<InputField>().enabled = true;
            }
            // The type option is the last of the three checks and reaches Tipe_2_Input_Field under
            // type2 in the same way.
            if (typeOnMultipleToggle.active) {
                Color barcolorr8 = type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color;
                barcolorr8.r = 1;
                type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color = barcolorr8;
                Color barcolorr9 = type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color;
                barcolorr9.g = 1;
                type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color = barcolorr9;
                Color barcolorr10 = type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color;
                barcolorr10.b = 1;
                type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color = barcolorr10;
                // The row 2 branch ends here. Later presses skip it because the count has moved
                // past 2, so row 2's fields are not updated again if a toggle changes afterwards.
                type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<InputField>().enabled = true;
            }
        } else if (amountMultipleVariety == 3) {
            // Reached when the count goes from 2 to 3. It repeats the row 2 steps on the stock3 to
            // activate3 objects and does not touch row 2.
            stock3.SetActive(true);
            size3.SetActive(true);
            color3.SetActive(true);
            type3.SetActive(true);
            activate3.SetActive(true);
            // The toggles are read again at the moment of this press, so row 3 reflects their
            // current state, which may differ from their state when row 2 appeared.
            if (sizeOnMultipleToggle.active) {
                Color barcolorr11 = size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color;
                barcolorr11.r = 1;
                size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color = barcolorr11;
                Color barcolorr12 = size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color;
                barcolorr12.g = 1;
                size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color = barcolorr12;
                Color barcolorr13 = size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color;
                barcolorr13.b = 1;
                size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color = barcolorr13;
                // Each child name carries its row number, as in Ukuran_3_Input_Field. A renamed
                // child therefore breaks only the press that reveals that one row.
                size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<InputField>().enabled = true;
            }
            // The color check for row 3 reads the same colorOnMultipleToggle as every other row;
            // there is no per-row toggle.
            if (colorOnMultipleToggle.active) {
                Color barcolorr14 = color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color;
                barcolorr14.r = 1;
                color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color = barcolorr14;
                Color barcolorr15 = color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color;
                barcolorr15.g = 1;
                color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color = barcolorr15;
                Color barcolorr16 = color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color;
                barcolorr16.b = 1;
                color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color = barcolorr16;
                color3.transform.FindChild("Warna_3_Input_Field").GetComponent<InputField>().enabled = true;
            }
            // The type field of row 3 is whitened and enabled only when typeOnMultipleToggle is
            // active at this press.
            if (typeOnMultipleToggle.active) {
                Color barcolorr17 = type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color;
                barcolorr17.r = 1;
                type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color = barcolorr17;
                Color barcolorr18 = type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color;
                barcolorr18.g = 1;
                type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color = barcolorr18;
                Color barcolorr19 = type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color;
                barcolorr19.b = 1;
                type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color = barcolorr19;
                type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<InputField>().enabled = true;
            }
        } else if (amountMultipleVariety == 4) {
            // Reached when the count goes from 3 to 4. Rows 2 and 3 are already active and are
            // left as they are.
            stock4.SetActive(true);
            size4.SetActive(true);
            color4.SetActive(true);
            type4.SetActive(true);
            activate4.SetActive(true);
            // Row 4's lookups use the Ukuran_4, Warna_4 and Tipe_4 children under size4, color4
            // and type4. Each field reference must be paired with the child name of the same
            // number.
            if (sizeOnMultipleToggle.active) {
                Color barcolorr20 = size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color;
                barcolorr20.r = 1;
                size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color = barcolorr20;
                Color barcolorr21 = size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color;
                barcolorr21.g = 1;
                size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color = barcolorr21;
                Color barcolorr22 = size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color;
                barcolorr22.b = 1;
                size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color = barcolorr22;
                size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<InputField>().enabled = true;
            }
            // As in the earlier rows, the color field's r, g and b are forced to 1 one channel at
            // a time before the input is enabled.
            if (colorOnMultipleToggle.active) {
                Color barcolorr23 = color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color;
                barcolorr23.r = 1;
                color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color = barcolorr23;
                Color barcolorr24 = color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color;
                barcolorr24.g = 1;
                color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color = barcolorr24;
                Color barcolorr25 = color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color;
                barcolorr25.b = 1;
                color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color = barcolorr25;
                color4.transform.FindChild("Warna_4_Input_Field").GetComponent<InputField>().enabled = true;
            }
            // When the type toggle is not active, Tipe_4_Input_Field keeps its existing look and
            // enabled state even though type4 itself was just activated.
            if (typeOnMultipleToggle.active) {
                Color barcolorr26 = type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color;
                barcolorr26.r = 1;
                type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color = barcolorr26;
                Color barcolorr27 = type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color;
                barcolorr27.g = 1;
                type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color = barcolorr27;
                Color barcolorr28 = type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color;
                barcolorr28.b = 1;
                type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color = barcolorr28;
                type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<InputField>().enabled = true;
            }
        } else if (amountMultipleVariety == 5) {
            // Reached when the count goes from 4 to 5. Counting only this method's moves, the
            // controls now sit 4 × 86 = 344 units lower than they did at a count of 1.
            stock5.SetActive(true);
            size5.SetActive(true);
            color5.SetActive(true);
            type5.SetActive(true);
            activate5.SetActive(true);
            // Size comes first, but the three checks do not depend on one another, so their order
            // changes nothing in the result.
            if (sizeOnMultipleToggle.active) {
                Color barcolorr29 = size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color;
                barcolorr29.r = 1;
                size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color = barcolorr29;
                Color barcolorr30 = size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color;
                barcolorr30.g = 1;
                size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color = barcolorr30;
                Color barcolorr31 = size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color;
                barcolorr31.b = 1;
                size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color = barcolorr31;
                size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<InputField>().enabled = true;
            }
            // Row 5's color field uses Warna_5_Input_Field, looked up fresh on every access rather
            // than cached.
            if (colorOnMultipleToggle.active) {
                Color barcolorr32 = color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color;
                barcolorr32.r = 1;
                color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color = barcolorr32;
                Color barcolorr33 = color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color;
                barcolorr33.g = 1;
                color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color = barcolorr33;
                Color barcolorr34 = color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color;
                barcolorr34.b = 1;
                color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color = barcolorr34;
                color5.transform.FindChild("Warna_5_Input_Field").GetComponent<InputField>().enabled = true;
            }
            // Row 5's type field is handled like the others; with all three toggles active, every
            // field in the row ends up white and editable.
            if (typeOnMultipleToggle.active) {
                Color barcolorr35 = type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color;
                barcolorr35.r = 1;
                type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color = barcolorr35;
                Color barcolorr36 = type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color;
                barcolorr36.g = 1;
                type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color = barcolorr36;
                Color barcolorr37 = type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color;
                barcolorr37.b = 1;
                type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color = barcolorr37;
                type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<InputField>().enabled = true;
            }
        } else if (amountMultipleVariety == 6) {
            // Reached when the count goes from 5 to 6. Through this method alone, the parent has
            // grown 5 × 86 = 430 units by this press.
            stock6.SetActive(true);
            size6.SetActive(true);
            color6.SetActive(true);
            type6.SetActive(true);
            activate6.SetActive(true);
            // Toggle state is sampled per press, so turning the size toggle on after row 6 is
            // shown does not make Ukuran_6_Input_Field editable through this method.
            if (sizeOnMultipleToggle.active) {
                Color barcolorr38 = size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color;
                barcolorr38.r = 1;
                size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color = barcolorr38;
                Color barcolorr39 = size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color;
                barcolorr39.g = 1;
                size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color = barcolorr39;
                Color barcolorr40 = size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color;
                barcolorr40.b = 1;
                size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color = barcolorr40;
                size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<InputField>().enabled = true;
            }
            // Row 6's color field is set to white with its alpha kept, then enabled.
            if (colorOnMultipleToggle.active) {
                Color barcolorr41 = color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color;
                barcolorr41.r = 1;
                color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color = barcolorr41;
                Color barcolorr42 = color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color;
                barcolorr42.g = 1;
                color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color = barcolorr42;
                Color barcolorr43 = color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color;
                barcolorr43.b = 1;
                color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color = barcolorr43;
                color6.transform.FindChild("Warna_6_Input_Field").GetComponent<InputField>().enabled = true;
            }
            // Tipe_6_Input_Field sits under type6; a missing child makes FindChild return null and
            // the access throws, after the size and color steps for this row have already run.
            if (typeOnMultipleToggle.active) {
                Color barcolorr44 = type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color;
                barcolorr44.r = 1;
                type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color = barcolorr44;
                Color barcolorr45 = type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color;
                barcolorr45.g = 1;
                type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color = barcolorr45;
                Color barcolorr46 = type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color;
                barcolorr46.b = 1;
                type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color = barcolorr46;
                type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<InputField>().enabled = true;
            }
        } else if (amountMultipleVariety == 7) {
            // Reached when the count goes from 6 to 7. SetActive(true) on an object that is
            // already active has no further effect, so a row shown by other means is simply left
            // on.
            stock7.SetActive(true);
            size7.SetActive(true);
            color7.SetActive(true);
            type7.SetActive(true);
            activate7.SetActive(true);
            // The size field of row 7 is found by name under size7 on each of its seven accesses
            // in this block.
            if (sizeOnMultipleToggle.active) {
                Color barcolorr47 = size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color;
                barcolorr47.r = 1;
                size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color = barcolorr47;
                Color barcolorr48 = size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color;
                barcolorr48.g = 1;
                size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color = barcolorr48;
                Color barcolorr49 = size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color;
                barcolorr49.b = 1;
                size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color = barcolorr49;
                size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<InputField>().enabled = true;
            }
            // Warna_7_Input_Field is made white and editable only when the color toggle is active
            // at this press.
            if (colorOnMultipleToggle.active) {
                Color barcolorr50 = color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color;
                barcolorr50.r = 1;
                color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color = barcolorr50;
                Color barcolorr51 = color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color;
                barcolorr51.g = 1;
                color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color = barcolorr51;
                Color barcolorr52 = color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color;
                barcolorr52.b = 1;
                color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color = barcolorr52;
                color7.transform.FindChild("Warna_7_Input_Field").GetComponent<InputField>().enabled = true;
            }
            // Tipe_7_Input_Field gets the same treatment as the type fields of the earlier rows.
            if (typeOnMultipleToggle.active) {
                Color barcolorr53 = type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color;
                barcolorr53.r = 1;
                type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color = barcolorr53;
                Color barcolorr54 = type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color;
                barcolorr54.g = 1;
                type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color = barcolorr54;
                Color barcolorr55 = type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color;
                barcolorr55.b = 1;
                type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color = barcolorr55;
                type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<InputField>().enabled = true;
            }
        } else if (amountMultipleVariety == 8) {
            // Reached when the count goes from 7 to 8, after seven accepted presses have lowered
            // the controls 7 × 86 = 602 units in this method.
            stock8.SetActive(true);
            size8.SetActive(true);
            color8.SetActive(true);
            type8.SetActive(true);
            activate8.SetActive(true);
            // Row 8's size field follows the three-step color change and then the enable; alpha
            // stays as it was.
            if (sizeOnMultipleToggle.active) {
                Color barcolorr56 = size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color;
                barcolorr56.r = 1;
                size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color = barcolorr56;
                Color barcolorr57 = size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color;
                barcolorr57.g = 1;
                size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color = barcolorr57;
                Color barcolorr58 = size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color;
                barcolorr58.b = 1;
                size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color = barcolorr58;
                size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<InputField>().enabled = true;
            }
            // Warna_8_Input_Field is handled independently of the size result just above.
            if (colorOnMultipleToggle.active) {
                Color barcolorr59 = color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color;
                barcolorr59.r = 1;
                color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color = barcolorr59;
                Color barcolorr60 = color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color;
                barcolorr60.g = 1;
                color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color = barcolorr60;
                Color barcolorr61 = color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color;
                barcolorr61.b = 1;
                color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color = barcolorr61;
                color8.transform.FindChild("Warna_8_Input_Field").GetComponent<InputField>().enabled = true;
            }
            // Row 8's type field finishes this branch's edits when the type toggle is active.
            if (typeOnMultipleToggle.active) {
                Color barcolorr62 = type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color;
                barcolorr62.r = 1;
                type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color = barcolorr62;
                Color barcolorr63 = type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color;
                barcolorr63.g = 1;
                type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color = barcolorr63;
                Color barcolorr64 = type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color;
                barcolorr64.b = 1;
                type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color = barcolorr64;
                type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<InputField>().enabled = true;
            }
        } else if (amountMultipleVariety == 9) {
            // Reached when the count goes from 8 to 9. One more accepted press remains before the
            // guard at the top stops further calls.
            stock9.SetActive(true);
            size9.SetActive(true);
            color9.SetActive(true);
            type9.SetActive(true);
            activate9.SetActive(true);
            // Ukuran_9_Input_Field must be a direct child of size9 for this lookup to succeed.
            if (sizeOnMultipleToggle.active) {
                Color barcolorr65 = size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color;
                barcolorr65.r = 1;
                size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color = barcolorr65;
                Color barcolorr66 = size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color;
                barcolorr66.g = 1;
                size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color = barcolorr66;
                Color barcolorr67 = size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color;
                barcolorr67.b = 1;
                size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color = barcolorr67;
                size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<InputField>().enabled = true;
            }
            // The color field of row 9 is whitened and enabled only when the color toggle is
            // active.
            if (colorOnMultipleToggle.active) {
                Color barcolorr68 = color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color;
                barcolorr68.r = 1;
                color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color = barcolorr68;
                Color barcolorr69 = color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color;
                barcolorr69.g = 1;
                color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color = barcolorr69;
                Color barcolorr70 = color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color;
                barcolorr70.b = 1;
                color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color = barcolorr70;
                color9.transform.FindChild("Warna_9_Input_Field").GetComponent<InputField>().enabled = true;
            }
            // The type toggle decides alone whether Tipe_9_Input_Field becomes editable.
            if (typeOnMultipleToggle.active) {
                Color barcolorr71 = type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color;
                barcolorr71.r = 1;
                type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color = barcolorr71;
                Color barcolorr72 = type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color;
                barcolorr72.g = 1;
                type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color = barcolorr72;
                Color barcolorr73 = type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color;
                barcolorr73.b = 1;
                type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color = barcolorr73;
                type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<InputField>().enabled = true;
            }
        } else if (amountMultipleVariety == 10) {
            // Reached when the count goes from 9 to 10, revealing the last row. From now on every
            // call returns at the guard. The nine accepted presses have moved the controls and
            // grown the parent by 774 units each, counting this method alone.
            stock10.SetActive(true);
            size10.SetActive(true);
            color10.SetActive(true);
            type10.SetActive(true);
            activate10.SetActive(true);
            // The size field of the final row uses Ukuran_10_Input_Field, whose two-digit number
            // must match the scene child name exactly.
            if (sizeOnMultipleToggle.active) {
                Color barcolorr74 = size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color;
                barcolorr74.r = 1;
                size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color = barcolorr74;
                Color barcolorr75 = size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color;
                barcolorr75.g = 1;
                size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color = barcolorr75;
                Color barcolorr76 = size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color;
                barcolorr76.b = 1;
                size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color = barcolorr76;
                size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<InputField>().enabled = true;
            }
            // Warna_10_Input_Field goes through the same channel-by-channel whitening as every
            // earlier color field.
            if (colorOnMultipleToggle.active) {
                Color barcolorr77 = color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color;
                barcolorr77.r = 1;
                color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color = barcolorr77;
                Color barcolorr78 = color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color;
                barcolorr78.g = 1;
                color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color = barcolorr78;
                Color barcolorr79 = color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color;
                barcolorr79.b = 1;
                color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color = barcolorr79;
                color10.transform.FindChild("Warna_10_Input_Field").GetComponent<InputField>().enabled = true;
            }
            // Tipe_10_Input_Field is the last field this method can change.
            if (typeOnMultipleToggle.active) {
                Color barcolorr80 = type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color;
                barcolorr80.r = 1;
                type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color = barcolorr80;
                Color barcolorr81 = type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color;
                barcolorr81.g = 1;
                type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color = barcolorr81;
                Color barcolorr82 = type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color;
                barcolorr82.b = 1;
                type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color = barcolorr82;
                // After this line no branch or shift can run again while the count stays at 10 or
                // above.
                type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<InputField>().enabled = true;
            }
        }
    }
}
