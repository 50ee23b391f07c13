/// <summary>
/// Lets the user pull an album's photos from the server and sort them into products by drag and
/// drop. Start reads the album id and runs GetThumbnails, which fetches the media list.
/// SetTopThumbnails then fills a top row of five slots per page from a disk cache or by download,
/// and Prev/Next move the page by five. Dragging a top image onto a product row appends it to that
/// product and records its media index so the top row hides it; product images can be dragged back,
/// moved between products or swapped, and a new empty product row is cloned when a product gets its
/// first image. Each product's GameObject name doubles as its state, with its last underscore part
/// being the index of its last filled slot, starting at -1, and OnImportFotoClicked hands the
/// non-empty products to the next overlay.
/// </summary>
[System.Serializable]
public class Pull_Facebook_Controller : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Placeholder sprite; a slot whose image holds this exact sprite counts as empty in the drop,
	/// import and verify checks, and emptied slots are set back to it.
	/// </summary>
	public UnityEngine.Sprite defaultSpriteForThumbnail;

	/// <summary>
	/// World position of the dragged slot's parent, captured on pointer-down; the end-drag and drop
	/// handlers move the parent back here.
	/// </summary>
	public UnityEngine.Vector3 startPos;

	/// <summary>
	/// Slot pressed last; the drop handlers read it to find the source image, since they only
	/// receive the drop target.
	/// </summary>
	public UnityEngine.GameObject selectedThumbnail;

	public UnityEngine.GameObject cover;

	public UnityEngine.GameObject tutorialPull1;

	public UnityEngine.GameObject tutorialPull2;

	/// <summary>
	/// The five top-row slots of the current page; slot k shows media startIdxTopThumbnail + k. The
	/// grandparent of the first slot is the page container holding the Prev and Next buttons.
	/// </summary>
	public UnityEngine.GameObject[] thumbnailImage;

	/// <summary>
	/// Product-row slots, five per product: product N, slot s (0-based) sits at 5 * (N - 1) + s.
	/// Entries are filled as product rows are cloned, and the first null entry ends the scan in
	/// OnImportFotoClicked.
	/// </summary>
	public UnityEngine.GameObject[] produkThumbnail;

	/// <summary>
	/// Number of the newest product row; incremented before each clone and used for the clone's
	/// name, caption and slot range.
	/// </summary>
	public int produkShowedIndex;

	/// <summary>
	/// Set by OnImportFotoClicked to the last slot index of each group of five that holds at least
	/// one image, e.g. 4 and 9 for two filled products.
	/// </summary>
	public UnityScript.Lang.Array addedProduct;

	public GoogleAnalyticsV3 googleAnalytics;

	/// <summary>
	/// Media index shown in the first top slot; starts at 0 and moves in steps of five.
	/// </summary>
	private int startIdxTopThumbnail;

	private string nextParameter;

	private All_Controller allController;

	/// <summary>
	/// Parsed response; data.medias is the list the top row pages through, each item giving an id
	/// (used for the cache file name) and a url.
	/// </summary>
	private SimpleJSON.JSONNode facebook_json;

	/// <summary>
	/// Media indices, as strings, of images moved from the top row into a product; such medias stay
	/// hidden in the top row until RemoveFromArray drops them.
	/// </summary>
	private UnityScript.Lang.Array alreadyDroppedThumbnail;

	private string albumID;

	/// <summary>
	/// Scratch rect of the sprite being sized; every use overwrites it before reading.
	/// </summary>
	public UnityEngine.Rect sizeToSet;

	public Pull_Facebook_Controller()
	{
		this.addedProduct = new UnityScript.Lang.Array();
		this.alreadyDroppedThumbnail = new UnityScript.Lang.Array();
	}

	public virtual void Start()
	{
		// Found by object name; Back, the parameter calls and the overlay calls all use this
		// reference, so Start must run before any of them.
		this.allController = UnityEngine.GameObject.Find("All_Controller").GetComponent<All_Controller>();
		SimpleJSON.JSONNode parameters = this.allController.GetParams();
		UnityEngine.MonoBehaviour.print(parameters["album_id"].Value);
		// albumID stays null when the parameter is missing or empty, and string concatenation then
		// sends an empty album_id value.
		if (!string.IsNullOrEmpty(parameters["album_id"].Value))
		{
			this.albumID = parameters["album_id"].Value;
		}
		this.cover.SetActive(false);
		this.googleAnalytics.LogScreen("Pull Facebook");
		// Until this coroutine succeeds, the loading view stays and the scroll view, thumbnails
		// and footer are not activated.
		this.StartCoroutine_Auto(this.GetThumbnails());
	}

	public virtual void Update()
	{
		// Either key closes this overlay.
		if (UnityEngine.Input.GetKeyDown("backspace") || UnityEngine.Input.GetKeyDown("escape"))
		{
			this.Back();
		}
	}

	public virtual void Back()
	{
		this.allController.BackOverlay();
	}

	/// <summary>
	/// Requests the album's media list with the stored cookie and HTTP Basic credentials, then
	/// reveals the UI, sets the Next button for the first page and starts filling it. On a network
	/// error only a toast is shown and the loading view remains.
	/// </summary>
	public virtual System.Collections.IEnumerator GetThumbnails()
	{
		UnityEngine.WWWForm form = new UnityEngine.WWWForm();
		System.Collections.Hashtable headers = form.headers;
		headers["Cookie"] = UnityEngine.PlayerPrefs.GetString("Cookie");
		// The Basic value is Base64 of the ASCII bytes of "email:password" as stored in
		// PlayerPrefs.
		headers["Authorization"] = "Basic " + System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(UnityEngine.PlayerPrefs.GetString("Email") + ":" + UnityEngine.PlayerPrefs.GetString("Password")));
		// Passing null as post data makes this a GET request that still carries the headers.
		UnityEngine.WWW facebookThumbnail = new UnityEngine.WWW(SylelinPath.server + "/pull/facebook?" + "album_id=" + this.albumID, null, headers);
		yield return facebookThumbnail;
		if (!string.IsNullOrEmpty(facebookThumbnail.error))
		{
			UnityEngine.MonoBehaviour.print("gagal dengan error: " + facebookThumbnail.error);
			this.StartCoroutine_Auto(BasicFunctions.ShowErrorToast(facebookThumbnail.error));
		}
		else
		{
			UnityEngine.Transform coverParent = this.cover.transform.parent;
			coverParent.Find("ScrollView").gameObject.SetActive(true);
			coverParent.Find("Thumbnails").gameObject.SetActive(true);
			coverParent.Find("Footer_Base_Image").gameObject.SetActive(true);
			coverParent.Find("Loading").gameObject.SetActive(false);
			UnityEngine.MonoBehaviour.print(facebookThumbnail.text);
			this.facebook_json = SimpleJSON.JSON.Parse(facebookThumbnail.text);
			this.nextParameter = this.facebook_json["data"]["parameters"].Value;
			UnityEngine.Transform thumbnailsContainer = this.thumbnailImage[0].transform.parent.parent;
			UnityEngine.RectTransform thumbnailsRect = thumbnailsContainer.GetComponent<UnityEngine.RectTransform>();
			// Only one page exists when the first five slots reach the end of the list: with 5
			// medias, 0 + 5 >= 5 hides Next, and with 6 it stays shown. The container sits at x =
			// 20 without the Next button and at x = 0 with it.
			if (this.startIdxTopThumbnail + 5 >= this.facebook_json["data"]["medias"].Count)
			{
				UnityEngine.Vector2 position = thumbnailsRect.anchoredPosition;
				position.x = 20;
				thumbnailsRect.anchoredPosition = position;
				thumbnailsContainer.Find("Next_Thumbnails").gameObject.SetActive(false);
			}
			else
			{
				UnityEngine.Vector2 position = thumbnailsRect.anchoredPosition;
				position.x = 0;
				thumbnailsRect.anchoredPosition = position;
				thumbnailsContainer.Find("Next_Thumbnails").gameObject.SetActive(true);
			}
			this.StartCoroutine_Auto(this.SetTopThumbnails(this.facebook_json, this.startIdxTopThumbnail));
			UnityEngine.MonoBehaviour.print("Banyaknya gambar dari facebook: " + this.facebook_json["data"]["medias"].Count);
			// The PlayerPrefs flag makes the tutorial appear only on the first successful load on
			// this device.
			if (UnityEngine.PlayerPrefs.GetInt("IsPullTutorialEverShowed") == 0)
			{
				this.tutorialPull1.SetActive(true);
				UnityEngine.PlayerPrefs.SetInt("IsPullTutorialEverShowed", 1);
			}
		}
	}

	/// <summary>
	/// Fills the five top slots with medias startIdx to startIdx + 4. Each image is loaded from the
	/// disk cache keyed by media id, or downloaded and then cached; medias already dropped into a
	/// product get their slot image and frame hidden instead. Slots past the end of the list are
	/// left as they are.
	/// </summary>
	public virtual System.Collections.IEnumerator SetTopThumbnails(SimpleJSON.JSONNode facebook_json, int startIdx)
	{
		for (int i = startIdx; i < startIdx + 5; i++)
		{
			if (i >= facebook_json["data"]["medias"].Count)
			{
				continue;
			}
			// One cache file per media id under persistentDataPath; whether it exists decides
			// between download and disk load.
			string cachePath = UnityEngine.Application.persistentDataPath + "/" + "Original_Facebook_" + facebook_json["data"]["medias"][i]["id"].Value + ".jpg";
			UnityEngine.UI.Image thumbnail = this.thumbnailImage[i - startIdx].transform.GetChild(0).GetComponent<UnityEngine.UI.Image>();
			UnityEngine.RectTransform thumbnailRect = this.thumbnailImage[i - startIdx].transform.GetChild(0).GetComponent<UnityEngine.RectTransform>();
			UnityEngine.UI.Image thumbnailFrame = this.thumbnailImage[i - startIdx].GetComponent<UnityEngine.UI.Image>();
			if (!System.IO.File.Exists(cachePath))
			{
				// A media already dropped into a product is not downloaded; its slot is hidden in
				// the else branch.
				if (!this.CheckAlreadyDraggedOrNot(i))
				{
					UnityEngine.WWW www = new UnityEngine.WWW((string)facebook_json["data"]["medias"][i]["url"]);
					yield return www;
					// After a page change the slots belong to the new page's coroutine.
					if (startIdx != this.startIdxTopThumbnail)
					{
						www.Dispose();
						yield break;
					}
					// A failed download leaves the slot as it is and caches nothing.
					if (!string.IsNullOrEmpty(www.error))
					{
						www.Dispose();
						continue;
					}
					// The 100x100 size is only initial; LoadImageIntoTexture resizes the texture
					// to the image, and the sprite rect below uses that size.
					UnityEngine.Texture2D thumbTexture = new UnityEngine.Texture2D(100, 100, UnityEngine.TextureFormat.RGBA32, false);
					www.LoadImageIntoTexture(thumbTexture);
					www.Dispose();
					UnityEngine.Sprite thumb = UnityEngine.Sprite.Create(thumbTexture, new UnityEngine.Rect(0f, 0f, (float)thumbTexture.width, (float)thumbTexture.height), new UnityEngine.Vector2(0.5f, 0.5f));
					thumbnail.sprite = thumb;
					thumbnail.enabled = true;
					thumbnailFrame.enabled = true;
					this.sizeToSet = thumb.rect;
					// Scales so the shorter side is 120 and the aspect ratio is kept: a 200x100
					// image gets 240x120, a 100x300 one gets 120x360, and a square one gets
					// 120x120.
					if (this.sizeToSet.width > this.sizeToSet.height)
					{
						thumbnailRect.sizeDelta = new UnityEngine.Vector2(this.sizeToSet.width * 120 / this.sizeToSet.height, 120f);
					}
					else
					{
						thumbnailRect.sizeDelta = new UnityEngine.Vector2(120f, this.sizeToSet.height * 120 / this.sizeToSet.width);
					}
					// The downloaded image is re-encoded as JPG and written, so the next fill of
					// this page reads it from disk instead.
					byte[] bytes = thumbTexture.EncodeToJPG();
					System.IO.File.WriteAllBytes(cachePath, bytes);
				}
				else
				{
					thumbnail.enabled = false;
					thumbnailFrame.enabled = false;
				}
			}
			else if (!this.CheckAlreadyDraggedOrNot(i))
			{
				byte[] bytes = System.IO.File.ReadAllBytes(cachePath);
				// LoadImage resizes the texture to the stored image, so 240x240 is only the
				// initial size.
				UnityEngine.Texture2D thumbTexture = new UnityEngine.Texture2D(240, 240, UnityEngine.TextureFormat.RGBA32, false);
				thumbTexture.LoadImage(bytes);
				thumbnail.sprite = UnityEngine.Sprite.Create(thumbTexture, new UnityEngine.Rect(0f, 0f, (float)thumbTexture.width, (float)thumbTexture.height), new UnityEngine.Vector2(0.5f, 0.5f));
				thumbnail.enabled = true;
				thumbnailFrame.enabled = true;
				this.sizeToSet = thumbnail.sprite.rect;
				if (this.sizeToSet.width > this.sizeToSet.height)
				{
					thumbnailRect.sizeDelta = new UnityEngine.Vector2(this.sizeToSet.width * 120 / this.sizeToSet.height, 120f);
				}
				else
				{
					thumbnailRect.sizeDelta = new UnityEngine.Vector2(120f, this.sizeToSet.height * 120 / this.sizeToSet.width);
				}
			}
			else
			{
				thumbnail.enabled = false;
				thumbnailFrame.enabled = false;
			}
		}
	}

	/// <summary>
	/// Linear search of the dropped list. id is a media index, compared in its string form because
	/// that is how OnThumbnailBelowDrop pushes it.
	/// </summary>
	public virtual bool CheckAlreadyDraggedOrNot(int id)
	{
		for (int i = 0; i < this.alreadyDroppedThumbnail.length; i++)
		{
			if (object.Equals(this.alreadyDroppedThumbnail[i], string.Empty + id))
			{
				UnityEngine.MonoBehaviour.print("Gambar sudah ada");
				return true;
			}
		}
		UnityEngine.MonoBehaviour.print("Gambar belum ada");
		return false;
	}

	/// <summary>
	/// Removes the first entry equal to the media index; after that, CheckAlreadyDraggedOrNot
	/// reports the media as free, and the next fill of its page shows it again.
	/// </summary>
	public virtual void RemoveFromArray(int idToBeRemoved)
	{
		for (int i = 0; i < this.alreadyDroppedThumbnail.length; i++)
		{
			if (object.Equals(this.alreadyDroppedThumbnail[i], string.Empty + idToBeRemoved))
			{
				UnityEngine.MonoBehaviour.print("Hapus dari array gambar pada index array " + i);
				this.alreadyDroppedThumbnail.RemoveAt(i);
				break;
			}
		}
	}

	/// <summary>
	/// Sets all five top slot images back to the placeholder at 120x120 before a page change.
	/// Enabled flags are not touched, so slots hidden on the old page stay hidden unless
	/// SetTopThumbnails enables them.
	/// </summary>
	public virtual void ResetAllTopThumbnails()
	{
		for (int i = 0; i < 5; i++)
		{
			this.thumbnailImage[i].transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().sprite = this.defaultSpriteForThumbnail;
			this.thumbnailImage[i].transform.GetChild(0).GetComponent<UnityEngine.RectTransform>().sizeDelta = new UnityEngine.Vector2(120f, 120f);
		}
	}

	/// <summary>
	/// Steps back one page of five. From startIdx 5 the target is the first page, so Prev is hidden
	/// and the container goes to x = 0; from any later page it goes to x = 20. Next is shown in
	/// both cases, because the page before another page is never the last.
	/// </summary>
	public virtual void OnPrevClicked()
	{
		UnityEngine.Transform thumbnailsContainer = this.thumbnailImage[0].transform.parent.parent;
		UnityEngine.RectTransform thumbnailsRect = thumbnailsContainer.GetComponent<UnityEngine.RectTransform>();
		if (this.startIdxTopThumbnail == 5)
		{
			UnityEngine.Vector2 position = thumbnailsRect.anchoredPosition;
			position.x = 0;
			thumbnailsRect.anchoredPosition = position;
			thumbnailsContainer.Find("Prev_Thumbnails").gameObject.SetActive(false);
			thumbnailsContainer.Find("Next_Thumbnails").gameObject.SetActive(true);
		}
		else
		{
			UnityEngine.Vector2 position = thumbnailsRect.anchoredPosition;
			position.x = 20;
			thumbnailsRect.anchoredPosition = position;
			thumbnailsContainer.Find("Next_Thumbnails").gameObject.SetActive(true);
		}
		this.ResetAllTopThumbnails();
		this.startIdxTopThumbnail -= 5;
		this.StartCoroutine_Auto(this.SetTopThumbnails(this.facebook_json, this.startIdxTopThumbnail));
	}

	/// <summary>
	/// Steps forward one page of five, shows Prev and puts the container at x = 20, or at x = 40
	/// when the new page is the last. With 12 medias, going from 5 to 10 gives 15 &gt;= 12, so Next
	/// is hidden.
	/// </summary>
	public virtual void OnNextClicked()
	{
		UnityEngine.Transform thumbnailsContainer = this.thumbnailImage[0].transform.parent.parent;
		UnityEngine.RectTransform thumbnailsRect = thumbnailsContainer.GetComponent<UnityEngine.RectTransform>();
		UnityEngine.Vector2 position = thumbnailsRect.anchoredPosition;
		position.x = 20;
		thumbnailsRect.anchoredPosition = position;
		thumbnailsContainer.Find("Prev_Thumbnails").gameObject.SetActive(true);
		this.ResetAllTopThumbnails();
		this.startIdxTopThumbnail += 5;
		this.StartCoroutine_Auto(this.SetTopThumbnails(this.facebook_json, this.startIdxTopThumbnail));
		// This is checked after the step: the new page is the last one when at most five medias
		// lie from its start on.
		if (this.startIdxTopThumbnail + 5 >= this.facebook_json["data"]["medias"].Count)
		{
			UnityEngine.Vector2 lastPosition = thumbnailsRect.anchoredPosition;
			lastPosition.x = 40;
			thumbnailsRect.anchoredPosition = lastPosition;
			thumbnailsContainer.Find("Next_Thumbnails").gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Turns off raycast blocking on every product slot that exists, skipping null entries; called
	/// when a drag starts from a product row and undone by EnableAllThumbnailsBlocksRaycasts when
	/// it ends.
	/// </summary>
	public virtual void DisableAllThumbnailsBlocksRaycasts()
	{
		for (int i = 0; i < this.produkThumbnail.Length; i++)
		{
			if (this.produkThumbnail[i])
			{
				this.produkThumbnail[i].GetComponent<UnityEngine.CanvasGroup>().blocksRaycasts = false;
			}
		}
	}

	public virtual void EnableAllThumbnailsBlocksRaycasts()
	{
		for (int i = 0; i < this.produkThumbnail.Length; i++)
		{
			if (this.produkThumbnail[i])
			{
				this.produkThumbnail[i].GetComponent<UnityEngine.CanvasGroup>().blocksRaycasts = true;
			}
		}
	}

	/// <summary>
	/// Closes the first tutorial page and opens the second; OnTutorial2Clicked then only closes
	/// that one.
	/// </summary>
	public virtual void OnTutorial1Clicked()
	{
		this.tutorialPull1.SetActive(false);
		this.tutorialPull2.SetActive(true);
	}

	public virtual void OnTutorial2Clicked()
	{
		this.tutorialPull2.SetActive(false);
	}

	/// <summary>
	/// Pointer-down on a top-row image: remembers the image and its parent's position, lets
	/// raycasts pass through it so the slot under the pointer can take the drop, and hides the mask
	/// frame it leaves.
	/// </summary>
	public virtual void onThumbnailDown(UnityEngine.GameObject thumbnail)
	{
		UnityEngine.MonoBehaviour.print("test down");
		this.startPos = thumbnail.transform.parent.position;
		this.selectedThumbnail = thumbnail;
		thumbnail.GetComponent<UnityEngine.CanvasGroup>().blocksRaycasts = false;
		thumbnail.transform.parent.GetComponent<UnityEngine.UI.Image>().enabled = false;
	}

	/// <summary>
	/// Same start for a product-row image, except raycast blocking is lifted on all product slots
	/// rather than only on the pressed one.
	/// </summary>
	public virtual void OnThumbnailBelowDown(UnityEngine.GameObject thumbnail)
	{
		UnityEngine.MonoBehaviour.print("test down");
		this.startPos = thumbnail.transform.parent.position;
		this.selectedThumbnail = thumbnail;
		this.DisableAllThumbnailsBlocksRaycasts();
		thumbnail.transform.parent.GetComponent<UnityEngine.UI.Image>().enabled = false;
	}

	/// <summary>
	/// Moves the slot's parent, not the image, to follow the pointer; z = 100 is the distance from
	/// the main camera at which the screen point is turned into a world position.
	/// </summary>
	public virtual void onThumbnailDrag(UnityEngine.GameObject thumbnail)
	{
		UnityEngine.Vector3 mousePosition = UnityEngine.Input.mousePosition;
		mousePosition.z = 100f;
		mousePosition = UnityEngine.Camera.main.ScreenToWorldPoint(mousePosition);
		thumbnail.transform.parent.position = mousePosition;
	}

	/// <summary>
	/// Puts the parent back at startPos and restores raycast blocking and the mask frame, whether
	/// or not a drop handler ran.
	/// </summary>
	public virtual void onThumbnailEndDrag(UnityEngine.GameObject thumbnail)
	{
		UnityEngine.MonoBehaviour.print("End Drag");
		thumbnail.transform.parent.position = this.startPos;
		thumbnail.GetComponent<UnityEngine.CanvasGroup>().blocksRaycasts = true;
		thumbnail.transform.parent.GetComponent<UnityEngine.UI.Image>().enabled = true;
	}

	public virtual void onThumbnailBelowEndDrag(UnityEngine.GameObject thumbnail)
	{
		UnityEngine.MonoBehaviour.print("End Drag");
		thumbnail.transform.parent.position = this.startPos;
		this.EnableAllThumbnailsBlocksRaycasts();
		thumbnail.transform.parent.GetComponent<UnityEngine.UI.Image>().enabled = true;
	}

	/// <summary>
	/// Handles a product image dropped onto the top row; a drag that started at a top image (named
	/// Thumbnail_Image) is ignored. The source product's name loses its last slot suffix, the image
	/// returns to its top slot if that media is on the current page, the product's later images
	/// shift one slot left, and the media leaves the dropped list.
	/// </summary>
	public virtual void OnThumbnailDrop(UnityEngine.GameObject dropTarget)
	{
		UnityEngine.MonoBehaviour.print("Di drop!");
		if (this.selectedThumbnail.name != "Thumbnail_Image")
		{
			UnityEngine.UI.Image selectedImage = this.selectedThumbnail.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>();
			UnityEngine.RectTransform selectedRect = this.selectedThumbnail.transform.GetChild(0).GetComponent<UnityEngine.RectTransform>();
			UnityEngine.GameObject sourceProduct = this.selectedThumbnail.transform.parent.parent.parent.gameObject;
			UnityEngine.Transform sourceThumbnails = this.selectedThumbnail.transform.parent.parent;
			// The sprite name is the media index written when the image was dropped from the top
			// row.
			int imageIndex = int.Parse(selectedImage.sprite.name);
			UnityEngine.MonoBehaviour.print("Drag dari thumbnail bawah ke thumbnail atas");
			// Drops the last underscore part of the product name, which records the last filled
			// slot: "Produk_1_-1_0_1" becomes "Produk_1_-1_0".
			string[] productNameParts = sourceProduct.name.Split('_');
			sourceProduct.name = string.Empty;
			for (int i = 0; i < productNameParts.Length - 1; i++)
			{
				if (i == 0)
				{
					sourceProduct.name = "Produk";
				}
				else
				{
					sourceProduct.name = sourceProduct.name + "_" + productNameParts[i];
				}
			}
			// Only a media on the current page has a top slot to return to; with startIdx 5, media
			// 7 goes to Thumbnail_Mask_3. Other medias reappear when their page is next filled,
			// because RemoveFromArray runs below.
			if (imageIndex >= this.startIdxTopThumbnail && imageIndex < this.startIdxTopThumbnail + 5)
			{
				UnityEngine.Transform topSlot = dropTarget.transform.parent.parent.Find("Thumbnail_Mask_" + (imageIndex - this.startIdxTopThumbnail + 1)).Find("Thumbnail_Image");
				UnityEngine.UI.Image topImage = topSlot.GetChild(0).GetComponent<UnityEngine.UI.Image>();
				UnityEngine.RectTransform topRect = topSlot.GetChild(0).GetComponent<UnityEngine.RectTransform>();
				topImage.sprite = selectedImage.sprite;
				this.sizeToSet = selectedImage.sprite.rect;
				if (this.sizeToSet.width > this.sizeToSet.height)
				{
					topRect.sizeDelta = new UnityEngine.Vector2(this.sizeToSet.width * 120 / this.sizeToSet.height, 120f);
				}
				else
				{
					topRect.sizeDelta = new UnityEngine.Vector2(120f, this.sizeToSet.height * 120 / this.sizeToSet.width);
				}
				topImage.enabled = true;
				topSlot.GetComponent<UnityEngine.UI.Image>().enabled = true;
			}
			selectedImage.sprite = this.defaultSpriteForThumbnail;
			selectedRect.sizeDelta = new UnityEngine.Vector2(120f, 120f);
			this.selectedThumbnail.transform.parent.position = this.startPos;
			string[] slotNameParts = this.selectedThumbnail.transform.parent.name.Split('_');
			UnityEngine.MonoBehaviour.print("Gambar ke-" + slotNameParts[2] + " yang digeser!");
			// Masks are 1-based. Each mask from the dragged one up to 4 takes the next mask's
			// image, and the next mask gets the placeholder, so dragging mask 2 copies 3 into 2, 4
			// into 3 and 5 into 4.
			for (int j = int.Parse(slotNameParts[2]); j < 5; j++)
			{
				UnityEngine.MonoBehaviour.print("Matikan gmabar ke: " + (j + 1));
				UnityEngine.Transform currentSlot = sourceThumbnails.Find("Thumbnails_Mask_" + j).Find("Thumbnails").GetChild(0);
				UnityEngine.Transform nextSlot = sourceThumbnails.Find("Thumbnails_Mask_" + (j + 1)).Find("Thumbnails").GetChild(0);
				currentSlot.GetComponent<UnityEngine.UI.Image>().sprite = nextSlot.GetComponent<UnityEngine.UI.Image>().sprite;
				this.sizeToSet = nextSlot.GetComponent<UnityEngine.UI.Image>().sprite.rect;
				if (this.sizeToSet.width > this.sizeToSet.height)
				{
					currentSlot.GetComponent<UnityEngine.RectTransform>().sizeDelta = new UnityEngine.Vector2(this.sizeToSet.width * 120 / this.sizeToSet.height, 120f);
				}
				else
				{
					currentSlot.GetComponent<UnityEngine.RectTransform>().sizeDelta = new UnityEngine.Vector2(120f, this.sizeToSet.height * 120 / this.sizeToSet.width);
				}
				nextSlot.GetComponent<UnityEngine.UI.Image>().sprite = this.defaultSpriteForThumbnail;
				nextSlot.GetComponent<UnityEngine.RectTransform>().sizeDelta = new UnityEngine.Vector2(120f, 120f);
			}
			UnityEngine.MonoBehaviour.print("Index yang palng akhir saat ini: " + productNameParts[productNameParts.Length - 1]);
			// The old last part is the 0-based index of the last filled slot, so + 1 names its
			// 1-based mask, which is empty after the shift; with slots 0 to 2 filled,
			// Thumbnails_Mask_3 is hidden.
			UnityEngine.Transform lastSlot = sourceThumbnails.Find("Thumbnails_Mask_" + (int.Parse(productNameParts[productNameParts.Length - 1]) + 1)).Find("Thumbnails");
			lastSlot.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			lastSlot.GetComponent<UnityEngine.UI.Image>().enabled = false;
			this.RemoveFromArray(imageIndex);
		}
	}

	/// <summary>
	/// Handles a drop onto a product slot. Depending on source and target, it appends a top image
	/// to the target product, moves an image between products, or swaps two images. Moves always
	/// append at the target's next free slot, which need not be the slot dropped on.
	/// </summary>
	public virtual void OnThumbnailBelowDrop(UnityEngine.GameObject objectThumbnail)
	{
		UnityEngine.MonoBehaviour.print("dropped at " + objectThumbnail.transform.parent.gameObject.name);
		UnityEngine.GameObject targetProduct = objectThumbnail.transform.parent.parent.parent.gameObject;
		string[] productNameParts = targetProduct.name.Split('_');
		UnityEngine.UI.Image selectedImage = this.selectedThumbnail.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>();
		UnityEngine.RectTransform selectedRect = this.selectedThumbnail.transform.GetChild(0).GetComponent<UnityEngine.RectTransform>();
		// Stops when the dragged slot holds the placeholder or the target already has slot 4
		// filled; the second test also blocks swaps onto a full product.
		if (selectedImage.sprite == this.defaultSpriteForThumbnail || int.Parse(productNameParts[productNameParts.Length - 1]) == 4)
		{
			return;
		}
		UnityEngine.MonoBehaviour.print("Dropped di produk ke-" + productNameParts[1] + " dengan nama " + targetProduct.name);
		UnityEngine.GameObject sourceProduct = this.selectedThumbnail.transform.parent.parent.parent.gameObject;
		UnityEngine.UI.Image targetImage = objectThumbnail.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>();
		UnityEngine.RectTransform targetRect = objectThumbnail.transform.GetChild(0).GetComponent<UnityEngine.RectTransform>();
		if (targetProduct.name != sourceProduct.name)
		{
			if (targetImage.sprite == this.defaultSpriteForThumbnail)
			{
				// A top-row image's third ancestor is named Canvas, so this branch handles a drag
				// from the top row.
				if (sourceProduct.name == "Canvas")
				{
					UnityEngine.MonoBehaviour.print("Namanya beda, drag dari thumbnail atas ke thumbnail below");
					// Next free slot of the target: for "Produk_2_-1_0", slot is 1 and the index
					// is 5 * (2 - 1) + 1 = 6.
					int slot = int.Parse(productNameParts[productNameParts.Length - 1]) + 1;
					targetProduct.name = targetProduct.name + "_" + slot;
					int targetIndex = 5 * (int.Parse(productNameParts[1]) - 1) + slot;
					UnityEngine.UI.Image droppedImage = this.produkThumbnail[targetIndex].transform.GetChild(0).GetComponent<UnityEngine.UI.Image>();
					UnityEngine.RectTransform droppedRect = this.produkThumbnail[targetIndex].transform.GetChild(0).GetComponent<UnityEngine.RectTransform>();
					droppedImage.sprite = selectedImage.sprite;
					this.sizeToSet = selectedImage.sprite.rect;
					if (this.sizeToSet.width > this.sizeToSet.height)
					{
						droppedRect.sizeDelta = new UnityEngine.Vector2(this.sizeToSet.width * 120 / this.sizeToSet.height, 120f);
					}
					else
					{
						droppedRect.sizeDelta = new UnityEngine.Vector2(120f, this.sizeToSet.height * 120 / this.sizeToSet.width);
					}
					this.selectedThumbnail.transform.parent.position = this.startPos;
					selectedImage.sprite = this.defaultSpriteForThumbnail;
					selectedRect.sizeDelta = new UnityEngine.Vector2(120f, 120f);
					// The top slot is hidden. The media index is recorded below and also written
					// into the moved sprite's name, so OnThumbnailDrop can send the image back.
					selectedImage.enabled = false;
					this.selectedThumbnail.GetComponent<UnityEngine.UI.Image>().enabled = false;
					string[] slotNameParts = this.selectedThumbnail.transform.parent.name.Split('_');
					int topSlotNumber = int.Parse(slotNameParts[2]);
					// Top masks are 1-based, so mask 2 on the page starting at 5 stores media 6.
					this.alreadyDroppedThumbnail.Push(string.Empty + (topSlotNumber + this.startIdxTopThumbnail - 1));
					droppedImage.sprite.name = string.Empty + (topSlotNumber + this.startIdxTopThumbnail - 1);
					// (slot + 1) % 5 == 1 holds only for slot 0 here, so a product's first image
					// clones a new empty product row.
					if ((slot + 1) % 5 == 1)
					{
						this.produkShowedIndex++;
						// The clone copies the target product, including the image just placed, so
						// the loop below resets its five slots to the placeholder. The enabled
						// flags set after this block are not part of the copy.
						UnityEngine.GameObject productTemplate = this.produkThumbnail[targetIndex].transform.parent.parent.parent.gameObject;
						UnityEngine.GameObject newProduct = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(productTemplate, productTemplate.transform.position, UnityEngine.Quaternion.identity);
						newProduct.name = "Produk_" + this.produkShowedIndex + "_-1";
						newProduct.transform.parent = productTemplate.transform.parent;
						newProduct.transform.localScale = productTemplate.transform.localScale;
						newProduct.transform.Find("Produk_Subtitle_Text").GetComponent<UnityEngine.UI.Text>().text = "PRODUK #" + this.produkShowedIndex;
						for (int j = 0; j < 5; j++)
						{
							// Registers the clone's slots from 5 * (produkShowedIndex - 1) on,
							// e.g. 5 to 9 for product 2.
							this.produkThumbnail[j + 5 * (this.produkShowedIndex - 1)] = newProduct.transform.Find("Produk_Thumbnails").Find("Thumbnails_Mask_" + (j + 1)).Find("Thumbnails").gameObject;
						}
						for (int k = 0; k < 5; k++)
						{
							UnityEngine.Transform newSlot = newProduct.transform.Find("Produk_Thumbnails").Find("Thumbnails_Mask_" + (k + 1)).Find("Thumbnails").GetChild(0);
							newSlot.GetComponent<UnityEngine.UI.Image>().sprite = this.defaultSpriteForThumbnail;
							newSlot.GetComponent<UnityEngine.RectTransform>().sizeDelta = new UnityEngine.Vector2(120f, 120f);
						}
					}
					this.produkThumbnail[targetIndex].transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
					this.produkThumbnail[targetIndex].GetComponent<UnityEngine.UI.Image>().enabled = true;
				}
				else
				{
					UnityEngine.MonoBehaviour.print("Namanya beda, drag antara thumbnail below");
					// Moving between products: the source loses its last suffix and the target
					// gains one, so both names keep matching their filled slots.
					string[] sourceNameParts = sourceProduct.name.Split('_');
					sourceProduct.name = string.Empty;
					for (int l = 0; l < sourceNameParts.Length - 1; l++)
					{
						if (l == 0)
						{
							sourceProduct.name = "Produk";
						}
						else
						{
							sourceProduct.name = sourceProduct.name + "_" + sourceNameParts[l];
						}
					}
					int slot = int.Parse(productNameParts[productNameParts.Length - 1]) + 1;
					targetProduct.name = targetProduct.name + "_" + slot;
					int targetIndex = 5 * (int.Parse(productNameParts[1]) - 1) + slot;
					UnityEngine.UI.Image droppedImage = this.produkThumbnail[targetIndex].transform.GetChild(0).GetComponent<UnityEngine.UI.Image>();
					UnityEngine.RectTransform droppedRect = this.produkThumbnail[targetIndex].transform.GetChild(0).GetComponent<UnityEngine.RectTransform>();
					droppedImage.sprite = selectedImage.sprite;
					this.sizeToSet = selectedImage.sprite.rect;
					if (this.sizeToSet.width > this.sizeToSet.height)
					{
						droppedRect.sizeDelta = new UnityEngine.Vector2(this.sizeToSet.width * 120 / this.sizeToSet.height, 120f);
					}
					else
					{
						droppedRect.sizeDelta = new UnityEngine.Vector2(120f, this.sizeToSet.height * 120 / this.sizeToSet.width);
					}
					this.selectedThumbnail.transform.parent.position = this.startPos;
					// Same clone rule as for a drop from the top row.
					if ((slot + 1) % 5 == 1)
					{
						this.produkShowedIndex++;
						UnityEngine.GameObject productTemplate = this.produkThumbnail[targetIndex].transform.parent.parent.parent.gameObject;
						UnityEngine.GameObject newProduct = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(productTemplate, productTemplate.transform.position, UnityEngine.Quaternion.identity);
						newProduct.name = "Produk_" + this.produkShowedIndex + "_-1";
						newProduct.transform.parent = productTemplate.transform.parent;
						newProduct.transform.localScale = productTemplate.transform.localScale;
						newProduct.transform.Find("Produk_Subtitle_Text").GetComponent<UnityEngine.UI.Text>().text = "PRODUK #" + this.produkShowedIndex;
						for (int m = 0; m < 5; m++)
						{
							this.produkThumbnail[m + 5 * (this.produkShowedIndex - 1)] = newProduct.transform.Find("Produk_Thumbnails").Find("Thumbnails_Mask_" + (m + 1)).Find("Thumbnails").gameObject;
						}
						for (int n = 0; n < 5; n++)
						{
							UnityEngine.Transform newSlot = newProduct.transform.Find("Produk_Thumbnails").Find("Thumbnails_Mask_" + (n + 1)).Find("Thumbnails").GetChild(0);
							newSlot.GetComponent<UnityEngine.UI.Image>().sprite = this.defaultSpriteForThumbnail;
							newSlot.GetComponent<UnityEngine.RectTransform>().sizeDelta = new UnityEngine.Vector2(120f, 120f);
						}
					}
					this.produkThumbnail[targetIndex].transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
					this.produkThumbnail[targetIndex].GetComponent<UnityEngine.UI.Image>().enabled = true;
					string[] slotNameParts = this.selectedThumbnail.transform.parent.name.Split('_');
					UnityEngine.MonoBehaviour.print("Gambar ke-" + slotNameParts[2] + " yang digeser!");
					UnityEngine.Transform sourceThumbnails = this.selectedThumbnail.transform.parent.parent;
					// Compacts the source product as OnThumbnailDrop does, and also hides each
					// slot that now holds the placeholder.
					for (int shiftIdx = int.Parse(slotNameParts[2]); shiftIdx < 5; shiftIdx++)
					{
						UnityEngine.Transform currentFrame = sourceThumbnails.Find("Thumbnails_Mask_" + shiftIdx).Find("Thumbnails");
						UnityEngine.Transform currentSlot = currentFrame.GetChild(0);
						UnityEngine.Transform nextSlot = sourceThumbnails.Find("Thumbnails_Mask_" + (shiftIdx + 1)).Find("Thumbnails").GetChild(0);
						currentSlot.GetComponent<UnityEngine.UI.Image>().sprite = nextSlot.GetComponent<UnityEngine.UI.Image>().sprite;
						this.sizeToSet = nextSlot.GetComponent<UnityEngine.UI.Image>().sprite.rect;
						if (this.sizeToSet.width > this.sizeToSet.height)
						{
							currentSlot.GetComponent<UnityEngine.RectTransform>().sizeDelta = new UnityEngine.Vector2(this.sizeToSet.width * 120 / this.sizeToSet.height, 120f);
						}
						else
						{
							currentSlot.GetComponent<UnityEngine.RectTransform>().sizeDelta = new UnityEngine.Vector2(120f, this.sizeToSet.height * 120 / this.sizeToSet.width);
						}
						if (nextSlot.GetComponent<UnityEngine.UI.Image>().sprite == this.defaultSpriteForThumbnail)
						{
							currentSlot.GetComponent<UnityEngine.UI.Image>().enabled = false;
							currentFrame.GetComponent<UnityEngine.UI.Image>().enabled = false;
						}
					}
					// The fifth slot has no later slot to take from, so it is emptied.
					UnityEngine.Transform fifthFrame = sourceThumbnails.Find("Thumbnails_Mask_5").Find("Thumbnails");
					fifthFrame.GetChild(0).GetComponent<UnityEngine.UI.Image>().sprite = this.defaultSpriteForThumbnail;
					fifthFrame.GetChild(0).GetComponent<UnityEngine.RectTransform>().sizeDelta = new UnityEngine.Vector2(120f, 120f);
					fifthFrame.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
					fifthFrame.GetComponent<UnityEngine.UI.Image>().enabled = false;
				}
			}
			else
			{
				// The target already holds an image, so the two sprites trade places and each side
				// is resized; neither product's filled count or name changes.
				UnityEngine.MonoBehaviour.print("Swap Picture!");
				UnityEngine.Sprite swappedSprite = targetImage.sprite;
				targetImage.sprite = selectedImage.sprite;
				this.sizeToSet = selectedImage.sprite.rect;
				if (this.sizeToSet.width > this.sizeToSet.height)
				{
					targetRect.sizeDelta = new UnityEngine.Vector2(this.sizeToSet.width * 120 / this.sizeToSet.height, 120f);
				}
				else
				{
					targetRect.sizeDelta = new UnityEngine.Vector2(120f, this.sizeToSet.height * 120 / this.sizeToSet.width);
				}
				selectedImage.sprite = swappedSprite;
				this.sizeToSet = swappedSprite.rect;
				if (this.sizeToSet.width > this.sizeToSet.height)
				{
					selectedRect.sizeDelta = new UnityEngine.Vector2(this.sizeToSet.width * 120 / this.sizeToSet.height, 120f);
				}
				else
				{
					selectedRect.sizeDelta = new UnityEngine.Vector2(120f, this.sizeToSet.height * 120 / this.sizeToSet.width);
				}
			}
		}
		else
		{
			UnityEngine.MonoBehaviour.print("Namanya sama");
			// Within one product an empty target is ignored, so images are only rearranged among
			// filled slots.
			if (targetImage.sprite == this.defaultSpriteForThumbnail)
			{
				return;
			}
			UnityEngine.MonoBehaviour.print("Swap Picture!");
			UnityEngine.Sprite swappedSprite = targetImage.sprite;
			targetImage.sprite = selectedImage.sprite;
			this.sizeToSet = selectedImage.sprite.rect;
			if (this.sizeToSet.width > this.sizeToSet.height)
			{
				targetRect.sizeDelta = new UnityEngine.Vector2(this.sizeToSet.width * 120 / this.sizeToSet.height, 120f);
			}
			else
			{
				targetRect.sizeDelta = new UnityEngine.Vector2(120f, this.sizeToSet.height * 120 / this.sizeToSet.width);
			}
			selectedImage.sprite = swappedSprite;
			this.sizeToSet = swappedSprite.rect;
			if (this.sizeToSet.width > this.sizeToSet.height)
			{
				selectedRect.sizeDelta = new UnityEngine.Vector2(this.sizeToSet.width * 120 / this.sizeToSet.height, 120f);
			}
			else
			{
				selectedRect.sizeDelta = new UnityEngine.Vector2(120f, this.sizeToSet.height * 120 / this.sizeToSet.width);
			}
		}
	}

	public virtual void onThumbnailEnter()
	{
		UnityEngine.MonoBehaviour.print("entered");
	}

	public virtual void onThumbnailExit()
	{
		UnityEngine.MonoBehaviour.print("exit");
	}

	/// <summary>
	/// Checks that some slot has an image, then scans the product slots in groups of five and
	/// records the last index of each group with at least one image. With products 1 and 2 filled
	/// and product 3 empty, the result is 4 and 9.
	/// </summary>
	public virtual void OnImportFotoClicked()
	{
		UnityEngine.MonoBehaviour.print("Import Foto Tertekan");
		int emptyCount = 0;
		UnityScript.Lang.Array tempAddedProduct = new UnityScript.Lang.Array();
		if (!this.VerifyField())
		{
			this.StartCoroutine_Auto(BasicFunctions.ShowToastScale1("Foto produk kamu masih kosong"));
		}
		else
		{
			// The result is stored and passed on only in the null branch, when the scan reaches
			// the first entry not yet filled by a cloned product.
			for (int i = 0; i < this.produkThumbnail.Length; i++)
			{
				if (this.produkThumbnail[i])
				{
					if (this.produkThumbnail[i].transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().sprite != this.defaultSpriteForThumbnail)
					{
						UnityEngine.MonoBehaviour.print("Ada gambarnya");
					}
					else
					{
						emptyCount++;
						UnityEngine.MonoBehaviour.print("Gak ada gambarnya");
					}
					if ((i + 1) % 5 == 0)
					{
						UnityEngine.MonoBehaviour.print("Udah 5 thumbnail!");
						if (emptyCount != 5)
						{
							tempAddedProduct.Push(i);
							UnityEngine.MonoBehaviour.print("Tambah produk di index " + i);
						}
						emptyCount = 0;
					}
				}
				else
				{
					UnityEngine.MonoBehaviour.print("Jumlah kategori dalam tempAddedProduct: " + tempAddedProduct.Count);
					this.addedProduct = tempAddedProduct;
					UnityEngine.MonoBehaviour.print("Jumlah kategori dalam addedProduct: " + this.addedProduct.Count);
					this.GoToAddProductSocmed();
					break;
				}
			}
		}
	}

	/// <summary>
	/// Hands the recorded groups and the slot array to the next overlay through the shared
	/// parameter store.
	/// </summary>
	public virtual void GoToAddProductSocmed()
	{
		this.allController.SetParams("added_products", this.addedProduct);
		this.allController.SetParams("product_thumbnail", this.produkThumbnail);
		this.allController.PushOverlay("Add Product - Socmed", string.Empty);
	}

	/// <summary>
	/// True as soon as one existing slot holds a sprite other than the placeholder; false when
	/// every entry is null or holds the placeholder.
	/// </summary>
	public virtual bool VerifyField()
	{
		for (int i = 0; i < this.produkThumbnail.Length; i++)
		{
			if (this.produkThumbnail[i] && this.produkThumbnail[i].transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().sprite != this.defaultSpriteForThumbnail)
			{
				return true;
			}
		}
		return false;
	}
}
