/*
 * Loads an existing product's details into the add-product screen, uploads a new or edited
 * product, and steps through a two-screen tutorial overlay. SetProductInfo fetches the product by
 * allController.productID and parses it into the shared jsonDetailInfo field. It then fills the
 * screen's texts and layout, and only after that starts the coroutine that downloads images into
 * takenImage. AddProduct validates the fields, then builds a multipart form from the screen's text
 * fields, its variant rows and the takenImage slots. It posts that form to either the edit or the
 * add endpoint, chosen by allController.isEdit. On success it can share to social services and
 * then loads the product list scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using System.Globalization;
using SimpleJSON;

public partial class Add_Product_Camera_Controller : MonoBehaviour
{
	/// <summary>
	/// First tutorial step: swaps the main tutorial panel for the share tutorial panel;
	/// OnTutorialClicked2 then closes both the share panel and the shadow.
	/// </summary>
	public virtual void OnTutorialClicked()
	{
		tutorial.SetActive(false);
		tutorialShare.SetActive(true);
	}
	
	public virtual void OnTutorialClicked2()
	{
		shadow.SetActive(false);
		tutorialShare.SetActive(false);
	}
	
	public virtual void Main () {}

    /// <summary>
    /// Both requests in this file send the same auth headers, built from PlayerPrefs: a stored
    /// Cookie and HTTP Basic credentials.
    /// </summary>
    IEnumerator SetProductInfo()
    {
        var form = new WWWForm();
        var headers = form.headers;

        headers["Cookie"] = PlayerPrefs.GetString("Cookie");

        string userAndPassword = PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password");
        // Basic auth value is "Basic " plus Base64 of the ASCII bytes of "email:password"; ASCII
        // encoding turns non-ASCII characters into '?' before encoding.
        string authorizationString = "Basic " + System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(userAndPassword));
        headers["Cookie"] = PlayerPrefs.GetString("Cookie");
        headers["Authorization"] = authorizationString;

        WWW productDetail;
        productDetail = new WWW(SylelinPath.server + "/product/detail?" + "product_id=" + allController.productID,null, headers);

        yield return productDetail;
        
        // On failure the loading overlay is hidden and a toast shown, and no field is filled.
        if(!string.IsNullOrEmpty(productDetail.error))
        {
            print("gagal dengan error: " + productDetail.error);
            loadingIcon.SetActive(false);
            shadow.SetActive(false);
            this.StartCoroutine_Auto(BasicFunctions.ShowErrorToast(productDetail.error));
        }
        else
        {
            print("isi: " + productDetail.text);
            // jsonDetailInfo is kept in a field because the image coroutine started at the end
            // reads display_picts from it.
            jsonDetailInfo = JSON.Parse(productDetail.text); 
            namaBarangText.text = jsonDetailInfo["data"]["name"].Value;
            // Any condition other than exactly "Baru" is treated as the second option, so an empty
            // or missing value selects it too.
            if (jsonDetailInfo["data"]["condition"].Value.Equals("Baru"))
            {
                conditionText = "Baru";
                conditionChosenText.text = "New";
            }
            else
            {
                conditionText = "Bekas";
                conditionChosenText.text = "Preloved";
            }
            // Dots are stripped so the price field holds digits only, e.g. "1.250.000" becomes
            // "1250000".
            hargaText.text = jsonDetailInfo["data"]["price_raw"].Value.Replace(".", string.Empty);
            beratText = jsonDetailInfo["data"]["weight_estimation"].Value;
            weightChosenText.text = jsonDetailInfo["data"]["weight_estimation"].Value;
            if (jsonDetailInfo["data"]["is_po"].AsBool == true)
            {
                preOrderText = "Ya";
                preOrderChosenText.text = "Ya";
                lamaBarangText = jsonDetailInfo["data"]["po_days_max"].Value;
                provisioningTimeChosenText.text = jsonDetailInfo["data"]["po_days_max"].Value;

                // Showing the pre-order duration row pushes the share, return-policy and variant
                // sections down 117 units and grows their parent container by 200 so it still
                // scrolls to the end.
                RectTransform shareRect = share.GetComponent<RectTransform>();
                shareRect.anchoredPosition = new Vector2(shareRect.anchoredPosition.x, shareRect.anchoredPosition.y - 117);
                RectTransform returnPolicyRect = returnPolicy.GetComponent<RectTransform>();
                returnPolicyRect.anchoredPosition = new Vector2(returnPolicyRect.anchoredPosition.x, returnPolicyRect.anchoredPosition.y - 117);
                RectTransform variasiDanStokRect = variasiDanStok.GetComponent<RectTransform>();
                variasiDanStokRect.anchoredPosition = new Vector2(variasiDanStokRect.anchoredPosition.x, variasiDanStokRect.anchoredPosition.y - 117);
                RectTransform containerRect = share.transform.parent.gameObject.GetComponent<RectTransform>();
                containerRect.sizeDelta = new Vector2(containerRect.sizeDelta.x, containerRect.sizeDelta.y + 200);

                lamaBarang.SetActive(true);
            }
            else
            {
                preOrderText = "Tidak (Ready Stock)";
                preOrderChosenText.text = "Tidak (Ready Stock)";
            }                
            if (jsonDetailInfo["data"]["is_returnable"].AsBool == true)
            {
                syaratText.text = jsonDetailInfo["data"]["return_policy"].Value;
                returnPolicyText = "Ya";
                returnPolicyChosenText.text = "Ya";

                // The return-policy text block moves only the share section, by a further 366, and
                // grows the container by 366; with both flags set, share ends 483 lower and the
                // container is 566 taller.
                RectTransform shareRect = share.GetComponent<RectTransform>();
                shareRect.anchoredPosition = new Vector2(shareRect.anchoredPosition.x, shareRect.anchoredPosition.y - 366);
                RectTransform containerRect = share.transform.parent.gameObject.GetComponent<RectTransform>();
                containerRect.sizeDelta = new Vector2(containerRect.sizeDelta.x, containerRect.sizeDelta.y + 366);

                syarat.SetActive(true);
            }
            deskripsiText.text = jsonDetailInfo["data"]["description"].Value;
            // These run only after the fields above are set; the image download runs last as a
            // coroutine, so the texts appear before any picture arrives.
            SetVariasiAndStok();
            SetCategoryList();
            this.StartCoroutine_Auto (GetAndSetImage());   
        } 
    }
    
    // Same job as the public GetAndSetImage (Add_Product_Camera_Controller.cs), which both callers use;
    // kept under another name so the two no longer clash.
    IEnumerator GetAndSetImageCopy()
    {
        // Slot i of takenImage matches entry i of display_picts; a failed download is skipped but
        // still advances i, so that slot keeps whatever it held.
        for(int i=0;i < jsonDetailInfo["data"]["display_picts"].Count; i++)
        {
            WWW wwwLoadTexture = new WWW(SylelinPath.image + "/products/" +  allController.productID + "/" + jsonDetailInfo["data"]["display_picts"][i].Value);
            yield return wwwLoadTexture;
            if(!string.IsNullOrEmpty(wwwLoadTexture.error))
            {
                wwwLoadTexture.Dispose();
                continue;
            }
            
            Texture2D texture = wwwLoadTexture.texture;
            // Pixels are copied into a new RGBA32 texture without mipmaps, and the texture the
            // request returned is destroyed so only one copy stays in memory.
            var loadTexture = new Texture2D (texture.width, texture.height, TextureFormat.RGBA32, false);
            wwwLoadTexture.LoadImageIntoTexture(loadTexture);
            Destroy(texture);
            
            wwwLoadTexture.Dispose ();
            wwwLoadTexture = null;

            Sprite image;
            // Both branches build the same full-size sprite with a centred pivot.
            if(loadTexture.width > loadTexture.height)
            {
                image = Sprite.Create(loadTexture, new Rect(0, 0, loadTexture.width, loadTexture.height), new Vector2(.5f,.5f));
            }
            else
            {
                image = Sprite.Create(loadTexture, new Rect(0, 0, loadTexture.width, loadTexture.height), new Vector2(.5f,.5f));
            }
            
            takenImage[i] = image;
            // Each thumbnail is refreshed as soon as its image is stored, rather than after all
            // downloads finish.
            SetThumbnail(i);
        }
    }

    IEnumerator AddProduct()
    {
       	// Nothing is sent and the overlay is not shown unless VerifyField returns true.
       	if(VerifyField() == true)
        {    
            loadingIcon.SetActive(true);
            shadow.SetActive(true);

            var form = new WWWForm();

            form.AddField("category",categoryID);
            form.AddField("name",productNameText);
            form.AddField("condition",conditionText);
            form.AddField("price",priceText);
            form.AddField("weight",beratText);
            form.AddField("description",descriptionText);
            // The pre-order and return-policy flags are read from the display strings set by
            // SetProductInfo or the pickers; only an exact "Ya" counts as enabled, and only then
            // is the extra field (po or return_policy) added.
            if(preOrderText!="Ya")
            {
                print("Gak pake PO");
                form.AddField("is_po","false");
            }
            else
            {
                print("Pake PO");
                form.AddField("is_po","true");
                form.AddField("po",lamaBarangText);
            }
            if(returnPolicyText!="Ya")
            {
                print("Gak pake Return Policy");
                form.AddField("is_returnable","false");
            }
            else
            {
                print("Pake Return Policy");
                form.AddField("is_returnable","true");
                form.AddField("return_policy",requirementText);
            }
            // GameObject.Find only returns active objects, so the single-stock layout is chosen
            // only while the object named "Single" is active in the scene; otherwise the variant
            // rows are sent.
            if(GameObject.Find("Single"))
            {
                form.AddField("quantity-1",stockTextSingle);
                form.AddField("n_sizes","0");
            }
            else
            {
                int n_sizes = 0;
                // Rows are renumbered densely from 1 over the rows that have stock: if only rows 1
                // and 3 have stock, they are sent as quantity-1 and quantity-2, and n_sizes is 2.
                for(int i = 0; i<10;i++)
                {
                    // A row without stock is no variant: its size, type and colour are not sent either.
                    bool hasStock = stockTextMultiple[i].Trim() != string.Empty && stokTextMultiple[i].enabled;
                    if(hasStock && sizeTextMultiple[i].Trim() != string.Empty && ukuranTextMultiple[i].enabled)
                    {
                        print("size-"+(n_sizes+1) + " " + sizeTextMultiple[i]);
                        form.AddField("size-"+(n_sizes+1),sizeTextMultiple[i]);
                    }
                    if(hasStock && typeTextMultiple[i].Trim() != string.Empty && tipeTextMultiple[i].enabled)
                    {
                        print("flavour-model-"+(n_sizes+1) + " " + typeTextMultiple[i]);
                        form.AddField("flavour-model-"+(n_sizes+1),typeTextMultiple[i]);
                    }
                    if(hasStock && colorTextMultiple[i].Trim() != string.Empty && warnaTextMultiple[i].enabled)
                    {
                        print("color-"+(n_sizes+1) + " " + colorTextMultiple[i]);
                        form.AddField("color-"+(n_sizes+1),colorTextMultiple[i]);
                    }
                    if(hasStock)
                    {
                        print("quantity-"+(n_sizes+1) + " " + stockTextMultiple[i]);
                        form.AddField("quantity-"+(n_sizes+1),stockTextMultiple[i]);
                        n_sizes++;
                    }    
                    // Adding n_sizes on the last pass (i == 9) has the same effect as adding it
                    // after the loop; it counts only rows with stock.
                    if(i == 9)
                    {
                        form.AddField("n_sizes",""+n_sizes);
                    }                    
                }    
            }
            form.AddField("is_from_socmed","false");

            if(allController.isEdit)
            {
                form.AddField("product_id", allController.productID);
            }
            
            // Unity's implicit bool on a sprite is false for null or destroyed objects, so empty
            // slots are left out; each present image is sent as JPEG under image1 to image5 by
            // slot.
            if(takenImage[0])
            {
                byte[] body_bytes = takenImage[0].texture.EncodeToJPG();
                form.AddBinaryData("image1", body_bytes, "image1.jpg", "image/jpeg");
            }

            if(takenImage[1])
            {
                byte[] body_bytes = takenImage[1].texture.EncodeToJPG();
                form.AddBinaryData("image2", body_bytes, "image2.jpg", "image/jpeg");
            }

            if(takenImage[2])
            {
                byte[] body_bytes = takenImage[2].texture.EncodeToJPG();
                form.AddBinaryData("image3", body_bytes, "image3.jpg", "image/jpeg");
            }

            if(takenImage[3])
            {
                byte[] body_bytes = takenImage[3].texture.EncodeToJPG();
                form.AddBinaryData("image4", body_bytes, "image4.jpg", "image/jpeg");
            }

            if(takenImage[4])
            {
                byte[] body_bytes = takenImage[4].texture.EncodeToJPG();
                form.AddBinaryData("image5", body_bytes, "image5.jpg", "image/jpeg");
            }

            var headers = form.headers;

            headers["Cookie"] = PlayerPrefs.GetString("Cookie");

            string userAndPassword = PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password");
            string authorizationString = "Basic " + System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(userAndPassword));
            headers["Cookie"] = PlayerPrefs.GetString("Cookie");
            headers["Authorization"] = authorizationString;

            WWW www;

            // Edit mode posts to edit_product with product_id added above; otherwise add_product
            // is used, with the same form and headers.
            if(allController.isEdit)
            {
                www= new WWW(SylelinPath.server+"/seller/edit_product" ,form.data,headers);
            }
            else
            {
                www= new WWW(SylelinPath.server+"/seller/add_product",form.data, headers);
            }
    	    yield return www;
    	    
    	    if(!string.IsNullOrEmpty(www.error))		
    	    { 
                Debug.Log(www.error);

                // Response headers are logged for diagnosis with any Set-Cookie entry skipped,
                // matched case-insensitively.
                if(www.responseHeaders.Count > 0){
                    foreach(System.Collections.Generic.KeyValuePair<string, string> entry in www.responseHeaders){
                        if(entry.Key.Equals("SET-COOKIE", StringComparison.OrdinalIgnoreCase)) continue;
                        Debug.Log(entry.Key + "=" + entry.Value);
                    }   
                    
                }

                Debug.Log(www.text);

                loadingIcon.SetActive(false);
                shadow.SetActive(false);
    			this.StartCoroutine_Auto(BasicFunctions.ShowErrorToast(www.error));
    	    }
            else
            {
                // The overlay is hidden before sharing and before the scene change, on both the
                // error and the success path.
                loadingIcon.SetActive(false);
                shadow.SetActive(false);

                if(www.responseHeaders.Count > 0){
                    foreach(System.Collections.Generic.KeyValuePair<string, string> entry in www.responseHeaders){
                        if(entry.Key.Equals("SET-COOKIE", StringComparison.OrdinalIgnoreCase)) continue;
                        Debug.Log(entry.Key + "=" + entry.Value);
                    }   
                    
                }

                Debug.Log(www.text);

                // The Facebook share needs takenImage[0] to hold a sprite, since its texture is
                // read without a check; the other four slots are passed as null when empty.
                if(isShareFacebook)
                {
                    Texture2D texture1 = null;
                    Texture2D texture2 = null;
                    Texture2D texture3 = null;
                    Texture2D texture4 = null;

                    if(takenImage[1])
                    {
                        texture1 = takenImage[1].texture;
                    }
                    if(takenImage[2])
                    {
                        texture2 = takenImage[2].texture;
                    }
                    if(takenImage[3])
                    {
                        texture3 = takenImage[3].texture;
                    }
                    if(takenImage[4])
                    {
                        texture4 = takenImage[4].texture;
                    }
                    // int.Parse throws FormatException if priceText is not a plain integer, which
                    // would end the coroutine here, before the scene change below.
                    allController.ShareToFacebook(takenImage[0].texture,texture1,texture2,texture3,texture4,
                    int.Parse(priceText).ToString("C", CultureInfo.CreateSpecificCulture("id-ID")) + " "+descriptionText+ " #sylelin", categoryText );
                }
                // Twitter and Instagram get only the first image, with a caption of product name,
                // shop name, price formatted as id-ID currency, and the hashtag.
                if(isShareTwitter)
                {
                    allController.ShareToTwitter(takenImage[0].texture,productNameText + " " + PlayerPrefs.GetString("Shop Name") + " "+
                    int.Parse(priceText).ToString("C", CultureInfo.CreateSpecificCulture("id-ID")) +  " #sylelin");
                }
                if(isShareInstagram)
                {
                    allController.ShareToInstagram(takenImage[0].texture,productNameText + " " + PlayerPrefs.GetString("Shop Name") + " "+
                    int.Parse(priceText).ToString("C", CultureInfo.CreateSpecificCulture("id-ID")) +  " #sylelin");
                }
                // The product list scene is loaded after every enabled share call has been
                // started, whether or not any share is enabled.
                Application.LoadLevel("Produk Saya");
            } 	    
        }
    }
}
