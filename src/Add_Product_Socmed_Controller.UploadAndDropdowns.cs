/*
 * Packs the seller's entries into a multipart form, posts it with cookie and Basic auth headers,
 * and on success optionally shares to the social services, then either moves to the next queued
 * product or leaves for the product list. The dropdown handlers fill the strings that UploadBarang
 * later reads: categoryID, categoryText, conditionText, beratText, preOrderText, returnPolicyText
 * and lamaBarangText. SetCategoryList has to run before the category list is clicked, because each
 * row's object name carries both the label and the id. The pre-order and return-policy choices
 * show or hide extra rows and shift the layout below them, using those rows' active state so each
 * shift happens only once per change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;
using Holoville.HOTween;

public partial class Add_Product_Socmed_Controller : MonoBehaviour {
  /// <summary>
  /// Coroutine that runs one upload. If VerifyField returns false it ends at once, with no request
  /// sent and no UI change. Otherwise the loading icon and shadow stay up until the response
  /// arrives, and both branches hide them again.
  /// </summary>
  public virtual IEnumerator UploadBarang() {
    if (VerifyField()) {
      loadingIcon.SetActive(true);
      shadow.SetActive(true);

      WWWForm form = new WWWForm();

      form.AddField("category", categoryID);
      form.AddField("name", productNameText);
      form.AddField("condition", conditionText);
      form.AddField("price", priceText);
      form.AddField("weight", beratText);
      form.AddField("description", descriptionText);

      // Any value except exactly "Ya" counts as no pre-order, so "po" is sent only together with
      // is_po=true.
      if (preOrderText != "Ya") {
        print("Gak pake PO");
        form.AddField("is_po", "false");
      } else {
        print("Pake PO");
        form.AddField("is_po", "true");
        form.AddField("po", lamaBarangText);
      }

      // Follows the same rule as pre-order: return_policy is sent only when the choice is exactly
      // "Ya".
      if (returnPolicyText != "Ya") {
        print("Gak pake Return Policy");
        form.AddField("is_returnable", "false");
      } else {
        print("Pake Return Policy");
        form.AddField("is_returnable", "true");
        form.AddField("return_policy", requirementText);
      }

      // products variation
      if (GameObject.Find("Single")) { // if this is single product
        form.AddField("quantity-1", stockTextSingle);
        form.AddField("n_sizes", "0");
      } else { // if this is more than one
        // correctIndex numbers the variants that are actually sent, so the server gets consecutive
        // suffixes. For example, if rows 0 and 2 have stock and row 1 is empty, they go out as
        // quantity-1 and quantity-2, and n_sizes is 2.
        int correctIndex = 0;
        // Always walks exactly ten rows, so each of the per-row arrays must hold at least ten
        // entries.
        for (int i = 0; i < 10; i++) {
          // A row without stock is no variant: its size, type and colour are not sent either.
          bool hasStock = stockTextMultiple[i].Trim() != string.Empty && stokTextMultiple[i].enabled;
          // Size, flavour-model and colour are each optional per variant. A field is sent only
          // when its text is non-blank and its label component is enabled, and it uses the same
          // suffix as that row's quantity.
          if (hasStock && sizeTextMultiple[i].Trim() != string.Empty && ukuranTextMultiple[i].enabled) {
            print("size-" + (correctIndex + 1) + " " + sizeTextMultiple[i]);
            form.AddField("size-" + (correctIndex + 1), sizeTextMultiple[i]);
          }

          if (hasStock && typeTextMultiple[i].Trim() != string.Empty && tipeTextMultiple[i].enabled) {
            print("flavour-model-" + (correctIndex + 1) + " " + typeTextMultiple[i]);
            form.AddField("flavour-model-" + (correctIndex + 1), typeTextMultiple[i]);
          }

          if (hasStock && colorTextMultiple[i].Trim() != string.Empty && warnaTextMultiple[i].enabled) {
            print("color-" + (correctIndex + 1) + " " + colorTextMultiple[i]);
            form.AddField("color-" + (correctIndex + 1), colorTextMultiple[i]);
          }

          #region Quantity Variation
          if (hasStock) {
            print("quantity-" + (correctIndex + 1) + " " + stockTextMultiple[i]);
            form.AddField("quantity-" + (correctIndex + 1), stockTextMultiple[i]);
            // The counter moves only after the quantity is added, which is why the optional fields
            // above use correctIndex + 1 for the same row.
            correctIndex++;
          }
          #endregion

          // n_sizes is written on the last pass, once the count of rows with stock is final. If no
          // row has stock, it is sent as 0 with no quantity fields.
          if (i == 9) {
            form.AddField("n_sizes", string.Empty + correctIndex);
          }
        }
      }

      // from social media parameter
      form.AddField("is_from_socmed", "true");

      #region Add Image
      // Each of the five image slots is optional and is encoded to JPEG only when a sprite is
      // present. The form field name keeps the slot number, so an empty slot 1 still sends image1
      // for slot 0 and image3 for slot 2.
      if (takenImage[0]) {
        byte[] image1 = takenImage[0].texture.EncodeToJPG();
        form.AddBinaryData("image1", image1, "image1.jpg", "image/jpeg");
      }

      if (takenImage[1]) {
        byte[] image2 = takenImage[1].texture.EncodeToJPG();
        form.AddBinaryData("image2", image2, "image2.jpg", "image/jpeg");
      }

      if (takenImage[2]) {
        byte[] image3 = takenImage[2].texture.EncodeToJPG();
        form.AddBinaryData("image3", image3, "image3.jpg", "image/jpeg");
      }

      if (takenImage[3]) {
        byte[] image4 = takenImage[3].texture.EncodeToJPG();
        form.AddBinaryData("image4", image4, "image4.jpg", "image/jpeg");
      }

      if (takenImage[4]) {
        byte[] image5 = takenImage[4].texture.EncodeToJPG();
        form.AddBinaryData("image5", image5, "image5.jpg", "image/jpeg");
      }
      #endregion

      // The headers and body are read from the form before the auth headers are added, so the
      // multipart content type that WWWForm sets is kept.
      Hashtable header = form.headers;
      byte[] rawData = form.data;

      header["Cookie"] = PlayerPrefs.GetString("Cookie");
      // Basic auth is built from the email and password stored in PlayerPrefs, joined by a colon,
      // turned into ASCII bytes and then Base64. It is sent alongside the stored cookie.
      header["Authorization"] = "Basic " + System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));

      WWW add_product_post = new WWW(SylelinPath.server + "/seller/add_product", rawData, header);

      // Suspends the coroutine until the request completes or fails.
      yield return add_product_post;

      // A non-empty error string marks failure. The response headers and body are logged, and the
      // error text is shown in a toast. The form fields are not reset, so the seller can retry.
      if (!string.IsNullOrEmpty(add_product_post.error)) {
        Debug.Log(add_product_post.error);
        if (add_product_post.responseHeaders.Count > 0) {
          foreach (KeyValuePair<string, string> entry in add_product_post.responseHeaders) {
            Debug.Log(entry.Key + "=" + entry.Value);
          }
        }

        Debug.Log(add_product_post.text);

        loadingIcon.SetActive(false);
        shadow.SetActive(false);

        StartCoroutine(BasicFunctions.ShowErrorToast(add_product_post.error));
      } else {
        loadingIcon.SetActive(false);
        shadow.SetActive(false);

        if (add_product_post.responseHeaders.Count > 0) {
          foreach (KeyValuePair<string, string> entry in add_product_post.responseHeaders) {
            Debug.Log(entry.Key + "=" + entry.Value);
          }
        }

        Debug.Log(add_product_post.text);

        // The share text formats the price as currency with the id-ID culture. int.Parse throws if
        // priceText is not a whole number, which would end the coroutine after the upload already
        // succeeded. Image slots 1 to 4 are passed as null when empty, but slot 0's texture is
        // read directly.
        if (isShareFacebook) {
          allController.ShareToFacebook(takenImage[0].texture, takenImage[1] ? takenImage[1].texture : null, takenImage[2] ? takenImage[2].texture : null, takenImage[3] ? takenImage[3].texture : null, takenImage[4] ? takenImage[4].texture : null, int.Parse(priceText).ToString("C", System.Globalization.CultureInfo.CreateSpecificCulture("id-ID")) + " " + descriptionText + " #sylelin", categoryText);
        }

        if (isShareTwitter)
          allController.ShareToTwitter(takenImage[0].texture, productNameText + " " + PlayerPrefs.GetString("Shop Name") + " " + int.Parse(priceText).ToString("C", System.Globalization.CultureInfo.CreateSpecificCulture("id-ID")) + " #sylelin");
        if (isShareInstagram)
          allController.ShareToInstagram(takenImage[0].texture, productNameText + " " + PlayerPrefs.GetString("Shop Name") + " " + int.Parse(priceText).ToString("C", System.Globalization.CultureInfo.CreateSpecificCulture("id-ID")) + " #sylelin");


        // Only socmedID values 0, 1 and 2 are handled, and each branch runs the same steps. Any
        // other value leaves the screen as it is after a successful upload. When currentProductID
        // equals addedProduct.Count, the queue is finished and the scene stack is cleared for
        // "Produk Saya".
        if (socmedID == 0)
          if (addedProduct.Count != currentProductID) {
            // After the increment, currentProductID - 2 is the thumbnail just uploaded and
            // currentProductID - 1 is the next one. For example, going from 1 to 2 marks
            // thumbnails[0] with its "Centang" child and dims it, then brightens thumbnails[1].
            currentProductID++;

            thumbnails[currentProductID - 2].transform.parent.gameObject.transform.Find("Centang").gameObject.SetActive(true);
            ((Image)thumbnails[currentProductID - 2].GetComponent(typeof(Image))).color = new Color(0.2f, 0.2f, 0.2f, 1);
            ((Image)thumbnails[currentProductID - 1].GetComponent(typeof(Image))).color = new Color(1, 1, 1, 1);

            // The next product's sprites are loaded first, so the thumbnail loop below sees that
            // product's takenImage slots rather than the ones just uploaded.
            AssignSpriteThumbnail(currentProductID - 1);

            for (int i = 0; i < 5; i++) {
              if (takenImage[i]) {
                SetThumbnail(i);
              }
            }

            SetTitle();
            // The fields are cleared after the title is set so the next product starts empty. The
            // tween then moves the form's grandparent transform back to its start position.
            ResetAllFields();

            HOTween.To(categoryButton.transform.parent.gameObject.transform.parent.gameObject.transform, 0.25f, "position", new Vector3(0, 6.4f, 0), false, EaseType.EaseOutBack, 0);
          } else {
            allController.Clear();
            allController.PushScene("Produk Saya", null);
          }
        else if (socmedID == 1) {
          if (addedProduct.Count != currentProductID) {
            currentProductID++;

            thumbnails[currentProductID - 2].transform.parent.gameObject.transform.Find("Centang").gameObject.SetActive(true);
            ((Image)thumbnails[currentProductID - 2].GetComponent(typeof(Image))).color = new Color(0.2f, 0.2f, 0.2f, 1);
            ((Image)thumbnails[currentProductID - 1].GetComponent(typeof(Image))).color = new Color(1, 1, 1, 1);

            AssignSpriteThumbnail(currentProductID - 1);

            for (int i = 0; i < 5; i++) {
              if (takenImage[i]) {
                SetThumbnail(i);
              }
            }

            SetTitle();
            ResetAllFields();

            HOTween.To(categoryButton.transform.parent.gameObject.transform.parent.gameObject.transform, 0.25f, "position", new Vector3(0, 6.4f, 0), false, EaseType.EaseOutBack, 0);
          } else {
            allController.Clear();
            allController.PushScene("Produk Saya", null);
          }
        } else if (socmedID == 2) {
          if (addedProduct.Count != currentProductID) {
            currentProductID++;

            thumbnails[currentProductID - 2].transform.parent.gameObject.transform.Find("Centang").gameObject.SetActive(true);
            ((Image)thumbnails[currentProductID - 2].GetComponent(typeof(Image))).color = new Color(0.2f, 0.2f, 0.2f, 1);
            ((Image)thumbnails[currentProductID - 1].GetComponent(typeof(Image))).color = new Color(1, 1, 1, 1);

            AssignSpriteThumbnail(currentProductID - 1);

            for (int i = 0; i < 5; i++) {
              if (takenImage[i]) {
                SetThumbnail(i);
              }
            }

            SetTitle();
            ResetAllFields();

            HOTween.To(categoryButton.transform.parent.gameObject.transform.parent.gameObject.transform, 0.25f, "position", new Vector3(0, 6.4f, 0), false, EaseType.EaseOutBack, 0);
          } else {
            allController.Clear();
            allController.PushScene("Produk Saya", null);
          }
        }
      }
    }
  }

  /// <summary>
  /// Builds the category list from categoryJSONString, which is expected to hold a three-level tree
  /// under data[0].children. Every node becomes one cloned row, 0.7 world units below the previous
  /// row. The top two levels clone the "Dummy" row and get a "&gt;&gt; " prefix at the second
  /// level, while the third level clones "Dummy_NonBold" and is indented with spaces.
  /// </summary>
  public virtual void SetCategoryList() {
    var jsonNode = JSON.Parse(categoryJSONString);

    categoryListText = categoryDropdownContent.transform.Find("Kategori_ScrollView_Base").transform.Find("Kategori_ScrollView").transform.Find("Kategori_ScrollView_Content").transform.Find("Dummy").gameObject;
    categoryListNonBoldText = categoryDropdownContent.transform.Find("Kategori_ScrollView_Base").transform.Find("Kategori_ScrollView").transform.Find("Kategori_ScrollView_Content").transform.Find("Dummy_NonBold").gameObject;

    int position = 0;
    for (int i = 0; i < jsonNode["data"][0]["children"].Count; i++) {
      var clone = (GameObject)Instantiate(categoryListText, new Vector3(categoryListText.transform.position.x, categoryListText.transform.position.y - 0.7f * position, categoryListText.transform.position.z), Quaternion.identity);
      // The object name is "name_id". OnCategoryDropdownContentClicked later splits it on '_' to
      // get the label and the id back.
      clone.name = (string)jsonNode["data"][0]["children"][i]["name"] + "_" + (string)jsonNode["data"][0]["children"][i]["_id"];
      // Setting the parent after Instantiate keeps the computed world position, and the scale is
      // then reset to 1 under the content parent.
      clone.transform.parent = categoryListText.transform.parent;
      clone.transform.localScale = new Vector3(1, 1, 1);
      ((Text)clone.GetComponent(typeof(Text))).text = string.Empty + (string)jsonNode["data"][0]["children"][i]["name"];

      // position counts every row created so far, across all levels, so rows keep stacking in
      // order of depth-first traversal.
      position++;
      for (int j = 0; j < jsonNode["data"][0]["children"][i]["children"].Count; j++) {
        clone = (GameObject)Instantiate(categoryListText, new Vector3(categoryListText.transform.position.x, categoryListText.transform.position.y - 0.7f * position, categoryListText.transform.position.z), Quaternion.identity);
        clone.name = (string)jsonNode["data"][0]["children"][i]["children"][j]["name"] + "_" + (string)jsonNode["data"][0]["children"][i]["children"][j]["_id"];
        clone.transform.parent = categoryListText.transform.parent;
        clone.transform.localScale = new Vector3(1, 1, 1);
        ((Text)clone.GetComponent(typeof(Text))).text = ">> " + (string)jsonNode["data"][0]["children"][i]["children"][j]["name"];

        position++;
        for (int k = 0; k < jsonNode["data"][0]["children"][i]["children"][j]["children"].Count; k++) {
          clone = (GameObject)Instantiate(categoryListNonBoldText, new Vector3(categoryListNonBoldText.transform.position.x, categoryListNonBoldText.transform.position.y - 0.7f * position, categoryListNonBoldText.transform.position.z), Quaternion.identity);
          clone.name = (string)jsonNode["data"][0]["children"][i]["children"][j]["children"][k]["name"] + "_" + (string)jsonNode["data"][0]["children"][i]["children"][j]["children"][k]["_id"];
          clone.transform.parent = categoryListNonBoldText.transform.parent;
          clone.transform.localScale = new Vector3(1, 1, 1);
          ((Text)clone.GetComponent(typeof(Text))).text = "     " + (string)jsonNode["data"][0]["children"][i]["children"][j]["children"][k]["name"];

          position++;
        }
      }
    }

    // The two template rows are hidden only after all clones are made, so the clones stay active
    // while the templates do not show.
    categoryListText.SetActive(false);
    categoryListNonBoldText.SetActive(false);

    ((RectTransform)categoryListText.transform.parent.gameObject.GetComponent(typeof(RectTransform))).sizeDelta = new Vector2(636, 59 + position * 70 * (0.5625f / (Screen.width * 1f / (Screen.height * 1f))));
  }

  /// <summary>
  /// Opening and closing are tracked by isCategoryScrollOpened, not by the object's active state,
  /// and CloseAllDropdown is not called here.
  /// </summary>
  public virtual void OnCategoryDropdownClicked() {
    if (!isCategoryScrollOpened) {
      isCategoryScrollOpened = true;
      categoryDropdownContent.SetActive(true);
    } else {
      isCategoryScrollOpened = false;
      categoryDropdownContent.SetActive(false);
    }
  }
  /// <summary>
  /// Uses the "name_id" object names from SetCategoryList. Part 0 becomes the shown and stored
  /// category text, and part 1 becomes the id sent as "category". The list then closes by toggling
  /// the flag.
  /// </summary>
  public virtual void OnCategoryDropdownContentClicked(GameObject @object) {
    string[] splitObject = @object.name.Split('_');
    categoryChosenText.text = categoryText = splitObject[0];
    categoryID = splitObject[1];
    OnCategoryDropdownClicked();
  }

  /// <summary>
  /// Before this list is shown, CloseAllDropdown runs. Clicking again while the list is open just
  /// hides it.
  /// </summary>
  public virtual void OnConditionDropdownClicked() {
    if (!conditionDropdownContent.active) {
      CloseAllDropdown();
      conditionDropdownContent.SetActive(true);
    } else {
      conditionDropdownContent.SetActive(false);
    }
  }
  /// <summary>
  /// The label shown is the row's visible text, but the value sent is the part of the object name
  /// before the first '_'.
  /// </summary>
  public virtual void OnConditionDropdownContentClicked(GameObject @object) {
    string[] splitObject = @object.name.Split('_');
    conditionChosenText.text = ((Text)@object.GetComponent(typeof(Text))).text;
    conditionText = splitObject[0];
    conditionDropdownContent.SetActive(false);
  }

  public virtual void OnWeightDropdownClicked() {
    if (!weightDropdownContent.active) {
      CloseAllDropdown();
      weightDropdownContent.SetActive(true);
    } else {
      weightDropdownContent.SetActive(false);
    }
  }
  /// <summary>
  /// The row's visible text is used both as the label shown and as the weight value that is sent.
  /// </summary>
  public virtual void OnWeightDropdownContentClicked(GameObject @object) {
    weightChosenText.text = ((Text)@object.GetComponent(typeof(Text))).text;
    beratText = ((Text)@object.GetComponent(typeof(Text))).text;
    weightDropdownContent.SetActive(false);
  }

  public virtual void OnPreOrderDropdownClicked() {
    if (!preOrderDropdownContent.active) {
      CloseAllDropdown();
      preOrderDropdownContent.SetActive(true);
    } else {
      preOrderDropdownContent.SetActive(false);
    }
  }
  /// <summary>
  /// Choosing "Ya" shows the lamaBarang row and pushes share, returnPolicy and variasiDanStok down
  /// by 117 units, while growing share's parent by the same amount. Any other choice undoes this.
  /// Both shifts depend on lamaBarang's current state, so picking the same option twice does not
  /// move the layout again.
  /// </summary>
  public virtual void OnPreOrderDropdownContentClicked(GameObject @object) {
    preOrderChosenText.text = ((Text)@object.GetComponent(typeof(Text))).text;
    preOrderText = ((Text)@object.GetComponent(typeof(Text))).text;
    preOrderDropdownContent.SetActive(false);

    if (((Text)@object.GetComponent(typeof(Text))).text == "Ya") {
      if (!lamaBarang.active) {
        share.GetComponent<RectTransform>().anchoredPosition = new Vector2(share.GetComponent<RectTransform>().anchoredPosition.x, share.GetComponent<RectTransform>().anchoredPosition.y - 117);
        returnPolicy.GetComponent<RectTransform>().anchoredPosition = new Vector2(returnPolicy.GetComponent<RectTransform>().anchoredPosition.x, returnPolicy.GetComponent<RectTransform>().anchoredPosition.y - 117);
        variasiDanStok.GetComponent<RectTransform>().anchoredPosition = new Vector2(variasiDanStok.GetComponent<RectTransform>().anchoredPosition.x, variasiDanStok.GetComponent<RectTransform>().anchoredPosition.y - 117);

        share.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(share.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta.x, share.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta.y + 117);
      }

      lamaBarang.SetActive(true);
    } else {
      if (lamaBarang.active) {
        share.GetComponent<RectTransform>().anchoredPosition = new Vector2(share.GetComponent<RectTransform>().anchoredPosition.x, share.GetComponent<RectTransform>().anchoredPosition.y + 117);
        returnPolicy.GetComponent<RectTransform>().anchoredPosition = new Vector2(returnPolicy.GetComponent<RectTransform>().anchoredPosition.x, returnPolicy.GetComponent<RectTransform>().anchoredPosition.y + 117);
        variasiDanStok.GetComponent<RectTransform>().anchoredPosition = new Vector2(variasiDanStok.GetComponent<RectTransform>().anchoredPosition.x, variasiDanStok.GetComponent<RectTransform>().anchoredPosition.y + 117);

        share.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(share.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta.x, share.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta.y - 117);
      }

      lamaBarang.SetActive(false);
    }
  }

  public virtual void OnReturnPolicyDropdownClicked() {
    if (!returnPolicyDropdownContent.active) {
      CloseAllDropdown();
      returnPolicyDropdownContent.SetActive(true);
    } else {
      returnPolicyDropdownContent.SetActive(false);
    }
  }
  /// <summary>
  /// Choosing "Ya" shows the syarat row and moves only share down by 249 + 117 = 366 units, growing
  /// share's parent by 366. Any other choice reverses this only if syarat is currently shown.
  /// </summary>
  public virtual void OnReturnPolicyDropdownContentClicked(GameObject @object) {
    returnPolicyChosenText.text = ((Text)@object.GetComponent(typeof(Text))).text;
    returnPolicyText = ((Text)@object.GetComponent(typeof(Text))).text;
    returnPolicyDropdownContent.SetActive(false);

    if (((Text)@object.GetComponent(typeof(Text))).text == "Ya") {
      if (!syarat.active) {
        share.GetComponent<RectTransform>().anchoredPosition = new Vector2(share.GetComponent<RectTransform>().anchoredPosition.x, share.GetComponent<RectTransform>().anchoredPosition.y - 249 - 117);

        share.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(share.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta.x, share.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta.y + 249 + 117);
      }

      syarat.SetActive(true);
    } else {
      if (syarat.active) {
        share.GetComponent<RectTransform>().anchoredPosition = new Vector2(share.GetComponent<RectTransform>().anchoredPosition.x, share.GetComponent<RectTransform>().anchoredPosition.y + 249 + 117);

        share.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(share.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta.x, share.transform.parent.gameObject.GetComponent<RectTransform>().sizeDelta.y - 249 - 117);
      }

      syarat.SetActive(false);
    }
  }

  public virtual void OnProvisioningTimeDropdownClicked() {
    if (!provisioningTimeDropdownContent.active) {
      CloseAllDropdown();
      provisioningTimeDropdownContent.SetActive(true);
    } else {
      provisioningTimeDropdownContent.SetActive(false);
    }
  }
  /// <summary>
  /// The chosen text becomes lamaBarangText, which UploadBarang sends as "po" only when the
  /// pre-order choice is "Ya".
  /// </summary>
  public virtual void OnProvisioningTimeDropdownContentClicked(GameObject @object) {
    provisioningTimeChosenText.text = ((Text)@object.GetComponent(typeof(Text))).text;
    lamaBarangText = ((Text)@object.GetComponent(typeof(Text))).text;
    provisioningTimeDropdownContent.SetActive(false);
  }
}
