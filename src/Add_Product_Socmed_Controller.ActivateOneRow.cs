/*
 * Switches one of ten rows of input fields into its editable "on" state when that row's button is
 * pressed. ActivateOneRow takes a zero-based id and works on the row whose objects end in id plus
 * one, so id 0 uses the objects ending in 1 and id 9 those ending in 10. For that row it shows the
 * on indicator, hides the off indicator, then turns each input field white and enables it. The
 * size, color and type columns each check a shared off-multiple toggle object and are skipped
 * while that object is active. Stock has no toggle and is always turned on.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Add_Product_Socmed_Controller : MonoBehaviour
{
    /// <summary>
    /// Only ids 0 through 9 match a branch; any other value, negative or 10 and above, falls
    /// through every test and the method returns without changing anything. Each branch repeats the
    /// same steps for its own row, so a change to how one row is activated has to be copied into
    /// all ten branches to keep the rows consistent. The method only turns things on. It never
    /// clears text, disables fields or touches other rows, so calling it twice with the same id
    /// repeats the same writes.
    /// </summary>
    public void ActivateOneRow(int id)
    {
        //id untuk button yang ditekan (mulai dari 0 sampai 9)
        if (id == 0)
        {
            // The on object is shown and the off object hidden in the same step, so the pressed
            // row's button visibly changes state whether or not any of the columns below are
            // skipped.
            activateOn1.SetActive(true);
            activateOff1.SetActive(false);

            // The toggle object's active flag is read at the moment of the call. While it is
            // active, the empty branch leaves row 1's size field with whatever tint and enabled
            // state it already had, and turning the toggle off later does not go back and enable
            // this field.
            if(sizeOffMultipleToggle.active == true)
            {

            }
            else
            {
                
                //row 1 on size 
                Color sizeFieldColor = size1.transform.FindChild("Ukuran_1_Input_Field").GetComponent<Image>().color;
                // Color is a struct, so the value read above is only a copy, and changing r, g and
                // b has no visible effect until the copy is assigned back to the Image. Alpha is
                // never touched, so a tint of (0.5, 0.5, 0.5, 0.8) becomes (1, 1, 1, 0.8).
                sizeFieldColor.r = 1;
                sizeFieldColor.g = 1;
                sizeFieldColor.b = 1;
                // Assigning the whitened copy back makes the Image show its sprite in its own
                // colours instead of whatever tint it carried before.
                size1.transform.FindChild("Ukuran_1_Input_Field").GetComponent<Image>().color = sizeFieldColor;
                // Enabling the InputField component is what lets the field take focus and typed
                // text again; the tint change above only alters its look. The child name in the
                // string must match the scene object exactly, or the lookup returns null and the
                // first GetComponent call in this block throws.
                size1.transform.FindChild("Ukuran_1_Input_Field").GetComponent<InputField>().enabled = true;
            }

            // The color column has its own toggle, independent of size, so for one row the size
            // field can be skipped while the color field is switched on, or the other way round.
            if (colorOffMultipleToggle.active == true)
            {

            }
            else
            {
                //row 1 on color
                Color colorFieldColor = color1.transform.FindChild("Warna_1_Input_Field").GetComponent<Image>().color;
                // The same whitening applies as for size: only red, green and blue go to full
                // value.
                colorFieldColor.r = 1;
                colorFieldColor.g = 1;
                colorFieldColor.b = 1;
                color1.transform.FindChild("Warna_1_Input_Field").GetComponent<Image>().color = colorFieldColor;
                // Each of the three statements in this block looks the child up again by name, so
                // renaming the child in the scene means editing all three strings.
                color1.transform.FindChild("Warna_1_Input_Field").GetComponent<InputField>().enabled = true;
            }

            // The type column follows the same rule as size and color, with its own toggle object,
            // checked separately for every row.
            if (typeOffMultipleToggle.active == true)
            {

            }
            else
            {
                //row 1 on type 
                Color typeFieldColor = type1.transform.FindChild("Tipe_1_Input_Field").GetComponent<Image>().color;
                typeFieldColor.r = 1;
                typeFieldColor.g = 1;
                typeFieldColor.b = 1;
                type1.transform.FindChild("Tipe_1_Input_Field").GetComponent<Image>().color = typeFieldColor;
                type1.transform.FindChild("Tipe_1_Input_Field").GetComponent<InputField>().enabled = true;
            }

            //row 1 on stock, stock tidak ada multipleToggle
            Color stockFieldColor = stock1.transform.FindChild("Stok_1_Input_Field").GetComponent<Image>().color;
            // Stock is handled unconditionally because it has no off-multiple toggle. Every
            // activated row therefore gets an editable stock field, even when the size, color and
            // type fields are all skipped.
            stockFieldColor.r = 1;
            stockFieldColor.g = 1;
            stockFieldColor.b = 1;
            stock1.transform.FindChild("Stok_1_Input_Field").GetComponent<Image>().color = stockFieldColor;
            // After this line row 1 is fully on; the method ends here for id 0 without looking at
            // any other row.
            stock1.transform.FindChild("Stok_1_Input_Field").GetComponent<InputField>().enabled = true;
        }
        else if (id == 1)
        {
            // id 1 selects row 2. From here on, every branch uses objects and child names ending
            // in the id plus one.
            activateOn2.SetActive(true);
            activateOff2.SetActive(false);

            // This is the same size toggle that row 1 checks, so one object controls the size
            // column of all ten rows at once.
            if (sizeOffMultipleToggle.active == true)
            {

            }
            else
            {
                //row 2 on size
                Color sizeFieldColor = size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color;
                // For example, a field tinted (0.7, 0.7, 0.7, 1) ends up (1, 1, 1, 1); only its
                // colour channels change.
                sizeFieldColor.r = 1;
                sizeFieldColor.g = 1;
                sizeFieldColor.b = 1;
                size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color = sizeFieldColor;
                size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<InputField>().enabled = true;
            }

            if (colorOffMultipleToggle.active == true)
            {

            }
            else
            {
                //row 2 on color
                Color colorFieldColor = color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color;
                colorFieldColor.r = 1;
                colorFieldColor.g = 1;
                colorFieldColor.b = 1;
                color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color = colorFieldColor;
                // Enabling is independent of the tint write: without the colour change the field
                // would still accept input, just without turning white.
                color2.transform.FindChild("Warna_2_Input_Field").GetComponent<InputField>().enabled = true;
            }

            if (typeOffMultipleToggle.active == true)
            {

            }
            else
            {
                //row 2 on type
                Color typeFieldColor = type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color;
                typeFieldColor.r = 1;
                typeFieldColor.g = 1;
                typeFieldColor.b = 1;
                type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color = typeFieldColor;
                type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<InputField>().enabled = true;
            }

            //row 2 on stock, tidak ada multiple toggle
            Color stockFieldColor = stock2.transform.FindChild("Stok_2_Input_Field").GetComponent<Image>().color;
            // Row 2's stock field is switched on whatever the three toggles say, as in every
            // branch.
            stockFieldColor.r = 1;
            stockFieldColor.g = 1;
            stockFieldColor.b = 1;
            stock2.transform.FindChild("Stok_2_Input_Field").GetComponent<Image>().color = stockFieldColor;
            stock2.transform.FindChild("Stok_2_Input_Field").GetComponent<InputField>().enabled = true;
        }
        else if (id == 2)
        {
            // id 2 selects row 3, the objects ending in 3.
            activateOn3.SetActive(true);
            activateOff3.SetActive(false);

            if (sizeOffMultipleToggle.active == true)
            {
                
            }
            else
            {
                //row 3 on size
                Color sizeFieldColor = size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color;
                sizeFieldColor.r = 1;
                sizeFieldColor.g = 1;
                sizeFieldColor.b = 1;
                size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color = sizeFieldColor;
                // The parent object size3 must contain a child named exactly
                // "Ukuran_3_Input_Field"; the row number is part of the name, so the lookup only
                // finds row 3's own field.
                size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<InputField>().enabled = true;
            }

            if (colorOffMultipleToggle.active == true)
            {

            }
            else
            {
                //row 3 on color
                Color colorFieldColor = color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color;
                colorFieldColor.r = 1;
                colorFieldColor.g = 1;
                colorFieldColor.b = 1;
                color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color = colorFieldColor;
                // Row 3's color field becomes editable here only if the color toggle was inactive
                // when this method ran.
                color3.transform.FindChild("Warna_3_Input_Field").GetComponent<InputField>().enabled = true;
            }

            if (typeOffMultipleToggle.active == true)
            {

            }
            else
            {
                //row 3 on type
                Color typeFieldColor = type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color;
                typeFieldColor.r = 1;
                typeFieldColor.g = 1;
                typeFieldColor.b = 1;
                type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color = typeFieldColor;
                type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<InputField>().enabled = true;
            }

            //row 3 on stock, tidak ada multiple toggle
            Color stockFieldColor = stock3.transform.FindChild("Stok_3_Input_Field").GetComponent<Image>().color;
            stockFieldColor.r = 1;
            stockFieldColor.g = 1;
            stockFieldColor.b = 1;
            stock3.transform.FindChild("Stok_3_Input_Field").GetComponent<Image>().color = stockFieldColor;
            // Row 3 is complete once its stock field is enabled.
            stock3.transform.FindChild("Stok_3_Input_Field").GetComponent<InputField>().enabled = true;
        }
        else if (id == 3)
        {
            // id 3 selects row 4.
            activateOn4.SetActive(true);
            activateOff4.SetActive(false);

            if (sizeOffMultipleToggle.active == true)
            {
                
            }
            else
            {
                //row 4 on size
                Color sizeFieldColor = size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color;
                // Setting each channel to 1 rather than copying a preset colour is what keeps the
                // field's existing alpha, so a partly transparent field stays partly transparent.
                sizeFieldColor.r = 1;
                sizeFieldColor.g = 1;
                sizeFieldColor.b = 1;
                size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color = sizeFieldColor;
                size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<InputField>().enabled = true;
            }

            if (colorOffMultipleToggle.active == true)
            {

            }
            else
            {
                //row 4 on color
                Color colorFieldColor = color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color;
                colorFieldColor.r = 1;
                colorFieldColor.g = 1;
                colorFieldColor.b = 1;
                color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color = colorFieldColor;
                color4.transform.FindChild("Warna_4_Input_Field").GetComponent<InputField>().enabled = true;
            }

            if (typeOffMultipleToggle.active == true)
            {

            }
            else
            {
                //row 4 on type
                Color typeFieldColor = type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color;
                typeFieldColor.r = 1;
                typeFieldColor.g = 1;
                typeFieldColor.b = 1;
                type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color = typeFieldColor;
                // Enabling row 4's type field does not affect rows 1 to 3 or 5 to 10; their fields
                // keep whatever state they had.
                type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<InputField>().enabled = true;
            }

            //row 4 on stock, tidak ada multiple toggle
            Color stockFieldColor = stock4.transform.FindChild("Stok_4_Input_Field").GetComponent<Image>().color;
            stockFieldColor.r = 1;
            stockFieldColor.g = 1;
            stockFieldColor.b = 1;
            stock4.transform.FindChild("Stok_4_Input_Field").GetComponent<Image>().color = stockFieldColor;
            stock4.transform.FindChild("Stok_4_Input_Field").GetComponent<InputField>().enabled = true;
        }
        else if (id == 4)
        {
            // id 4 selects row 5.
            activateOn5.SetActive(true);
            activateOff5.SetActive(false);

            if (sizeOffMultipleToggle.active == true)
            {
                
            }
            else
            {
                //row 5 on size
                Color sizeFieldColor = size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color;
                sizeFieldColor.r = 1;
                sizeFieldColor.g = 1;
                sizeFieldColor.b = 1;
                size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color = sizeFieldColor;
                // With the size toggle inactive, row 5's size field is now white and accepts
                // input.
                size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<InputField>().enabled = true;
            }

            if (colorOffMultipleToggle.active == true)
            {

            }
            else
            {
                //row 5 on color
                Color colorFieldColor = color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color;
                colorFieldColor.r = 1;
                colorFieldColor.g = 1;
                colorFieldColor.b = 1;
                color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color = colorFieldColor;
                color5.transform.FindChild("Warna_5_Input_Field").GetComponent<InputField>().enabled = true;
            }

            if (typeOffMultipleToggle.active == true)
            {

            }
            else
            {
                //row 5 on type
                Color typeFieldColor = type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color;
                typeFieldColor.r = 1;
                typeFieldColor.g = 1;
                typeFieldColor.b = 1;
                type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color = typeFieldColor;
                type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<InputField>().enabled = true;
            }

            //row 5 on stock, tidak ada multiple toggle
            Color stockFieldColor = stock5.transform.FindChild("Stok_5_Input_Field").GetComponent<Image>().color;
            stockFieldColor.r = 1;
            stockFieldColor.g = 1;
            stockFieldColor.b = 1;
            stock5.transform.FindChild("Stok_5_Input_Field").GetComponent<Image>().color = stockFieldColor;
            // Row 5's stock field is always enabled, so a row whose other three columns are all
            // skipped still ends up with one editable field.
            stock5.transform.FindChild("Stok_5_Input_Field").GetComponent<InputField>().enabled = true;
        }
        else if (id == 5)
        {
            // id 5 selects row 6.
            activateOn6.SetActive(true);
            activateOff6.SetActive(false);

            if (sizeOffMultipleToggle.active == true)
            {
                
            }
            else
            {
                //row 6 on size
                Color sizeFieldColor = size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color;
                sizeFieldColor.r = 1;
                sizeFieldColor.g = 1;
                sizeFieldColor.b = 1;
                size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color = sizeFieldColor;
                // The InputField and Image are both looked up on the same child, so the child must
                // carry both components.
                size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<InputField>().enabled = true;
            }

            if (colorOffMultipleToggle.active == true)
            {

            }
            else
            {
                //row 6 on color
                Color colorFieldColor = color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color;
                colorFieldColor.r = 1;
                colorFieldColor.g = 1;
                colorFieldColor.b = 1;
                color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color = colorFieldColor;
                color6.transform.FindChild("Warna_6_Input_Field").GetComponent<InputField>().enabled = true;
            }

            if (typeOffMultipleToggle.active == true)
            {

            }
            else
            {
                //row 6 on type
                Color typeFieldColor = type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color;
                typeFieldColor.r = 1;
                typeFieldColor.g = 1;
                typeFieldColor.b = 1;
                type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color = typeFieldColor;
                // The type toggle was read just above, so a toggle that is active at call time
                // leaves row 6's type field unchanged.
                type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<InputField>().enabled = true;
            }

            //row 6 on stock, tidak ada multiple toggle
            Color stockFieldColor = stock6.transform.FindChild("Stok_6_Input_Field").GetComponent<Image>().color;
            stockFieldColor.r = 1;
            stockFieldColor.g = 1;
            stockFieldColor.b = 1;
            stock6.transform.FindChild("Stok_6_Input_Field").GetComponent<Image>().color = stockFieldColor;
            stock6.transform.FindChild("Stok_6_Input_Field").GetComponent<InputField>().enabled = true;
        }
        else if (id == 6)
        {
            // id 6 selects row 7.
            activateOn7.SetActive(true);
            activateOff7.SetActive(false);

            if (sizeOffMultipleToggle.active == true)
            {

            }
            else
            {
                //row 7 on size
                Color sizeFieldColor = size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color;
                sizeFieldColor.r = 1;
                sizeFieldColor.g = 1;
                sizeFieldColor.b = 1;
                size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color = sizeFieldColor;
                // Row 7's size field is switched on only when the shared size toggle is inactive,
                // the same condition used for every other row.
                size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<InputField>().enabled = true;
            }

            if (colorOffMultipleToggle.active == true)
            {

            }
            else
            {
                //row 7 on color
                Color colorFieldColor = color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color;
                colorFieldColor.r = 1;
                colorFieldColor.g = 1;
                colorFieldColor.b = 1;
                color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color = colorFieldColor;
                color7.transform.FindChild("Warna_7_Input_Field").GetComponent<InputField>().enabled = true;
            }

            if (typeOffMultipleToggle.active == true)
            {

            }
            else
            {
                //row 7 on type
                Color typeFieldColor = type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color;
                typeFieldColor.r = 1;
                typeFieldColor.g = 1;
                typeFieldColor.b = 1;
                type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color = typeFieldColor;
                type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<InputField>().enabled = true;
            }

            //row 7 on stock, tidak ada multiple toggle
            Color stockFieldColor = stock7.transform.FindChild("Stok_7_Input_Field").GetComponent<Image>().color;
            stockFieldColor.r = 1;
            stockFieldColor.g = 1;
            stockFieldColor.b = 1;
            stock7.transform.FindChild("Stok_7_Input_Field").GetComponent<Image>().color = stockFieldColor;
            // Stock for row 7 is enabled last, after the three conditional columns, but no later
            // step depends on that order.
            stock7.transform.FindChild("Stok_7_Input_Field").GetComponent<InputField>().enabled = true;
        }
        else if (id == 7)
        {
            // id 7 selects row 8.
            activateOn8.SetActive(true);
            activateOff8.SetActive(false);

            if (sizeOffMultipleToggle.active == true)
            {

            }
            else
            {
                //row 8 on size
                Color sizeFieldColor = size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color;
                sizeFieldColor.r = 1;
                sizeFieldColor.g = 1;
                sizeFieldColor.b = 1;
                size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color = sizeFieldColor;
                size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<InputField>().enabled = true;
            }

            if (colorOffMultipleToggle.active == true)
            {

            }
            else
            {
                //row 8 on color
                Color colorFieldColor = color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color;
                colorFieldColor.r = 1;
                colorFieldColor.g = 1;
                colorFieldColor.b = 1;
                color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color = colorFieldColor;
                // Row 8's color field is now white and editable, unless the color toggle skipped
                // this block.
                color8.transform.FindChild("Warna_8_Input_Field").GetComponent<InputField>().enabled = true;
            }

            if (typeOffMultipleToggle.active == true)
            {

            }
            else
            {
                //row 8 on type
                Color typeFieldColor = type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color;
                typeFieldColor.r = 1;
                typeFieldColor.g = 1;
                typeFieldColor.b = 1;
                type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color = typeFieldColor;
                type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<InputField>().enabled = true;
            }

            //row 8 on stock, tidak ada multiple toggle
            Color stockFieldColor = stock8.transform.FindChild("Stok_8_Input_Field").GetComponent<Image>().color;
            stockFieldColor.r = 1;
            stockFieldColor.g = 1;
            stockFieldColor.b = 1;
            stock8.transform.FindChild("Stok_8_Input_Field").GetComponent<Image>().color = stockFieldColor;
            // Row 8 is fully activated after this line.
            stock8.transform.FindChild("Stok_8_Input_Field").GetComponent<InputField>().enabled = true;
        }
        else if (id == 8)
        {
            // id 8 selects row 9.
            activateOn9.SetActive(true);
            activateOff9.SetActive(false);

            if (sizeOffMultipleToggle.active == true)
            {

            }
            else
            {
                //row 9 on size
                Color sizeFieldColor = size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color;
                sizeFieldColor.r = 1;
                sizeFieldColor.g = 1;
                sizeFieldColor.b = 1;
                size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color = sizeFieldColor;
                // If the size toggle is active, this whole block is skipped and row 9's size field
                // keeps its previous tint and disabled or enabled state.
                size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<InputField>().enabled = true;
            }

            if (colorOffMultipleToggle.active == true)
            {

            }
            else
            {
                //row 9 on color
                Color colorFieldColor = color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color;
                colorFieldColor.r = 1;
                colorFieldColor.g = 1;
                colorFieldColor.b = 1;
                color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color = colorFieldColor;
                color9.transform.FindChild("Warna_9_Input_Field").GetComponent<InputField>().enabled = true;
            }

            if (typeOffMultipleToggle.active == true)
            {

            }
            else
            {
                //row 9 on type
                Color typeFieldColor = type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color;
                typeFieldColor.r = 1;
                typeFieldColor.g = 1;
                typeFieldColor.b = 1;
                type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color = typeFieldColor;
                // Row 9's type field is turned on here; the remaining stock field follows without
                // any toggle check.
                type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<InputField>().enabled = true;
            }

            //row 9 on stock, tidak ada multiple toggle
            Color stockFieldColor = stock9.transform.FindChild("Stok_9_Input_Field").GetComponent<Image>().color;
            stockFieldColor.r = 1;
            stockFieldColor.g = 1;
            stockFieldColor.b = 1;
            stock9.transform.FindChild("Stok_9_Input_Field").GetComponent<Image>().color = stockFieldColor;
            stock9.transform.FindChild("Stok_9_Input_Field").GetComponent<InputField>().enabled = true;
        }
        else if (id == 9)
        {
            // id 9 is the last branch and selects row 10; ids beyond 9 reach no branch at all.
            activateOn10.SetActive(true);
            activateOff10.SetActive(false);

            // The size toggle is checked again for this last row, so its state decides the size
            // column of every row, including row 10.
            if (sizeOffMultipleToggle.active == true)
            {

            }
            else
            {
                //row 10 on size
                Color sizeFieldColor = size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color;
                sizeFieldColor.r = 1;
                sizeFieldColor.g = 1;
                sizeFieldColor.b = 1;
                size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color = sizeFieldColor;
                // The row-10 child names have a two-digit suffix, as in "Ukuran_10_Input_Field",
                // so they must match the scene exactly, or the lookup returns null and this block
                // throws.
                size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<InputField>().enabled = true;
            }

            if (colorOffMultipleToggle.active == true)
            {

            }
            else
            {
                //row 10 on color
                Color colorFieldColor = color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color;
                colorFieldColor.r = 1;
                colorFieldColor.g = 1;
                colorFieldColor.b = 1;
                color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color = colorFieldColor;
                // Row 10's color field becomes white and editable when the color toggle is
                // inactive.
                color10.transform.FindChild("Warna_10_Input_Field").GetComponent<InputField>().enabled = true;
            }

            if (typeOffMultipleToggle.active == true)
            {

            }
            else
            {
                //row 10 on type
                Color typeFieldColor = type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color;
                typeFieldColor.r = 1;
                typeFieldColor.g = 1;
                typeFieldColor.b = 1;
                type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color = typeFieldColor;
                // Row 10's type field is enabled under the same rule as every other row's type
                // field.
                type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<InputField>().enabled = true;
            }

            //row 10 on stock, tidak ada multiple toggle
            Color stockFieldColor = stock10.transform.FindChild("Stok_10_Input_Field").GetComponent<Image>().color;
            stockFieldColor.r = 1;
            stockFieldColor.g = 1;
            stockFieldColor.b = 1;
            stock10.transform.FindChild("Stok_10_Input_Field").GetComponent<Image>().color = stockFieldColor;
            // Enabling row 10's stock field is the last step of the method for id 9.
            stock10.transform.FindChild("Stok_10_Input_Field").GetComponent<InputField>().enabled = true;
        }
    }
}
