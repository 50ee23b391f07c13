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
        if (amountMultipleVariety >= 10)
            return;

        // btl is never reassigned, so each "== btl" test below is true exactly when the option's
        // toggle object is active.
        bool btl = true;
        // The counter is raised before the branch, so it names the row being revealed. The first
        // tap after it was 1 shows row 2, and the check above keeps it from passing 10.
        amountMultipleVariety++;

        //CHANGE RETURN POLICY'S POSITION
        float Return_Y_Value = GameObject.Find("Return_Policy").GetComponent<RectTransform>().anchoredPosition.y - 86;
        // The new y is Return_Policy's current y minus 86, so repeated taps accumulate. For
        // example, -400 becomes -486 after one tap and -572 after two.
        Vector2 returnAnchoredPosition = GameObject.Find("Return_Policy").GetComponent<RectTransform>().anchoredPosition;
        returnAnchoredPosition.y = Return_Y_Value;
        // anchoredPosition is a Vector2 value, so the changed copy has to be assigned back for the
        // move to take effect.
        GameObject.Find("Return_Policy").GetComponent<RectTransform>().anchoredPosition = returnAnchoredPosition;

        // GameObject.Find returns null when no active object named "Share" exists, and the chained
        // GetComponent call then throws. The catch swallows that, so the remaining steps still run
        // when the share option is not there yet.
        try
        {
            //CHANGE SHARE'S POSITION
            float Share_Y_Value = GameObject.Find("Share").GetComponent<RectTransform>().anchoredPosition.y - 86;
            Vector2 shareAnchoredPosition = GameObject.Find("Share").GetComponent<RectTransform>().anchoredPosition;
            shareAnchoredPosition.y = Share_Y_Value;
            GameObject.Find("Share").GetComponent<RectTransform>().anchoredPosition = shareAnchoredPosition;
        }
        catch (Exception e) { }//if there's no variety options yet, there's no share option too

        //CHANGE TAMBAH VARIASI BUTTON'S POSITION
        float TambahVariasiButton_Y_Value = GameObject.Find("Tambah_Variasi_Button").GetComponent<RectTransform>().anchoredPosition.y - 86;
        // The add-variation button moves by the same 86 units as the elements above. This keeps it
        // directly under the newest row.
        Vector2 TambahVariasiButtonAnchoredPosition = GameObject.Find("Tambah_Variasi_Button").GetComponent<RectTransform>().anchoredPosition;
        TambahVariasiButtonAnchoredPosition.y = TambahVariasiButton_Y_Value;
        GameObject.Find("Tambah_Variasi_Button").GetComponent<RectTransform>().anchoredPosition = TambahVariasiButtonAnchoredPosition;

        // This step is also wrapped so that a scene without a "Share" object leaves the section
        // height untouched instead of stopping the method. The row activation below still runs.
        try
        {
            // The parent of "Share" is the section that holds the variation rows, so its height
            // grows by the same 86 units the elements below were moved. For example, a sizeDelta.y
            // of 300 becomes 386. Growing it keeps the newly shown row inside the section's
            // bounds.
            float addedHeight = GameObject.Find("Share").transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta.y + 86;
            Vector2 widthAndHeight = GameObject.Find("Share").transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta;
            widthAndHeight.y = addedHeight;
            GameObject.Find("Share").transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta = widthAndHeight;
        }
        catch(Exception e) { }//if there's no variety options yet, there's no share option too

        // Each branch below follows the same pattern for its own row number. It shows the stock,
        // size, colour, type and activate objects, then enables each ticked option's input, which
        // is looked up by name on that row's child.
        if (amountMultipleVariety==2)
        {
            // SetActive on the whole row happens before the child lookups. The lookups find the
            // children whether or not they are active, but the row must be visible for the enabled
            // inputs to be seen.
            stock2.SetActive(true);
            size2.SetActive(true);
            color2.SetActive(true);
            type2.SetActive(true);
            activate2.SetActive(true);
            // Child names such as "Ukuran_2_Input_Field" must match the scene exactly. If the name
            // is not found, the chained GetComponent throws and the rest of this method, including
            // the height update, does not run.
            if (sizeOnMultipleToggle.active == btl)//in case the size option is checked
            {
                int j                                                                                                                                         = 1;
                // Red, green and blue are raised to 1 one channel at a time, each time from the
                // Image's current colour. The net result is white with the alpha left as it was,
                // for example (0.8, 0.8, 0.8, 0.5) becomes (1, 1, 1, 0.5). The int 1 is widened to
                // a float channel value.
                Color colorRed                                                                                                 = size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color;
                colorRed.r                                                                                                                                           = j;//Red
                size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color = colorRed;
                int i                                                                                                                                         = 1;
                Color colorGreen                                                                     = size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                                                                                                                        = i;//Green
                size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color	                                = colorGreen;
                int k                                                                                                                                         =1;
                Color colorBlue                                                          =size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                                                                                                                          = k;//Blue
                size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<Image>().color = colorBlue;
                // The field only becomes editable after its tint is set, and only when the size
                // option is ticked. If the option is unticked, the row is shown but this field
                // keeps its previous colour and enabled state.
                size2.transform.FindChild("Ukuran_2_Input_Field").GetComponent<InputField>().enabled = true;
            }
            // This follows the same steps as the size field, for the colour input
            // "Warna_2_Input_Field".
            if (colorOnMultipleToggle.active == btl)//in case the color option is checked
            {
                int n                                                                                                                                         = 1;
                Color colorRed                                                                                                = color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color;
                colorRed.r                                                                                                                                           = n;//Red
                color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color = colorRed;
                int m                                                                                                                                         = 1;
                Color colorGreen                                                                                  = color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                                                                                                                        = m;//Green
                color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color	                                = colorGreen;
                int o                                                                                                                                         = 1;
                Color colorBlue                                                        = color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                                                                                                                          = o;//Blue
                color2.transform.FindChild("Warna_2_Input_Field").GetComponent<Image>().color	                                = colorBlue;
                color2.transform.FindChild("Warna_2_Input_Field").GetComponent<InputField>().enabled	                                = true;
            }
            // This follows the same steps as the size field, for the type input
            // "Tipe_2_Input_Field".
            if (typeOnMultipleToggle.active == btl)//in case the type option is checked
            {
                int q                                                                                                                                         = 1;
                Color colorRed                                                                                                = type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color;
                colorRed.r = q;//Red
                type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color = colorRed;
                int p                                                                                                                                         = 1;
                Color colorGreen                                                                                 = type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                                                                                                                        = p;//Green
                type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color = colorGreen;
                int s																															= 1;
                Color colorBlue                                                        = type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                                                                                                                          = s;//Blue
                type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<Image>().color	                                = colorBlue;
                type2.transform.FindChild("Tipe_2_Input_Field").GetComponent<InputField>().enabled = true;
            }


        }
        else if (amountMultipleVariety==3)
        {
            // Row 3 repeats the row 2 steps with the _3 objects and child names.
            stock3.SetActive(true);
            size3.SetActive(true);
            color3.SetActive(true);
            type3.SetActive(true);
            activate3.SetActive(true);
            if (sizeOnMultipleToggle.active == btl)//in case the size option is checked
            {
                int u																															= 1;
                Color colorRed                                                          = size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color;
                colorRed.r                                                                                                                                           = u;//Red
                size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color	                                = colorRed;
                int t																															= 1;
                Color colorGreen                                                      = size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                                                                                                                        = t;//Green
                size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color = colorGreen;
                int w                                                                                                                                         = 1;
                Color colorBlue                                                         = size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                                                                                                                          = w;//Blue
                size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<Image>().color                                       = colorBlue;
                size3.transform.FindChild("Ukuran_3_Input_Field").GetComponent<InputField>().enabled = true;
            }
            if (colorOnMultipleToggle.active == btl)//in case the color option is checked
            {
                int y                                                                                                          = 1;
                Color colorRed                                                          = color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color;
                colorRed.r                                                                                                                                           = y;//Red
                color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color	                                = colorRed;
                int x                                                                                                          = 1;
                Color colorGreen                                                        = color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                                                                                                                        = x;//Green
                color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color	                                = colorGreen;
                int z                                                                                                          = 1;
                Color colorBlue			                                                = color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                                                                                                                          = z;//Blue
                color3.transform.FindChild("Warna_3_Input_Field").GetComponent<Image>().color                                       = colorBlue;
                color3.transform.FindChild("Warna_3_Input_Field").GetComponent<InputField>().enabled	                                = true;
            }
            if (typeOnMultipleToggle.active == btl)//in case the type option is checked
            {
                int ab                                                                                                          = 1;
                Color colorRed                                                          = type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color;
                colorRed.r                                                                                                                                           = ab;//Red
                type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color	                                = colorRed;
                int aa                                                                                                         = 1;
                Color colorGreen                                                        = type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                                                                                                                        = aa;//Green
                type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color                                       = colorGreen;
                int cb                                                                                                         = 1;
                Color colorBlue                                                         = type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                                                                                                                          = cb;//Blue
                type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<Image>().color	                                = colorBlue;
                type3.transform.FindChild("Tipe_3_Input_Field").GetComponent<InputField>().enabled	                                = true;
            }


        }
        else if (amountMultipleVariety==4)
        {
            // Row 4 repeats the row 2 steps with the _4 objects and child names.
            stock4.SetActive(true);
            size4.SetActive(true);
            color4.SetActive(true);
            type4.SetActive(true);
            activate4.SetActive(true);
            if (sizeOnMultipleToggle.active == btl)//in case the size option is checked
            {
                int cd                                                                                                         = 1;
                Color colorRed                                                          = size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color;
                colorRed.r                                                                                                                                           = cd;//Red
                size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color	                                = colorRed;
                int ec                                                                                                         = 1;
                Color colorGreen                                                        = size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                                                                                                                        = ec;//Green
                size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color                                       = colorGreen;
                int fe								                                                                                                            = 1;
                Color colorBlue                                                         = size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                                                                                                                          = fe;//Blue
                size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<Image>().color	                                = colorBlue;
                size4.transform.FindChild("Ukuran_4_Input_Field").GetComponent<InputField>().enabled	                                = true;
            }
            if (colorOnMultipleToggle.active == btl)//in case the color option is checked
            {
                int gf                                                                                                         = 1;
                Color colorRed                                                          = color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color;
                colorRed.r                                                                                                                                           = gf;//Red
                color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color	                                = colorRed;
                int hg                                                                                                         = 1;
                Color colorGreen                                                        = color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                                                                                                                        = hg;//Green
                color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color                                       = colorGreen;
                int ih                                                                                                         = 1;
                Color colorBlue                                                         = color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                                                                                                                          = ih;//Blue
                color4.transform.FindChild("Warna_4_Input_Field").GetComponent<Image>().color	                                = colorBlue;
                color4.transform.FindChild("Warna_4_Input_Field").GetComponent<InputField>().enabled	                                = true;
            }
            if (typeOnMultipleToggle.active == btl)//in case the type option is checked
            {
                int ji                                                                                                         = 1;
                Color colorRed                                                          = type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color;
                colorRed.r                                                                                                                                           = ji;//Red
                type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color	                                = colorRed;
                int kj                                                                                                         = 1;
                Color colorGreen                                                        = type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                                                                                                                        = kj;//Green
                type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color                                       = colorGreen;
                int lk                                                                                                         = 1;
                Color colorBlue                                                         = type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                                                                                                                          = lk;//Blue
                type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<Image>().color	                                = colorBlue;
                type4.transform.FindChild("Tipe_4_Input_Field").GetComponent<InputField>().enabled	                                = true;
            }


        }
        else if (amountMultipleVariety == 5)
        {
            // Row 5 repeats the row 2 steps with the _5 objects and child names.
            stock5.SetActive(true);
            size5.SetActive(true);
            color5.SetActive(true);
            type5.SetActive(true);
            activate5.SetActive(true);
            if (sizeOnMultipleToggle.active == btl)//in case the size option is checked
            {
                int ml                                                                                                         = 1;
                Color colorRed                                                          = size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color;
                colorRed.r                                                                                                                                           = ml;//Red
                size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color	                                = colorRed;
                int nm                                                                                                         = 1;
                Color colorGreen                                                        = size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                                                                                                                        = nm;//Green
                size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color                                       = colorGreen;
                int on                                                                                                         = 1;
                Color colorBlue                                                         = size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                                                                                                                          = on;//Blue
                size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<Image>().color	                                = colorBlue;
                size5.transform.FindChild("Ukuran_5_Input_Field").GetComponent<InputField>().enabled	                                = true;
            }
            if (colorOnMultipleToggle.active == btl)//in case the color option is checked
            {
                int qp                                                                                                         = 1;
                Color colorRed                                                          = color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color;
                colorRed.r                                                                                                                                           = qp;//Red
                color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color	                                = colorRed;
                int po                                                                                                         = 1;
                Color colorGreen                                                        = color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                                                                                                                        = po;//Green
                color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color                                       = colorGreen;
                int rq                                                                                                         = 1;
                Color colorBlue                                                         = color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                                                                                                                          = rq;//Blue
                color5.transform.FindChild("Warna_5_Input_Field").GetComponent<Image>().color	                                = colorBlue;
                color5.transform.FindChild("Warna_5_Input_Field").GetComponent<InputField>().enabled	                                = true;
            }
            if (typeOnMultipleToggle.active == btl)//in case the type option is checked
            {
                int sr                                                                                                         = 1;
                Color colorRed                                                          = type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color;
                colorRed.r = sr;//Red
                type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color = colorRed;
                int ts                                                                                                         = 1;
                Color colorGreen                                                        = type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                                                                                                                        = ts;//Green
                type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color                                       = colorGreen;
                int us                                                                                                         = 1;
                Color colorBlue                                                         = type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                                                                                                                          = us;//Blue
                type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<Image>().color	                                = colorBlue;
                type5.transform.FindChild("Tipe_5_Input_Field").GetComponent<InputField>().enabled	                                = true;
            }


        }
        else if (amountMultipleVariety==6)
        {
            // Row 6 repeats the row 2 steps with the _6 objects and child names.
            stock6.SetActive(true);
            size6.SetActive(true);
            color6.SetActive(true);
            type6.SetActive(true);
            activate6.SetActive(true);
            if (sizeOnMultipleToggle.active == btl)//in case the size option is checked
            {
                int vu                                                                                                         = 1;
                Color colorRed                                                          = size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color;
                colorRed.r                                                                                                                                           = vu;//Red
                size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color	                                = colorRed;
                int wv                                                                                                         = 1;
                Color colorGreen                                   = size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                       = wv;//Green
                size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color	= colorGreen;
                int xw                                                                           = 1;
                Color colorBlue                       = size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                         = xw;//Blue
                size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<Image>().color	  = colorBlue;
                size6.transform.FindChild("Ukuran_6_Input_Field").GetComponent<InputField>().enabled	= true;
            }
            if (colorOnMultipleToggle.active == btl)//in case the color option is checked
            {
                int yx                                             = 1;
                Color colorRed 			       = color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color;
                colorRed.r                                         = yx;//Red
                color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color	 = colorRed;
                int zy                                             = 1;
                Color colorGreen	                       = color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                        = zy;//Green
                color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color	   = colorGreen;
                int az 		                        = 1;
                Color colorBlue				       = color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                          = az;//Blue
                color6.transform.FindChild("Warna_6_Input_Field").GetComponent<Image>().color	    = colorBlue;
                color6.transform.FindChild("Warna_6_Input_Field").GetComponent<InputField>().enabled = true;
            }
            if (typeOnMultipleToggle.active == btl)//in case the type option is checked
            {
                int bz                                             = 1;
                Color colorRed                                     = type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color;
                colorRed.r                                           = bz;//Red
                type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color  = colorRed;
                int cb                                             = 1;
                Color colorGreen		               = type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                        = cb;//Green
                type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color	   = colorGreen;
                int ac                                             = 1;
                Color colorBlue		               = type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                          = ac;//Blue
                type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<Image>().color	    = colorBlue;
                type6.transform.FindChild("Tipe_6_Input_Field").GetComponent<InputField>().enabled = true;
            }


        }
        else if (amountMultipleVariety == 7)
        {
            // Row 7 repeats the row 2 steps with the _7 objects and child names.
            stock7.SetActive(true);
            size7.SetActive(true);
            color7.SetActive(true);
            type7.SetActive(true);
            activate7.SetActive(true);
            if (sizeOnMultipleToggle.active == btl)//in case the size option is checked
            {
                int ba                                                                                                          = 1;
                Color colorRed                                                           = size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color;
                colorRed.r                                                                                                                                             = ba;//Red
                size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color	                                 = colorRed;
                int ab                                                                                                          = 1;
                Color colorGreen                                                         = size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                                                                                                                          = ab;//Green
                size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color                                        = colorGreen;
                int ca                                                                                                          = 1;
                Color colorBlue                                                          = size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                                                                                                                            = ca;//Blue
                size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<Image>().color	                                 = colorBlue;
                size7.transform.FindChild("Ukuran_7_Input_Field").GetComponent<InputField>().enabled	                                 = true;
            }
            if (colorOnMultipleToggle.active == btl)//in case the color option is checked
            {
                int da			                                                  = 1;
                Color colorRed                                                           = color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color;
                colorRed.r                                                                                                                                             = da;//Red
                color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color	                                 = colorRed;
                int ad                                                                                                          = 1;
                Color colorGreen                                                         = color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                                                                                                                          = ad;//Green
                color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color                                        = colorGreen;
                int ba                                                                                                          = 1;
                Color colorBlue                                                          = color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                                                                                                                            = ba;//Blue
                color7.transform.FindChild("Warna_7_Input_Field").GetComponent<Image>().color	                                 = colorBlue;
                color7.transform.FindChild("Warna_7_Input_Field").GetComponent<InputField>().enabled	                                 = true;
            }
            if (typeOnMultipleToggle.active == btl)//in case the type option is checked
            {
                int ea                                                                                                          = 1;
                Color colorRed                                                             = type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color;
                colorRed.r                                                                                                                                               = ea;//Red
                type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color	                                     = colorRed;
                int ge                                                                                                          = 1;
                Color colorGreen                                                           = type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                                                                                                                             = ge;//Green
                type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color                                          = colorGreen;
                int he                                                                                                          = 1;
                Color colorBlue                                                            = type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                                                                                                                               = he;//Blue
                type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<Image>().color	                                     = colorBlue;
                type7.transform.FindChild("Tipe_7_Input_Field").GetComponent<InputField>().enabled	                                     = true;
            }


        }
        else if (amountMultipleVariety == 8)
        {
            // Row 8 repeats the row 2 steps with the _8 objects and child names.
            stock8.SetActive(true);
            size8.SetActive(true);
            color8.SetActive(true);
            type8.SetActive(true);
            activate8.SetActive(true);
            if (sizeOnMultipleToggle.active == btl)//in case the size option is checked
            {
                int ia                                                                                                          = 1;
                Color colorRed                                                           = size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color;
                colorRed.r                                                                                                                                             = ia;//Red
                size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color	                                 = colorRed;
                int ji                                                                                                          = 1;
                Color colorGreen                                                         = size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                                                                                                                          = ji;//Green
                size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color                                        = colorGreen;
                int kj                                                                                                          = 1;
                Color colorBlue                                                          = size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                                                                                                                            = kj;//Blue
                size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<Image>().color	                                 = colorBlue;
                size8.transform.FindChild("Ukuran_8_Input_Field").GetComponent<InputField>().enabled	                                 = true;
            }
            if (colorOnMultipleToggle.active == btl)//in case the color option is checked
            {
                int lk                                                                                                          = 1;
                Color colorRed                                                           = color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color;
                colorRed.r                                                                                                                                             = lk;//Red
                color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color	                                 = colorRed;
                int ml                                                                                                          = 1;
                Color colorGreen                                                         = color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                                                                                                                          = ml;//Green
                color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color                                        = colorGreen;
                int nm                                                                                                          = 1;
                Color colorBlue                                                          = color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                                                                                                                            = nm;//Blue
                color8.transform.FindChild("Warna_8_Input_Field").GetComponent<Image>().color	                                 = colorBlue;
                color8.transform.FindChild("Warna_8_Input_Field").GetComponent<InputField>().enabled	                                 = true;
            }
            if (typeOnMultipleToggle.active == btl)//in case the type option is checked
            {
                int on                                                                                                          = 1;
                Color colorRed                                                             = type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color;
                colorRed.r                                                                                                                                               = on;//Red
                type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color	                                     = colorRed;
                int po                                                                                                          = 1;
                Color colorGreen                                                           = type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                                                                                                                             = po;//Green
                type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color                                          = colorGreen;
                int qp                                                                                                          = 1;
                Color colorBlue                                                            = type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                                                                                                                               = qp;//Blue
                type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<Image>().color	                                     = colorBlue;
                type8.transform.FindChild("Tipe_8_Input_Field").GetComponent<InputField>().enabled	                                     = true;
            }


        }
        else if (amountMultipleVariety == 9)
        {
            // Row 9 repeats the row 2 steps with the _9 objects and child names.
            stock9.SetActive(true);
            size9.SetActive(true);
            color9.SetActive(true);
            type9.SetActive(true);
            activate9.SetActive(true);
            if (sizeOnMultipleToggle.active == btl)//in case the size option is checked
            {
                int rq                                                                                                          = 1;
                Color colorRed                                                           = size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color;
                colorRed.r                                                                                                                                             = rq;//Red
                size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color	                                 = colorRed;
                int sr                                                                                                          = 1;
                Color colorGreen                                                         = size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                                                                                                                          = sr;//Green
                size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color                                        = colorGreen;
                int ts                                                                                                          = 1;
                Color colorBlue                                                          = size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                                                                                                                            = ts;//Blue
                size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<Image>().color	                                 = colorBlue;
                size9.transform.FindChild("Ukuran_9_Input_Field").GetComponent<InputField>().enabled	                                 = true;
            }
            if (colorOnMultipleToggle.active == btl)//in case the color option is checked
            {
                int vs                                                                                                          = 1;
                Color colorRed                                                           = color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color;
                colorRed.r                                                                                                                                             = vs;//Red
                color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color	                                 = colorRed;
                int us                                                                                                          = 1;
                Color colorGreen                                                         = color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                                                                                                                          = us;//Green
                color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color                                        = colorGreen;
                int vu                                                                                                          = 1;
                Color colorBlue                                                          = color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                                                                                                                            = vu;//Blue
                color9.transform.FindChild("Warna_9_Input_Field").GetComponent<Image>().color	                                 = colorBlue;
                color9.transform.FindChild("Warna_9_Input_Field").GetComponent<InputField>().enabled	                                 = true;
            }
            if (typeOnMultipleToggle.active == btl)//in case the type option is checked
            {
                int wv                                                                                                          = 1;
                Color colorRed                                                             = type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color;
                colorRed.r                                                                                                                                               = wv;//Red
                type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color	                                     = colorRed;
                int xw                                                                                                          = 1;
                Color colorGreen                                                           = type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                                                                                                                             = xw;//Green
                type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color                                          = colorGreen;
                int yx                                                                                                          = 1;
                Color colorBlue                                                            = type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                                                                                                                               = yx;//Blue
                type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<Image>().color	                                     = colorBlue;
                type9.transform.FindChild("Tipe_9_Input_Field").GetComponent<InputField>().enabled	                                     = true;
            }


        }
        else if (amountMultipleVariety == 10)
        {
            // Row 10 is the last row; later calls stop at the check at the top.
            stock10.SetActive(true);
            size10.SetActive(true);
            color10.SetActive(true);
            type10.SetActive(true);
            activate10.SetActive(true);
            if (sizeOnMultipleToggle.active == btl)//in case the size option is checked
            {
                int zy                                                                                                          = 1;
                Color colorRed                                                           = size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color;
                colorRed.r                                                                                                                                             = zy;//Red
                size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color	                                 = colorRed;
                int ab                                                                                                          = 1;
                Color colorGreen                                                         = size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                                                                                                                          = ab;//Green
                size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color                                        = colorGreen;
                int ba                                                                                                          = 1;
                Color colorBlue                                                          = size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                                                                                                                            = ba;//Blue
                size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<Image>().color	                                 = colorBlue;
                size10.transform.FindChild("Ukuran_10_Input_Field").GetComponent<InputField>().enabled	                                 = true;
            }
            if (colorOnMultipleToggle.active == btl)//in case the color option is checked
            {
                int cb                                                                                                          = 1;
                Color colorRed                                                           = color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color;
                colorRed.r                                                                                                                                             = cb;//Red
                color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color	                                 = colorRed;
                int dc                                                                                                          = 1;
                Color colorGreen                                                         = color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                                                                                                                          = dc;//Green
                color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color                                        = colorGreen;
                int ed                                                                                                          = 1;
                Color colorBlue                                                          = color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                                                                                                                            = ed;//Blue
                color10.transform.FindChild("Warna_10_Input_Field").GetComponent<Image>().color	                                 = colorBlue;
                color10.transform.FindChild("Warna_10_Input_Field").GetComponent<InputField>().enabled	                                 = true;
            }
            if (typeOnMultipleToggle.active == btl)//in case the type option is checked
            {
                int fe                                                                                                          = 1;
                Color colorRed                                                             = type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color;
                colorRed.r                                                                                                                                               = fe;//Red
                type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color	                                     = colorRed;
                int gf                                                                                                          = 1;
                Color colorGreen                                                           = type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color;
                colorGreen.g                                                                                                                                             = gf;//Green
                type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color                                          = colorGreen;
                int hg                                                                                                          = 1;
                Color colorBlue                                                            = type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color;
                colorBlue.b                                                                                                                                               = hg;//Blue
                type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<Image>().color	                                     = colorBlue;
                type10.transform.FindChild("Tipe_10_Input_Field").GetComponent<InputField>().enabled	                                     = true;
            }


        }
        // This runs after the positions, section size and active rows have all changed, so the
        // recalculated height reflects the new layout.
        UpdateContentHeight();
    }
}
