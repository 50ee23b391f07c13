/*
 * Each call grows the multi-variation part of a product form by one row, using a counter field
 * that the class keeps between calls. The steps run in a fixed order. The counter is checked and
 * raised. Objects below the rows are found by scene name and shifted down, and the container that
 * holds Share is made taller. The GameObjects of the row whose number equals the counter are then
 * switched on, and some of that row's inputs are unlocked according to three toggle objects.
 * UpdateContentHeight runs last. The offsets build on whatever anchored positions and sizes the
 * scene holds at call time, so each call adds to the last.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Add_Product_Camera_Controller : MonoBehaviour {

    /// <summary>
    /// Each call moves the elements below the variation rows down by one row height of 86 units,
    /// enlarges the section, and shows the next numbered row. In that row, the size, colour and
    /// type inputs are turned on for each option whose toggle is active. The content height is then
    /// recalculated. Once all ten rows are shown, a call changes nothing.
    /// </summary>
    public virtual void AddVariation()
    {
        // The cap is tested before anything changes, so a call on a full form leaves the counter,
        // every position and every size as they were. A counter set above 10 elsewhere also
        // returns here.
        if (amountMultipleVariety >= 10)
            return;

        // The counter is raised before the branch, so it names the row being revealed. The first
        // tap after it was 1 shows row 2, and the check above keeps it from passing 10.
        amountMultipleVariety++;

        //CHANGE RETURN POLICY'S POSITION
        float Return_Y_Value = GameObject.Find("Return_Policy").GetComponent<RectTransform>().anchoredPosition.y - 86;
        // anchoredPosition returns a Vector2 copy, so the new y goes into a local copy that is
        // assigned back. Setting .y directly on the property of a struct would not compile.
        Vector2 returnAnchoredPosition = GameObject.Find("Return_Policy").GetComponent<RectTransform>().anchoredPosition;
        returnAnchoredPosition.y = Return_Y_Value;
        // This lookup is outside any try block. If no active object named Return_Policy exists,
        // GameObject.Find returns null and the call throws after the counter has already been
        // raised, so no row is shown. Example: a y of -400 becomes -486.
        GameObject.Find("Return_Policy").GetComponent<RectTransform>().anchoredPosition = returnAnchoredPosition;

        // GameObject.Find returns only active objects. An inactive or absent Share gives null, and
        // the exception that follows is caught here, so only this one move is skipped and the rest
        // of the call goes on.
        try
        {
            //CHANGE SHARE'S POSITION
            float Share_Y_Value = GameObject.Find("Share").GetComponent<RectTransform>().anchoredPosition.y - 86;
            Vector2 shareAnchoredPosition = GameObject.Find("Share").GetComponent<RectTransform>().anchoredPosition;
            shareAnchoredPosition.y = Share_Y_Value;
            // When Return_Policy and Share are both found, each moves by the same 86, so the gap
            // between them stays the same from one call to the next.
            GameObject.Find("Share").GetComponent<RectTransform>().anchoredPosition = shareAnchoredPosition;
        }
        catch (Exception e) { }//if there's no variety options yet, there's no share option too

        //CHANGE TAMBAH VARIASI BUTTON'S POSITION
        float TambahVariasiButton_Y_Value = GameObject.Find("Tambah_Variasi_Button").GetComponent<RectTransform>().anchoredPosition.y - 86;
        // The add button is read, shifted and written back in the same way, and this lookup is not
        // guarded either: a missing button stops the call here.
        Vector2 TambahVariasiButtonAnchoredPosition = GameObject.Find("Tambah_Variasi_Button").GetComponent<RectTransform>().anchoredPosition;
        TambahVariasiButtonAnchoredPosition.y = TambahVariasiButton_Y_Value;
        // The button ends up 86 lower for each row shown. After rows 2 and 3 it sits 172 below
        // where it started.
        GameObject.Find("Tambah_Variasi_Button").GetComponent<RectTransform>().anchoredPosition = TambahVariasiButtonAnchoredPosition;

        // The container to grow is reached through Share's parent, not by a name of its own. When
        // Share can't be found, the section keeps its old height even though the elements above
        // have already moved.
        try
        {
            // The height grows by the same 86 the elements moved. For example, a height of 600
            // becomes 686, and after every row from 2 to 10 has been shown it has grown by 774.
            float addedHeight = GameObject.Find("Share").transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta.y + 86;
            Vector2 widthAndHeight = GameObject.Find("Share").transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta;
            widthAndHeight.y = addedHeight;
            // sizeDelta is also a struct, so the changed copy must be assigned back for the resize
            // to take effect.
            GameObject.Find("Share").transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta = widthAndHeight;
        }
        catch(Exception e) { }//if there's no variety options yet, there's no share option too

        // Only counter values 2 to 10 match a branch. If the counter was 0 before the call, it is
        // now 1, no row is shown, and every move and resize above has still happened.
        if (amountMultipleVariety==2)
        {
            // The five objects of row 2 are switched on together. If any of these fields is
            // unassigned, SetActive throws and UpdateContentHeight is never reached.
            stock2.SetActive(true);
            size2.SetActive(true);
            color2.SetActive(true);
            type2.SetActive(true);
            // The stock object and the activate object are turned on whatever the toggles say.
            // Only the size, colour and type inputs depend on the toggles.
            activate2.SetActive(true);
            // GameObject.active reports the toggle object's own active flag at the moment of this
            // call. An input left locked here is not opened by this method if the toggle turns
            // active later.
            if (sizeOnMultipleToggle.active)//in case the size option is checked
            {
                // Each channel is set to 1 in its own read, change and write, so the image ends
                // white and keeps its alpha. For example, (0.6, 0.6, 0.6, 0.8) becomes (1, 0.6,
                // 0.6, 0.8), then (1, 1, 0.6, 0.8), then (1, 1, 1, 0.8).
                Color colorRed                                                                                                 = size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color = colorRed;
                Color colorGreen                                                                     = size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color	                                = colorGreen;
                Color colorBlue                                                          =size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color = colorBlue;
                // Enabling the InputField component is what makes the field accept typing; the
                // white tint only changes how it looks. When the toggle is inactive, the field
                // keeps the tint and enabled state it already had.
                size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<InputField>().enabled = true;
            }
            // The three toggles are checked one after another and each on its own, so one row can
            // open any mix of size, colour and type inputs, or none.
            if (colorOnMultipleToggle.active)//in case the color option is checked
            {
                // FindChild looks up Warna_2_Input_Field under color2's transform. If that child
                // is missing, the result is null and the next access throws, so nothing later in
                // this call runs, UpdateContentHeight included.
                Color colorRed                                                                                                = color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color = colorRed;
                Color colorGreen                                                                                  = color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color	                                = colorGreen;
                Color colorBlue                                                        = color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color	                                = colorBlue;
                // The colour input is enabled only after all three channels are written. Its tint
                // is therefore complete by the time the field can be typed in.
                color2.transform.FindChild("Warna_2_Input_Field").GetComponent<InputField>().enabled	                                = true;
            }
            // The type input goes through the same tint-then-enable steps, on the child named
            // Tipe_2_Input_Field under type2.
            if (typeOnMultipleToggle.active)//in case the type option is checked
            {
                Color colorRed                                                                                                = type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color = colorRed;
                Color colorGreen                                                                                 = type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color = colorGreen;
                Color colorBlue                                                        = type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color	                                = colorBlue;
                // This method only ever sets enabled to true. Nothing in it locks an input again.
                type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<InputField>().enabled = true;
            }


        }
        else if (amountMultipleVariety==3)
        {
            // Row 3 is reached on the second call after a counter of 1 if no required lookup
            // failed. By then Return_Policy, Share and the add button each sit 172 below their
            // starting y, and the section is 172 taller.
            stock3.SetActive(true);
            size3.SetActive(true);
            color3.SetActive(true);
            type3.SetActive(true);
            activate3.SetActive(true);
            // The toggle states are read again on this call. Row 3 can therefore open a different
            // set of inputs than row 2 did if a toggle changed in between.
            if (sizeOnMultipleToggle.active)//in case the size option is checked
            {
                // Image.color is a struct as well. This block makes three reads and three writes
                // of the same Image before the field is enabled.
                Color colorRed                                                          = size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color	                                = colorRed;
                Color colorGreen                                                      = size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color = colorGreen;
                Color colorBlue                                                         = size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color                                       = colorBlue;
                // Only the InputField on the child named Ukuran_3_Input_Field is enabled; size3
                // itself was already switched on above.
                size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<InputField>().enabled = true;
            }
            // The colour check for row 3 uses the same colorOnMultipleToggle as every other row. A
            // single toggle controls the colour inputs of all rows shown while it is active.
            if (colorOnMultipleToggle.active)//in case the color option is checked
            {
                // The child is looked up by an exact name that contains the row number. A child
                // renamed in the scene makes only this row's colour input fail.
                Color colorRed                                                          = color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color	                                = colorRed;
                Color colorGreen                                                        = color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color	                                = colorGreen;
                Color colorBlue			                                                = color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color                                       = colorBlue;
                // The field becomes editable only after color3 and its child were activated and
                // tinted. The order matters, because the child is found through color3's
                // transform.
                color3.transform.FindChild("Warna_3_Input_Field").GetComponent<InputField>().enabled	                                = true;
            }
            // When typeOnMultipleToggle is inactive, Tipe_3_Input_Field is not touched, and the
            // row still shows with its type input in whatever state the scene gave it.
            if (typeOnMultipleToggle.active)//in case the type option is checked
            {
                // The result is white with the original alpha. For example, an alpha of 0.5 stays
                // 0.5 after all three writes.
                Color colorRed                                                          = type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color	                                = colorRed;
                Color colorGreen                                                        = type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color                                       = colorGreen;
                Color colorBlue                                                         = type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color	                                = colorBlue;
                type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<InputField>().enabled	                                = true;
            }


        }
        else if (amountMultipleVariety==4)
        {
            // Row 4 appears on the third call from a counter of 1. The moved elements are then 258
            // below their start, which is 3 × 86.
            stock4.SetActive(true);
            size4.SetActive(true);
            color4.SetActive(true);
            type4.SetActive(true);
            activate4.SetActive(true);
            // The size toggle is read fresh, so whether Ukuran_4_Input_Field opens depends only on
            // the toggle's state during this call.
            if (sizeOnMultipleToggle.active)//in case the size option is checked
            {
                // The red write comes first; the green and blue reads below pick up this change,
                // because each one reads the Image again.
                Color colorRed                                                          = size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color	                                = colorRed;
                Color colorGreen                                                        = size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color                                       = colorGreen;
                Color colorBlue                                                         = size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color	                                = colorBlue;
                // Once enabled, this size field stays enabled for the rest of this method's life,
                // since no branch sets it back.
                size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<InputField>().enabled	                                = true;
            }
            // A null colour toggle field would throw on .active here, after row 4's objects were
            // already switched on.
            if (colorOnMultipleToggle.active)//in case the color option is checked
            {
                // Warna_4_Input_Field must be a child found under color4's transform; otherwise
                // the call stops here, with row 4 visible but the content height not recalculated.
                Color colorRed                                                          = color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color	                                = colorRed;
                Color colorGreen                                                        = color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color                                       = colorGreen;
                Color colorBlue                                                         = color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color	                                = colorBlue;
                color4.transform.FindChild("Warna_4_Input_Field").GetComponent<InputField>().enabled	                                = true;
            }
            // The type check is last in each branch. If the size or colour lookups above threw,
            // the type input of this row is never reached.
            if (typeOnMultipleToggle.active)//in case the type option is checked
            {
                // The channel values are written as 1 and never read for a comparison, so a field
                // that is already white gets the same writes with no visible change.
                Color colorRed                                                          = type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color	                                = colorRed;
                Color colorGreen                                                        = type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color                                       = colorGreen;
                Color colorBlue                                                         = type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color	                                = colorBlue;
                type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<InputField>().enabled	                                = true;
            }


        }
        else if (amountMultipleVariety == 5)
        {
            // Row 5 appears on the fourth call from a counter of 1. The shifted elements are 344
            // below their start, and the section is 344 taller.
            stock5.SetActive(true);
            size5.SetActive(true);
            color5.SetActive(true);
            type5.SetActive(true);
            activate5.SetActive(true);
            // A row opens an input only if the matching toggle is active at the time it is shown.
            // Rows shown earlier are not revisited when the toggle changes.
            if (sizeOnMultipleToggle.active)//in case the size option is checked
            {
                // The same read, change and write pattern is applied to Ukuran_5_Input_Field;
                // alpha is left as found.
                Color colorRed                                                          = size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color	                                = colorRed;
                Color colorGreen                                                        = size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color                                       = colorGreen;
                Color colorBlue                                                         = size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color	                                = colorBlue;
                size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<InputField>().enabled	                                = true;
            }
            // The colour option for row 5 follows the same rule as the other rows: tint the named
            // child white, then enable its InputField.
            if (colorOnMultipleToggle.active)//in case the color option is checked
            {
                Color colorRed                                                          = color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color	                                = colorRed;
                Color colorGreen                                                        = color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color                                       = colorGreen;
                Color colorBlue                                                         = color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color	                                = colorBlue;
                // Enabling here is the last step for the colour input, so a failed lookup above
                // leaves this field locked.
                color5.transform.FindChild("Warna_5_Input_Field").GetComponent<InputField>().enabled	                                = true;
            }
            // The type input of row 5 is handled independently of the size and colour checks above
            // it.
            if (typeOnMultipleToggle.active)//in case the type option is checked
            {
                Color colorRed                                                          = type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color = colorRed;
                Color colorGreen                                                        = type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color                                       = colorGreen;
                Color colorBlue                                                         = type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color	                                = colorBlue;
                // After this write, Tipe_5_Input_Field accepts input whenever type5 is active in
                // the hierarchy.
                type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<InputField>().enabled	                                = true;
            }


        }
        else if (amountMultipleVariety==6)
        {
            // Row 6 appears on the fifth call from a counter of 1: 5 × 86 = 430 below the start
            // for each moved element.
            stock6.SetActive(true);
            size6.SetActive(true);
            color6.SetActive(true);
            type6.SetActive(true);
            activate6.SetActive(true);
            // With all three toggles inactive, row 6 still appears, and only its objects' active
            // flags change.
            if (sizeOnMultipleToggle.active)//in case the size option is checked
            {
                // The red channel is forced to 1 first; the other channels and alpha carry through
                // this first write unchanged.
                Color colorRed                                                          = size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color	                                = colorRed;
                Color colorGreen                                   = size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color	= colorGreen;
                Color colorBlue                       = size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color	  = colorBlue;
                // The size input of row 6 is now editable.
                size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<InputField>().enabled	= true;
            }
            // The colour toggle is tested again for this row, so its current state decides the
            // colour input of row 6.
            if (colorOnMultipleToggle.active)//in case the color option is checked
            {
                // Warna_6_Input_Field is found under color6. A null result would throw on the
                // GetComponent call, with row 6's objects already active.
                Color colorRed 			       = color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color	 = colorRed;
                Color colorGreen	                       = color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color	   = colorGreen;
                Color colorBlue				       = color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color	    = colorBlue;
                color6.transform.FindChild("Warna_6_Input_Field").GetComponent<InputField>().enabled = true;
            }
            // The type toggle check for row 6 mirrors the checks for size and colour.
            if (typeOnMultipleToggle.active)//in case the type option is checked
            {
                Color colorRed                                     = type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color  = colorRed;
                Color colorGreen		               = type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color	   = colorGreen;
                Color colorBlue		               = type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color	    = colorBlue;
                // Enabling Tipe_6_Input_Field completes row 6. Control then leaves the if-else
                // chain, because only one branch runs per call.
                type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<InputField>().enabled = true;
            }


        }
        else if (amountMultipleVariety == 7)
        {
            // Row 7 appears on the sixth call from a counter of 1. Moved elements are 516 below
            // their start, and the section is 516 taller.
            stock7.SetActive(true);
            size7.SetActive(true);
            color7.SetActive(true);
            type7.SetActive(true);
            activate7.SetActive(true);
            // Size inputs open only for rows shown while sizeOnMultipleToggle is active.
            if (sizeOnMultipleToggle.active)//in case the size option is checked
            {
                // Three separate reads of the same Image mean each write builds on the previous
                // one. After the blue step, all three channels are 1.
                Color colorRed                                                           = size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color	                                 = colorRed;
                Color colorGreen                                                         = size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color                                        = colorGreen;
                Color colorBlue                                                          = size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color	                                 = colorBlue;
                size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<InputField>().enabled	                                 = true;
            }
            // The colour input of row 7 is opened only when its toggle is active.
            if (colorOnMultipleToggle.active)//in case the color option is checked
            {
                Color colorRed                                                           = color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color	                                 = colorRed;
                Color colorGreen                                                         = color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color                                        = colorGreen;
                Color colorBlue                                                          = color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color	                                 = colorBlue;
                // The colour field of row 7 now accepts typing.
                color7.transform.FindChild("Warna_7_Input_Field").GetComponent<InputField>().enabled	                                 = true;
            }
            // The type toggle check for row 7 runs even if the size and colour checks both found
            // their toggles inactive.
            if (typeOnMultipleToggle.active)//in case the type option is checked
            {
                Color colorRed                                                             = type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color	                                     = colorRed;
                Color colorGreen                                                           = type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color                                          = colorGreen;
                Color colorBlue                                                            = type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color	                                     = colorBlue;
                // Tipe_7_Input_Field is enabled after its tint is set to white.
                type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<InputField>().enabled	                                     = true;
            }


        }
        else if (amountMultipleVariety == 8)
        {
            // Row 8 appears on the seventh call from a counter of 1: 7 × 86 = 602 below the start.
            stock8.SetActive(true);
            size8.SetActive(true);
            color8.SetActive(true);
            type8.SetActive(true);
            activate8.SetActive(true);
            // The size toggle state is taken at this moment for row 8.
            if (sizeOnMultipleToggle.active)//in case the size option is checked
            {
                // Ukuran_8_Input_Field is looked up under size8; the same child name must exist
                // for each channel write and for the enable.
                Color colorRed                                                           = size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color	                                 = colorRed;
                Color colorGreen                                                         = size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color                                        = colorGreen;
                Color colorBlue                                                          = size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color	                                 = colorBlue;
                size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<InputField>().enabled	                                 = true;
            }
            // The colour check for row 8 is independent of the size result above.
            if (colorOnMultipleToggle.active)//in case the color option is checked
            {
                Color colorRed                                                           = color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color	                                 = colorRed;
                Color colorGreen                                                         = color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color                                        = colorGreen;
                Color colorBlue                                                          = color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color	                                 = colorBlue;
                // The colour input of row 8 becomes editable.
                color8.transform.FindChild("Warna_8_Input_Field").GetComponent<InputField>().enabled	                                 = true;
            }
            // The type input of row 8 is handled last in this branch.
            if (typeOnMultipleToggle.active)//in case the type option is checked
            {
                Color colorRed                                                             = type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color	                                     = colorRed;
                Color colorGreen                                                           = type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color                                          = colorGreen;
                Color colorBlue                                                            = type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color	                                     = colorBlue;
                // Enabling Tipe_8_Input_Field ends row 8's work before UpdateContentHeight.
                type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<InputField>().enabled	                                     = true;
            }


        }
        else if (amountMultipleVariety == 9)
        {
            // Row 9 appears on the eighth call from a counter of 1. The moved elements are 688
            // below their start.
            stock9.SetActive(true);
            size9.SetActive(true);
            color9.SetActive(true);
            type9.SetActive(true);
            activate9.SetActive(true);
            // Only an active size toggle opens the size input of row 9.
            if (sizeOnMultipleToggle.active)//in case the size option is checked
            {
                // White with the original alpha is the result, whatever tint the field had before.
                Color colorRed                                                           = size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color	                                 = colorRed;
                Color colorGreen                                                         = size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color                                        = colorGreen;
                Color colorBlue                                                          = size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color	                                 = colorBlue;
                size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<InputField>().enabled	                                 = true;
            }
            // The colour check for row 9 runs the same way as in every other branch.
            if (colorOnMultipleToggle.active)//in case the color option is checked
            {
                Color colorRed                                                           = color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color	                                 = colorRed;
                Color colorGreen                                                         = color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color                                        = colorGreen;
                Color colorBlue                                                          = color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color	                                 = colorBlue;
                // The colour input of row 9 now accepts typing.
                color9.transform.FindChild("Warna_9_Input_Field").GetComponent<InputField>().enabled	                                 = true;
            }
            // The type check for row 9 opens Tipe_9_Input_Field only when its toggle is active.
            if (typeOnMultipleToggle.active)//in case the type option is checked
            {
                Color colorRed                                                             = type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color	                                     = colorRed;
                Color colorGreen                                                           = type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color                                          = colorGreen;
                Color colorBlue                                                            = type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color	                                     = colorBlue;
                // Enabling the type input finishes row 9. The next call raises the counter to 10
                // and runs the final branch.
                type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<InputField>().enabled	                                     = true;
            }


        }
        else if (amountMultipleVariety == 10)
        {
            // Row 10 is the last row; later calls stop at the check at the top.
            stock10.SetActive(true);
            // Reached on the ninth call from a counter of 1. Every moved element is then 774 below
            // its start, and the section is 774 taller.
            size10.SetActive(true);
            color10.SetActive(true);
            type10.SetActive(true);
            activate10.SetActive(true);
            // The toggles are read once more for the last row. This is the final chance, within
            // this method, for row 10's inputs to open.
            if (sizeOnMultipleToggle.active)//in case the size option is checked
            {
                // The same three-step white tint is applied to Ukuran_10_Input_Field, whose name
                // carries the two-digit row number.
                Color colorRed                                                           = size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color	                                 = colorRed;
                Color colorGreen                                                         = size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color                                        = colorGreen;
                Color colorBlue                                                          = size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color	                                 = colorBlue;
                size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<InputField>().enabled	                                 = true;
            }
            // The colour input of row 10 is opened only while colorOnMultipleToggle is active.
            if (colorOnMultipleToggle.active)//in case the color option is checked
            {
                Color colorRed                                                           = color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color	                                 = colorRed;
                Color colorGreen                                                         = color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color                                        = colorGreen;
                Color colorBlue                                                          = color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color	                                 = colorBlue;
                // The colour field of row 10 now accepts typing.
                color10.transform.FindChild("Warna_10_Input_Field").GetComponent<InputField>().enabled	                                 = true;
            }
            // The type toggle check for row 10 is the last toggle check the method can make.
            if (typeOnMultipleToggle.active)//in case the type option is checked
            {
                Color colorRed                                                             = type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color;
                colorRed.r = 1;//Red
                type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color	                                     = colorRed;
                Color colorGreen                                                           = type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color;
                colorGreen.g = 1;//Green
                type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color                                          = colorGreen;
                Color colorBlue                                                            = type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color;
                colorBlue.b = 1;//Blue
                type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color	                                     = colorBlue;
                // After this, every input the toggles allowed in rows 2 to 10 is editable.
                type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<InputField>().enabled	                                     = true;
            }


        }
        // This runs last, so it sees the moved elements, the taller section and the newly active
        // row. It also runs when no branch matched, but it is skipped if any unguarded lookup
        // earlier in the call threw.
        UpdateContentHeight();
    }
}
