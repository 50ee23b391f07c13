/*
 * Drives a screen that pulls the user's Instagram photos from the app server, shows them five at a
 * time in a top strip, and lets the user drag them into numbered product groups of five slots
 * each. The groups are then handed to another overlay. GetThumbnails fetches the media list once,
 * and SetTopThumbnails fills the strip for the page at startIdxTopThumbnail, either downloading
 * each photo or reading it from a JPG cache in persistentDataPath. The drag handlers share
 * startPos and selectedThumbnail, which a Down handler must set before the Drag, EndDrag and Drop
 * handlers run. Each group's GameObject name records its last filled slot, alreadyDroppedThumbnail
 * records which media indices sit in groups, and each moved sprite's name holds its media index;
 * the drop handlers keep these three in step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reads the Socmed_Authentication_Controller on its own GameObject in Start and Update, so both
/// components must sit on the same object.
/// </summary>
public class Pull_Instagram_Controller : MonoBehaviour
{
    /// <summary>
    /// Placeholder for an empty slot. Slots in the strip and in the groups alike count as empty by
    /// reference equality with this sprite.
    /// </summary>
    public Sprite defaultSpriteForThumbnail;

    /// <summary>
    /// World position of the dragged object's parent when the press began; every end-drag and drop
    /// puts the parent back here.
    /// </summary>
    public Vector3 startPos;
    /// <summary>
    /// Object pressed last, which the drop handlers read to find the source slot. Strip objects are
    /// named Thumbnail_Image, and that name is how OnThumbnailDrop tells them apart from group
    /// objects.
    /// </summary>
    public GameObject selectedThumbnail;
    
    public GameObject cover;
    public GameObject tutorialPull1, tutorialPull2;

    /// <summary>
    /// The five strip slots; element k shows media index startIdxTopThumbnail + k.
    /// </summary>
    public GameObject[] thumbnailImage;
    /// <summary>
    /// Group slots, five per group: group n uses elements 5*(n-1) to 5*(n-1)+4, so group 2 slot 3
    /// is element 8. OnImportFotoClicked stops at the first null entry.
    /// </summary>
    public GameObject[] produkThumbnail;
    /// <summary>
    /// Number of the newest group, which stays empty until its first photo arrives and a further
    /// group is cloned.
    /// </summary>
    public int produkShowedIndex;
    /// <summary>
    /// Indices into produkThumbnail of the last slot of each non-empty group, filled by
    /// OnImportFotoClicked.
    /// </summary>
    public UnityScript.Lang.Array addedProduct = new UnityScript.Lang.Array();
    public GoogleAnalyticsV3 googleAnalytics;

    /// <summary>
    /// Media index shown in the first strip slot. It moves in steps of 5, and each running
    /// SetTopThumbnails compares its own start against it so that a page the user has left stops
    /// loading.
    /// </summary>
    public int startIdxTopThumbnail = 0;

    private string nextParameter;
    private All_Controller allController;

    private SimpleJSON.JSONNode instagram_json;
    /// <summary>
    /// Media indices, as decimal strings, of photos now sitting in a group; the strip leaves their
    /// slots hidden. An entry is added when a photo is dropped into a group and removed when it
    /// returns to the strip.
    /// </summary>
    private List<string> alreadyDroppedThumbnail= new List<string>();

    /// <summary>
    /// Scratch references reused by the drop handlers and cleared after each copy.
    /// </summary>
    private Sprite spriteToSet;
    private GameObject thumbnailObjectToSet;

    /// <summary>
    /// Without a stored Instagram ID and token, the authentication component is asked to log in;
    /// Update then starts the fetch once that component raises its success flag.
    /// </summary>
    public void Start()
    {
        allController = GameObject.Find("All_Controller").GetComponent<All_Controller>();
        cover.SetActive(false);

        googleAnalytics.LogScreen("Pull Instagram");

        if (PlayerPrefs.GetString("Instagram ID") == string.Empty
            || PlayerPrefs.GetString("Instagram ID") == "null"
            || PlayerPrefs.GetString("Instagram Access Token") == string.Empty
            || PlayerPrefs.GetString("Instagram Access Token") == "null")
            gameObject.GetComponent<Socmed_Authentication_Controller> ().authenticateInstagram ();
        else
            StartCoroutine (GetThumbnails ());
    }

    /// <summary>
    /// Polled every frame; it also maps backspace and escape to Back.
    /// </summary>
    public void Update()
    {
        // The flag is cleared before the fetch starts, so one success gives one fetch rather than
        // one per frame.
        if (gameObject.GetComponent<Socmed_Authentication_Controller>().isSuccesSocmed)
        {
            gameObject.GetComponent<Socmed_Authentication_Controller>().isSuccesSocmed = false;
            StartCoroutine(GetThumbnails());
        }

        if (Input.GetKeyDown("backspace") || Input.GetKeyDown("escape")) 
        {
            Back();
        }
    }

    public void Back()
    {
        allController.Back();
    }

    /// <summary>
    /// Scales the slot's child so the shorter side of the sprite becomes 120 units while the aspect
    /// ratio is kept. A 1080x720 sprite gives 180x120 and a 600x900 one gives 120x180; a square one
    /// takes the else branch and gives 120x120.
    /// </summary>
    public void resizeThumbnailObject(GameObject thumbObj, Rect spriteRect) {

        if (spriteRect.width > spriteRect.height)
            thumbObj.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(spriteRect.width * 120 / spriteRect.height, 120);
        else
            thumbObj.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(120, spriteRect.height * 120 / spriteRect.width);

    }

    public IEnumerator GetThumbnails()
    {
        WWWForm form = new WWWForm();
        // The form is used only for its default header table, which then gets the session cookie
        // and Basic credentials from PlayerPrefs.
        Hashtable header = form.headers;
        header["Cookie"] = PlayerPrefs.GetString("Cookie");
        // Basic credentials are the stored email and password joined by a colon, ASCII-encoded,
        // then Base64-encoded.
        header["Authorization"] = "Basic " + System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));

        // Null post data makes this a GET request carrying the headers above.
        WWW instagram_www = new WWW (SylelinPath.server+"/pull/instagram", null, header);

        yield return instagram_www;

        if (!string.IsNullOrEmpty (instagram_www.error)) 
        {
            print ("gagal dengan error: " + instagram_www.error);
            StartCoroutine (BasicFunctions.ShowErrorToast (instagram_www.error));
        } 
        else 
        {
            // On success the content views appear and the loading view is hidden; all four are
            // looked up by name among the cover's siblings.
            cover.transform.parent.gameObject.transform.Find("ScrollView").gameObject.SetActive(true);
            cover.transform.parent.gameObject.transform.Find("Thumbnails").gameObject.SetActive(true);
            cover.transform.parent.gameObject.transform.Find("Footer_Base_Image").gameObject.SetActive(true);
            cover.transform.parent.gameObject.transform.Find("Loading").gameObject.SetActive(false);

            print (instagram_www.text);
            // The parsed list is kept in instagram_json because the paging handlers reuse it
            // without fetching again.
            instagram_json = SimpleJSON.JSON.Parse(instagram_www.text); 
            nextParameter = instagram_json["data"]["parameters"].Value;

            // When no more than five photos remain from the current start, the Next button is hidden
            // and the strip shifted to make up for it.
            if(startIdxTopThumbnail + 5 >= instagram_json["data"]["medias"].Count)
            {
                thumbnailImage[0].transform.parent.transform.parent.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(20, thumbnailImage[0].transform.parent.transform.parent.gameObject.GetComponent<RectTransform>().anchoredPosition.y);
                thumbnailImage[0].transform.parent.transform.parent.transform.Find("Next_Thumbnails").gameObject.SetActive(false);
            }
            else
            {
                thumbnailImage[0].transform.parent.transform.parent.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, thumbnailImage[0].transform.parent.transform.parent.gameObject.GetComponent<RectTransform>().anchoredPosition.y);
                thumbnailImage[0].transform.parent.transform.parent.transform.Find("Next_Thumbnails").gameObject.SetActive(true);
            }

            StartCoroutine(SetTopThumbnails(instagram_json, startIdxTopThumbnail));

            print ("Banyaknya gambar dari instagram: "+instagram_json["data"]["medias"].Count);

            // The flag is set as soon as the first tutorial opens, so later successful fetches
            // skip it.
            if (PlayerPrefs.GetInt("IsPullTutorialEverShowed") == 0)
            {
                tutorialPull1.SetActive(true);
                PlayerPrefs.SetInt("IsPullTutorialEverShowed", 1);
            }
        }
    }

    /// <summary>
    /// Fills the five strip slots for media startIdx to startIdx+4. Slots past the end of the list
    /// are left untouched, so they keep the default sprite that ResetAllTopThumbnails put there.
    /// Photos already in a group get a hidden slot. Other photos come from the JPG cache named by
    /// media id, or are downloaded and then cached. Only downloads yield, so that is the only point
    /// where a page change can stop the loop.
    /// </summary>
    public IEnumerator SetTopThumbnails(SimpleJSON.JSONNode instagram_json, int startIdx)
    {
        for(int i=startIdx; i<(startIdx+5); i++)
        {
            if (i < instagram_json["data"]["medias"].Count)
            {
                // The cache file is keyed by the media id rather than the list index.
                if (!File.Exists(Application.persistentDataPath + "/" + "Original_Instagram_" + instagram_json["data"]["medias"][i]["id"].Value + ".jpg"))
                {
                    if (!CheckAlreadyDraggedOrNot (i)) 
                    {
                        WWW www = new WWW ((string)instagram_json ["data"] ["medias"] [i] ["url"]);

                        yield return www;

                        // A page the user has left gets no more photos; they would land in the slots
                        // of the page shown now.
                        if (startIdx != startIdxTopThumbnail)
                            yield break;

                        // A failed download leaves the slot as it was and caches nothing.
                        if (!string.IsNullOrEmpty (www.error))
                        {
                            www.Dispose ();
                            continue;
                        }

                        // The starting size is only a placeholder; LoadImageIntoTexture replaces
                        // it with the downloaded image's size.
                        Texture2D thumbTexture = new Texture2D (100, 100, TextureFormat.RGBA32, false);
                        www.LoadImageIntoTexture (thumbTexture);

                        www.Dispose ();
                        www = null;

                        // The sprite spans the whole texture with a centred pivot, and its rect
                        // then drives resizeThumbnailObject. It is named only later, when a drop
                        // writes its media index into it.
                        Sprite thumb = Sprite.Create (thumbTexture, new Rect (0, 0, thumbTexture.width, thumbTexture.height), new Vector2 (0.5f, 0.5f));
                        // i - startIdx maps the media index to slot 0–4; with startIdx 10, media
                        // 12 goes to slot 2.
                        thumbnailImage [i - startIdx].transform.GetChild (0).GetComponent<Image> ().sprite = thumb;
                        resizeThumbnailObject (thumbnailImage [i - startIdx], thumb.rect);
                        // Both the slot frame and its child image are enabled, since a slot may
                        // have been hidden while its photo was in a group.
                        thumbnailImage [i - startIdx].transform.GetChild (0).GetComponent<Image> ().enabled = true;
                        thumbnailImage [i - startIdx].GetComponent<Image> ().enabled = true;

                        var bytes = thumbTexture.EncodeToJPG ();
                        // The cache is written after the photo is shown.
                        File.WriteAllBytes (Application.persistentDataPath + "/" + "Original_Instagram_" + instagram_json ["data"] ["medias"] [i] ["id"].Value + ".jpg", bytes);

                        thumbTexture = null;
                        thumb = null;
                    } 
                    else 
                    {
                        // A photo now in a group leaves its strip slot hidden.
                        thumbnailImage [i - startIdx].transform.GetChild (0).GetComponent<Image> ().enabled = false;
                        thumbnailImage [i - startIdx].GetComponent<Image> ().enabled = false;
                    }
                }
                else 
                {
                    if (!CheckAlreadyDraggedOrNot (i)) 
                    {
                        var bytes = File.ReadAllBytes (Application.persistentDataPath + "/" + "Original_Instagram_" + instagram_json ["data"] ["medias"] [i] ["id"].Value + ".jpg");

                        // As with downloads, LoadImage resizes the texture to the cached JPG, so
                        // the 240x240 start size does not last.
                        Texture2D thumbTexture = new Texture2D (240, 240, TextureFormat.RGBA32, false);
                        thumbTexture.LoadImage (bytes);

                        spriteToSet = Sprite.Create (thumbTexture, new Rect (0, 0, thumbTexture.width, thumbTexture.height), new Vector2 (0.5f, 0.5f));
                        thumbnailImage [i - startIdx].transform.GetChild (0).GetComponent<Image> ().sprite = spriteToSet;
                        resizeThumbnailObject (thumbnailImage [i - startIdx], spriteToSet.rect);
                        spriteToSet = null;
                        thumbnailImage [i - startIdx].transform.GetChild (0).GetComponent<Image> ().enabled = true;
                        thumbnailImage [i - startIdx].GetComponent<Image> ().enabled = true;

                        thumbTexture = null;
                        spriteToSet = null;
                    } 
                    else 
                    {
                        thumbnailImage [i - startIdx].transform.GetChild (0).GetComponent<Image> ().enabled = false;
                        thumbnailImage [i - startIdx].GetComponent<Image> ().enabled = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Linear search of alreadyDroppedThumbnail for the media index written as a string; true means
    /// the photo is in some group.
    /// </summary>
    public bool CheckAlreadyDraggedOrNot(int id)
    {
        for(int i=0; i<alreadyDroppedThumbnail.Count; i++)
        {
            // string.Empty + id turns the int into its decimal form, matching how entries are
            // added.
            if(alreadyDroppedThumbnail[i] == string.Empty + id)
            {
                print ("Gambar sudah ada");
                return true;
            }
        }
        
        print ("Gambar belum ada");
        return false;
    }

    /// <summary>
    /// Removes only the first matching entry.
    /// </summary>
    public void RemoveFromArray(int idToBeRemoved)
    {
        for(int i=0; i<alreadyDroppedThumbnail.Count; i++)
        {
            if (alreadyDroppedThumbnail[i] == string.Empty + idToBeRemoved)
            {
                print ("Hapus dari array gambar pada index array " + i);
                alreadyDroppedThumbnail.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// Runs before each page change so the strip starts blank; the new page's photos then replace
    /// the defaults as they load.
    /// </summary>
    public void ResetAllTopThumbnails()
    {
        for (int i = 0; i < 5; i++) 
        {
            // The photo of the page left is shown nowhere else, so its texture and sprite are freed.
            if (thumbnailImage[i].transform.GetChild(0).GetComponent<Image>().sprite != defaultSpriteForThumbnail)
            {
                Destroy(thumbnailImage[i].transform.GetChild(0).GetComponent<Image>().sprite.texture);
                Destroy(thumbnailImage[i].transform.GetChild(0).GetComponent<Image>().sprite);
            }
            thumbnailImage[i].transform.GetChild(0).GetComponent<Image>().sprite = defaultSpriteForThumbnail;
            resizeThumbnailObject (thumbnailImage [i], defaultSpriteForThumbnail.rect);
        }
    }

    /// <summary>
    /// Resets the strip, moves the start back by five and refills it, setting the strip's x offset
    /// and Prev/Next buttons for the page reached.
    /// </summary>
    public void OnPrevClicked()
    {
        // Going back from the second page (start 5) reaches the first page, where Prev is hidden.
        // The page left lies after it, so Next shows on either branch.
        if(startIdxTopThumbnail == 5)
        {
            thumbnailImage[0].transform.parent.transform.parent.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, thumbnailImage[0].transform.parent.transform.parent.gameObject.GetComponent<RectTransform>().anchoredPosition.y);
            thumbnailImage[0].transform.parent.transform.parent.transform.Find("Prev_Thumbnails").gameObject.SetActive(false);
            thumbnailImage[0].transform.parent.transform.parent.transform.Find("Next_Thumbnails").gameObject.SetActive(true);
        }
        else
        {
            thumbnailImage[0].transform.parent.transform.parent.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(20, thumbnailImage[0].transform.parent.transform.parent.gameObject.GetComponent<RectTransform>().anchoredPosition.y);
            thumbnailImage[0].transform.parent.transform.parent.transform.Find("Next_Thumbnails").gameObject.SetActive(true);
        }

        ResetAllTopThumbnails();

        // The start must change after the reset and before the coroutine starts, because
        // SetTopThumbnails compares its own start against this field after each download.
        startIdxTopThumbnail -= 5;
        StartCoroutine(SetTopThumbnails(instagram_json, startIdxTopThumbnail));
    }

    /// <summary>
    /// Shows Prev, moves to the next five and hides Next when the new page is the last. With 12
    /// photos, going from start 5 to start 10 makes 10+5 &gt;= 12 true, so Next hides and only
    /// media 10 and 11 appear.
    /// </summary>
    public void OnNextClicked()
    {
        thumbnailImage[0].transform.parent.transform.parent.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(20, thumbnailImage[0].transform.parent.transform.parent.gameObject.GetComponent<RectTransform>().anchoredPosition.y);
        thumbnailImage[0].transform.parent.transform.parent.transform.Find("Prev_Thumbnails").gameObject.SetActive(true);

        ResetAllTopThumbnails();

        startIdxTopThumbnail += 5;
        StartCoroutine(SetTopThumbnails(instagram_json, startIdxTopThumbnail));

        // Checked after the new start is set; the strip's x offset becomes 40 here, against 20 on
        // a middle page.
        if(startIdxTopThumbnail + 5 >= instagram_json["data"]["medias"].Count)
        {
            thumbnailImage[0].transform.parent.transform.parent.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(40, thumbnailImage[0].transform.parent.transform.parent.gameObject.GetComponent<RectTransform>().anchoredPosition.y);
            thumbnailImage[0].transform.parent.transform.parent.transform.Find("Next_Thumbnails").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Used while a group photo is dragged: every group slot stops blocking raycasts, whereas a
    /// drag from the strip turns this off only on the dragged object.
    /// </summary>
    public void DisableAllThumbnailsBlocksRaycasts()
    {
        for(int i=0; i<produkThumbnail.Length; i++)
        {
            if(produkThumbnail[i] != null)
                produkThumbnail[i].GetComponent<CanvasGroup>().blocksRaycasts = false;
        }
    }

    public void EnableAllThumbnailsBlocksRaycasts()
    {
        for(int i=0; i<produkThumbnail.Length; i++)
        {
            if(produkThumbnail[i] != null)
                produkThumbnail[i].GetComponent<CanvasGroup>().blocksRaycasts = true;
        }
    }

    public void OnTutorial1Clicked()
    {
        tutorialPull1.SetActive(false);
        tutorialPull2.SetActive(true);
    }

    public void OnTutorial2Clicked()
    {
        tutorialPull2.SetActive(false);
    }

    // DRAG N DROP FEATURE
    public void onThumbnailDown(GameObject from)
    {
        print("test down");
        // The parent, not the pressed object, is what onThumbnailDrag moves, so its position is
        // the one saved.
        startPos = from.transform.parent.transform.position;
        selectedThumbnail = from;

        // The dragged object stops blocking raycasts so the pointer can reach the drop target
        // beneath it.
        from.GetComponent<CanvasGroup>().blocksRaycasts = false;
        from.transform.parent.gameObject.GetComponent<Image>().enabled = false;
    }

    /// <summary>
    /// Press on a group photo; unlike onThumbnailDown, it turns off raycast blocking on all group
    /// slots.
    /// </summary>
    public void OnThumbnailBelowDown(GameObject from)
    {
        print("test down");
        startPos = from.transform.parent.transform.position;
        selectedThumbnail = from;

        DisableAllThumbnailsBlocksRaycasts();
        from.transform.parent.gameObject.GetComponent<Image>().enabled = false;
    }

    public void onThumbnailDrag(GameObject from)
    {
        // Moves the parent to the world point under the pointer, 100 units in front of the main
        // camera.
        Vector3 screenPoint = Input.mousePosition;
        screenPoint.z = 100.0f; //distance of the plane from the camera
        screenPoint = Camera.main.ScreenToWorldPoint(screenPoint);

        from.transform.parent.transform.position = screenPoint;
    }

    /// <summary>
    /// Restores the parent's position and the settings changed on press; it does not check whether
    /// a drop happened.
    /// </summary>
    public void onThumbnailEndDrag(GameObject from)
    {
        print("End Drag");
        from.transform.parent.transform.position = startPos;

        from.GetComponent<CanvasGroup>().blocksRaycasts = true;
        from.transform.parent.gameObject.GetComponent<Image>().enabled = true;
    }

    /// <summary>
    /// Counterpart of OnThumbnailBelowDown; it restores raycast blocking on every group slot.
    /// </summary>
    public void onThumbnailBelowEndDrag(GameObject from)
    {
        print("End Drag");
        from.transform.parent.transform.position = startPos;

        EnableAllThumbnailsBlocksRaycasts();
        from.transform.parent.gameObject.GetComponent<Image>().enabled = true;
    }



    /// <summary>
    /// Handles a drop onto the strip, but only for a photo coming from a group; a strip photo
    /// dropped on the strip does nothing. The photo goes back to its own strip slot if its page is
    /// shown, and its group slot empties. Later slots shift one to the left, the group's name loses
    /// its last index, and the media index leaves alreadyDroppedThumbnail so SetTopThumbnails shows
    /// the photo again.
    /// </summary>
    public void OnThumbnailDrop(GameObject dropTarget)
    {
        print ("Di drop!");

        if (selectedThumbnail.name != "Thumbnail_Image") 
        {
            // The sprite name holds the media index written when the photo joined a group.
            int idx = int.Parse (selectedThumbnail.transform.GetChild (0).GetComponent<Image> ().sprite.name);

            print ("Drag dari thumbnail bawah ke thumbnail atas");
            // Group names end in the index of the last filled slot, for example Produk_2_-1_0_1
            // for slots 0 and 1. Rebuilding the name from every part but the last drops that
            // index, giving Produk_2_-1_0.
            string[] splits = selectedThumbnail.transform.parent.transform.parent.transform.parent.gameObject.name.Split (new char[] { '_' }); 

            selectedThumbnail.transform.parent.transform.parent.transform.parent.gameObject.name="";
            for (int i=0; i<splits.Length-1; i++) 
            {
                if (i == 0)
                    selectedThumbnail.transform.parent.transform.parent.transform.parent.gameObject.name = "Produk";
                else
                    selectedThumbnail.transform.parent.transform.parent.transform.parent.gameObject.name = selectedThumbnail.transform.parent.transform.parent.transform.parent.gameObject.name +"_"+ splits [i];
            }
            
            // An off-page photo is not put back anywhere here; removing it from
            // alreadyDroppedThumbnail lets it load when its page is shown.
            if(idx >= startIdxTopThumbnail && idx < startIdxTopThumbnail+5)
            {
                // Strip masks are numbered from 1, so media 7 on the page starting at 5 goes to
                // Thumbnail_Mask_3.
                thumbnailObjectToSet = dropTarget.transform.parent.transform.parent.gameObject.transform.Find ("Thumbnail_Mask_" + (idx - startIdxTopThumbnail + 1)).transform.Find ("Thumbnail_Image").gameObject;
                
                spriteToSet = selectedThumbnail.transform.GetChild(0).GetComponent<Image>().sprite;
                thumbnailObjectToSet.transform.GetChild(0).GetComponent<Image>().sprite = spriteToSet;
                resizeThumbnailObject (thumbnailObjectToSet, spriteToSet.rect);

                thumbnailObjectToSet = null;
                spriteToSet = null;
            
                dropTarget.transform.parent.transform.parent.gameObject.transform.Find ("Thumbnail_Mask_" + (idx - startIdxTopThumbnail + 1)).transform.Find ("Thumbnail_Image").transform.GetChild (0).GetComponent<Image> ().enabled = true;
                dropTarget.transform.parent.transform.parent.gameObject.transform.Find ("Thumbnail_Mask_" + (idx - startIdxTopThumbnail + 1)).transform.Find ("Thumbnail_Image").GetComponent<Image> ().enabled = true;
            }

            // The group slot dragged from gets the default and its parent goes back to startPos;
            // the shift below then fills it from the next slot.
            selectedThumbnail.transform.GetChild(0).GetComponent<Image>().sprite = defaultSpriteForThumbnail;
            resizeThumbnailObject (selectedThumbnail, defaultSpriteForThumbnail.rect);

            selectedThumbnail.transform.parent.gameObject.transform.position = startPos;

            //code untuk menggeser
            string[] slotNameParts = selectedThumbnail.transform.parent.gameObject.name.Split(new char[] {'_'});
        
            // The mask name's third part is the 1-based number of the slot dragged from.
            print ("Gambar ke-" + slotNameParts[2] + " yang digeser!");  

            // Each pass copies mask i+1's sprite into mask i, then sets mask i+1 to the default.
            // Dragging mask 2 out of masks 1–3 leaves photos in masks 1 and 2 and defaults from
            // mask 3 on.
            for (int i=int.Parse(slotNameParts[2]); i<5; i++) 
            {
                print ("Matikan gmabar ke: "+ (i+1));

                thumbnailObjectToSet = selectedThumbnail.transform.parent.transform.parent.gameObject.transform.Find ("Thumbnails_Mask_" + (i)).gameObject.transform.Find ("Thumbnails").gameObject;
                spriteToSet = selectedThumbnail.transform.parent.transform.parent.gameObject.transform.Find ("Thumbnails_Mask_" + (i+1)).gameObject.transform.Find ("Thumbnails").transform.GetChild(0).GetComponent<Image> ().sprite;
                thumbnailObjectToSet.transform.GetChild(0).GetComponent<Image> ().sprite = spriteToSet;
                resizeThumbnailObject (thumbnailObjectToSet, spriteToSet.rect);

                thumbnailObjectToSet = null;
                spriteToSet = null;


                thumbnailObjectToSet = selectedThumbnail.transform.parent.transform.parent.gameObject.transform.Find ("Thumbnails_Mask_" + (i+1)).gameObject.transform.Find ("Thumbnails").gameObject;
                thumbnailObjectToSet.transform.GetChild(0).GetComponent<Image> ().sprite = defaultSpriteForThumbnail;
                resizeThumbnailObject (thumbnailObjectToSet, defaultSpriteForThumbnail.rect);

                thumbnailObjectToSet = null;
            }
        
            print ("Index yang palng akhir saat ini: "+ splits[splits.Length-1]);
            // An old last index of 2 means mask 3, which now holds the default and is hidden, so
            // every slot after the last filled one stays hidden.
            selectedThumbnail.transform.parent.transform.parent.gameObject.transform.Find ("Thumbnails_Mask_" + ((int.Parse(splits[splits.Length-1])+1))).gameObject.transform.Find ("Thumbnails").transform.GetChild(0).GetComponent<Image> ().enabled = false;
            selectedThumbnail.transform.parent.transform.parent.gameObject.transform.Find ("Thumbnails_Mask_" + ((int.Parse(splits[splits.Length-1])+1))).gameObject.transform.Find ("Thumbnails").GetComponent<Image> ().enabled = false;
             
            // Done last; idx was parsed before the slot was overwritten.
            RemoveFromArray (idx);
        }
    }

    /// <summary>
    /// Handles a drop onto a group slot. A photo from the strip or another group dropped on an
    /// empty slot is appended after the group's last filled slot, not into the slot hit; dropped on
    /// a filled slot, the two photos swap. Within one group a drop swaps when the target is filled
    /// and does nothing otherwise. Appending the first photo to the newest group clones a fresh
    /// empty group below it.
    /// </summary>
    public void OnThumbnailBelowDrop(GameObject objectThumbnail)
    {
        print ("dropped at " + objectThumbnail.transform.parent.gameObject.name);

        // objectThumbnail is a group's Thumbnails object; three parents up is the group, whose
        // name records its number and last filled slot.
        GameObject droppedProduk = objectThumbnail.transform.parent.transform.parent.transform.parent.gameObject;
        string[] splitString = droppedProduk.name.Split(new char[] { '_' });

        // Dragging an empty slot gives nothing to move.
        if(selectedThumbnail.transform.GetChild(0).GetComponent<Image>().sprite == defaultSpriteForThumbnail)
            return;

        // A last slot index of 4 means all five slots (0–4) are full, so the group takes no more
        // photos; a drop onto a filled slot still swaps or reorders.
        if(int.Parse(splitString[splitString.Length-1]) == 4 && objectThumbnail.transform.GetChild(0).GetComponent<Image>().sprite == defaultSpriteForThumbnail)
            return;

        print ("Dropped di produk ke-" + splitString[1] + " dengan nama "+ droppedProduk.name);

        // Different names mean another group or the strip, whose objects sit three levels below
        // the object named Canvas.
        if (droppedProduk.name != selectedThumbnail.transform.parent.transform.parent.transform.parent.gameObject.name) 
        {
            if (objectThumbnail.transform.GetChild (0).GetComponent<Image> ().sprite == defaultSpriteForThumbnail) 
            {
                if (selectedThumbnail.transform.parent.transform.parent.transform.parent.gameObject.name == "Canvas") 
                {
                    print ("Namanya beda, drag dari thumbnail atas ke thumbnail below");

                    // One past the last filled slot: a new group named Produk_3_-1 has last index
                    // -1, so its first photo goes to slot 0.
                    int last_index = int.Parse(splitString[splitString.Length-1]) + 1;

                    droppedProduk.name = droppedProduk.name+"_"+last_index;
                    // Element 5*(group-1)+slot of produkThumbnail; group 3 slot 0 is element 10.
                    thumbnailObjectToSet = produkThumbnail[(5*(int.Parse(splitString[1])-1))+last_index];

                    spriteToSet = selectedThumbnail.transform.GetChild(0).GetComponent<Image>().sprite;
                    thumbnailObjectToSet.transform.GetChild(0).GetComponent<Image>().sprite = spriteToSet;
                    resizeThumbnailObject (thumbnailObjectToSet, spriteToSet.rect);

                    thumbnailObjectToSet = null;
                    spriteToSet = null;

                    selectedThumbnail.transform.parent.gameObject.transform.position = startPos;

                    selectedThumbnail.transform.GetChild(0).GetComponent<Image>().sprite = defaultSpriteForThumbnail;
                    resizeThumbnailObject (selectedThumbnail, defaultSpriteForThumbnail.rect);

                    selectedThumbnail.transform.GetChild(0).GetComponent<Image>().enabled = false;
                    selectedThumbnail.GetComponent<Image>().enabled = false;

                    // Strip mask number k gives media index k + start - 1; mask 3 on the page
                    // starting at 5 is media 7.
                    string[] slotNameParts = selectedThumbnail.transform.parent.gameObject.name.Split(new char[] {'_'});

                    int itemIdx = int.Parse(slotNameParts[2]);
                    // A photo that came to the strip by a swap keeps the index its sprite name holds.
                    if (produkThumbnail [(5*(int.Parse(splitString[1])-1))+last_index].transform.GetChild (0).GetComponent<Image> ().sprite.name != string.Empty)
                        itemIdx = int.Parse(produkThumbnail [(5*(int.Parse(splitString[1])-1))+last_index].transform.GetChild (0).GetComponent<Image> ().sprite.name) - (startIdxTopThumbnail-1);

                    // Recording the index hides this photo's strip slot on later page loads.
                    alreadyDroppedThumbnail.Add(string.Empty + (itemIdx + (startIdxTopThumbnail-1)));

                    // The index is written into the sprite name so OnThumbnailDrop and later swaps
                    // can find the media again.
                    produkThumbnail [(5*(int.Parse(splitString[1])-1))+last_index].transform.GetChild (0).GetComponent<Image> ().sprite.name = string.Empty + (itemIdx + (startIdxTopThumbnail-1));

                    // Runs only when last_index is 0 in the last group, which is the first photo
                    // there, so one fresh empty group always waits below the used ones.
                    if (((last_index+1) % 5) == 1 && int.Parse(splitString[1]) == produkShowedIndex) 
                    {
                        //instantiate thumbnail produk

                        produkShowedIndex++;

                        // The group that just got its first photo is copied, with the same parent
                        // and scale, to make the next empty group.
                        GameObject produkBody = produkThumbnail [(5*(int.Parse(splitString[1])-1))+last_index].transform.parent.transform.parent.transform.parent.gameObject;
                        GameObject cloneProduk = Instantiate (produkBody, produkBody.transform.position, Quaternion.identity) as GameObject;
                        // A last index of -1 marks an empty group.
                        cloneProduk.name = "Produk_" + produkShowedIndex + "_" + "-1";
                        cloneProduk.transform.parent = produkBody.transform.parent;
                        cloneProduk.transform.localScale = produkBody.transform.localScale;

                        cloneProduk.transform.Find ("Produk_Subtitle_Text").GetComponent<Text> ().text = "PRODUK #" + produkShowedIndex;

                        // The clone's slots take the next five elements of produkThumbnail, so the
                        // array must be long enough to hold them.
                        for (int i = 0; i < 5; i++)
                        {
                            produkThumbnail [i + (5 * (produkShowedIndex - 1))] = cloneProduk.transform.Find ("Produk_Thumbnails").transform.Find ("Thumbnails_Mask_" + (i + 1)).transform.Find ("Thumbnails").gameObject;
                        }

                        //Set all child thumbnails to default
                        for (int j = 0; j < 5; j++) 
                        {
                            // The copy carries the sprite just placed in slot 0, so every one of
                            // its slots is reset to the default.
                            thumbnailObjectToSet = cloneProduk.transform.Find ("Produk_Thumbnails").transform.Find ("Thumbnails_Mask_" + (j + 1)).transform.Find ("Thumbnails").gameObject;
                            thumbnailObjectToSet.transform.GetChild(0).GetComponent<Image> ().sprite = defaultSpriteForThumbnail;
                            resizeThumbnailObject (thumbnailObjectToSet, defaultSpriteForThumbnail.rect);
                            thumbnailObjectToSet = null;
                        }
                    }

                    //show upholder thumbnail produk, default nya mati
                    produkThumbnail [(5*(int.Parse(splitString[1])-1))+last_index].transform.GetChild (0).GetComponent<Image> ().enabled = true;
                    // Enabled after any cloning, so the copy does not take this slot's shown
                    // state.
                    produkThumbnail [(5*(int.Parse(splitString[1])-1))+last_index].GetComponent<Image> ().enabled = true;
                } 
                else 
                {
                    print ("Namanya beda, drag antara thumbnail below");

                    //drag antara thumbnail below
                    string[] sourceNameParts = selectedThumbnail.transform.parent.transform.parent.transform.parent.gameObject.name.Split(new char[] {'_'});
                    // The source group loses its last index from its name, as in OnThumbnailDrop.
                    selectedThumbnail.transform.parent.transform.parent.transform.parent.gameObject.name ="";
                    for (int j = 0; j < sourceNameParts.Length-1; j++) 
                    {
                        if(j==0)
                            selectedThumbnail.transform.parent.transform.parent.transform.parent.gameObject.name="Produk";
                        else
                            selectedThumbnail.transform.parent.transform.parent.transform.parent.gameObject.name = selectedThumbnail.transform.parent.transform.parent.transform.parent.gameObject.name +"_"+ sourceNameParts [j];
                    }

                    int last_index = int.Parse(splitString[splitString.Length-1]) + 1;

                    droppedProduk.name = droppedProduk.name + "_" + last_index;
                    // The photo goes after the target group's last filled slot. Its sprite keeps
                    // its name, and alreadyDroppedThumbnail is left unchanged because the photo
                    // stays in a group.
                    thumbnailObjectToSet = produkThumbnail[(5*(int.Parse(splitString[1])-1))+last_index];

                    spriteToSet = selectedThumbnail.transform.GetChild(0).GetComponent<Image>().sprite;
                    thumbnailObjectToSet.transform.GetChild(0).GetComponent<Image>().sprite = spriteToSet;
                    resizeThumbnailObject (thumbnailObjectToSet, spriteToSet.rect);

                    thumbnailObjectToSet = null;
                    spriteToSet = null;

                    selectedThumbnail.transform.parent.gameObject.transform.position = startPos;

                    // A photo moved between groups can also open a new group when it is the first
                    // photo of the last group.
                    if (((last_index+1) % 5) == 1 && int.Parse(splitString[1]) == produkShowedIndex) 
                    {
                        //instantiate thumbnail produk

                        produkShowedIndex++;

                        GameObject produkBody = produkThumbnail [(5*(int.Parse(splitString[1])-1))+last_index].transform.parent.transform.parent.transform.parent.gameObject;
                        GameObject cloneProduk = Instantiate (produkBody, produkBody.transform.position, Quaternion.identity) as GameObject;
                        cloneProduk.name = "Produk_" + produkShowedIndex + "_" + "-1";
                        cloneProduk.transform.parent = produkBody.transform.parent;
                        cloneProduk.transform.localScale = produkBody.transform.localScale;

                        cloneProduk.transform.Find ("Produk_Subtitle_Text").GetComponent<Text> ().text = "PRODUK #" + produkShowedIndex;

                        for (int i = 0; i < 5; i++)
                        {
                            produkThumbnail [i + (5 * (produkShowedIndex - 1))] = cloneProduk.transform.Find ("Produk_Thumbnails").transform.Find ("Thumbnails_Mask_" + (i + 1)).transform.Find ("Thumbnails").gameObject;
                        }

                        //set default untuk all thumbnail produk
                        for (int j = 0; j < 5; j++) 
                        {
                            thumbnailObjectToSet = cloneProduk.transform.Find ("Produk_Thumbnails").transform.Find ("Thumbnails_Mask_" + (j + 1)).transform.Find ("Thumbnails").gameObject;
                            thumbnailObjectToSet.transform.GetChild(0).GetComponent<Image> ().sprite = defaultSpriteForThumbnail;
                            resizeThumbnailObject (thumbnailObjectToSet, defaultSpriteForThumbnail.rect);
                            thumbnailObjectToSet = null;
                        }
                    }

                    //tampilin thumbnail bawahnya
                    produkThumbnail [(5*(int.Parse(splitString[1])-1))+last_index].transform.GetChild (0).GetComponent<Image> ().enabled = true;
                    produkThumbnail [(5*(int.Parse(splitString[1])-1))+last_index].GetComponent<Image> ().enabled = true;


                    string[] maskNameParts = selectedThumbnail.transform.parent.gameObject.name.Split(new char[] {'_'});

                    print ("Gambar ke-" + maskNameParts[2] + " yang digeser!");
                

                    //code untuk menggeser
                    for (int i=int.Parse(maskNameParts[2]); i<5; i++) 
                    {
                        // The same left shift as in OnThumbnailDrop, except that a slot receiving
                        // the default is hidden in the same pass.
                        thumbnailObjectToSet = selectedThumbnail.transform.parent.transform.parent.gameObject.transform.Find ("Thumbnails_Mask_" + (i)).gameObject.transform.Find ("Thumbnails").gameObject;
                        spriteToSet = selectedThumbnail.transform.parent.transform.parent.gameObject.transform.Find ("Thumbnails_Mask_" + (i+1)).gameObject.transform.Find ("Thumbnails").transform.GetChild(0).GetComponent<Image> ().sprite;
                        thumbnailObjectToSet.transform.GetChild(0).GetComponent<Image> ().sprite = spriteToSet;
                        resizeThumbnailObject (thumbnailObjectToSet, spriteToSet.rect);

                        thumbnailObjectToSet = null;
                        spriteToSet = null;

                        if(selectedThumbnail.transform.parent.transform.parent.gameObject.transform.Find ("Thumbnails_Mask_" + (i+1)).gameObject.transform.Find ("Thumbnails").transform.GetChild(0).GetComponent<Image> ().sprite == defaultSpriteForThumbnail)
                        {
                            selectedThumbnail.transform.parent.transform.parent.gameObject.transform.Find ("Thumbnails_Mask_" + (i)).gameObject.transform.Find ("Thumbnails").transform.GetChild(0).GetComponent<Image> ().enabled = false;
                            selectedThumbnail.transform.parent.transform.parent.gameObject.transform.Find ("Thumbnails_Mask_" + (i)).gameObject.transform.Find ("Thumbnails").GetComponent<Image> ().enabled = false;
                        }
                    }

                    // The group's old last slot is empty after the shift. In a full group no later
                    // slot brings the default sprite into it, so it is cleared here.
                    thumbnailObjectToSet = selectedThumbnail.transform.parent.transform.parent.gameObject.transform.Find ("Thumbnails_Mask_" + (int.Parse(sourceNameParts[sourceNameParts.Length-1])+1)).gameObject.transform.Find ("Thumbnails").gameObject;
                    thumbnailObjectToSet.transform.GetChild(0).GetComponent<Image> ().sprite = defaultSpriteForThumbnail;
                    resizeThumbnailObject (thumbnailObjectToSet, defaultSpriteForThumbnail.rect);
                    thumbnailObjectToSet.transform.GetChild(0).GetComponent<Image> ().enabled = false;
                    thumbnailObjectToSet.GetComponent<Image> ().enabled = false;
                    thumbnailObjectToSet = null;
                }
            }
            else
            {
                print ("Swap Picture!");

                // Swaps the sprites of the two slots, so no photo is lost or duplicated.
                Sprite targetSprite = objectThumbnail.transform.GetChild(0).GetComponent<Image>().sprite;

                spriteToSet = selectedThumbnail.transform.GetChild(0).GetComponent<Image>().sprite;
                objectThumbnail.transform.GetChild(0).GetComponent<Image>().sprite = spriteToSet;
                resizeThumbnailObject (objectThumbnail, spriteToSet.rect);

                // A photo from the top strip joins the group and the group's photo goes back to the
                // strip, so alreadyDroppedThumbnail and the sprite name change as in a drop and a
                // return. A strip photo without a name still sits at its own slot.
                if (selectedThumbnail.transform.parent.transform.parent.transform.parent.gameObject.name == "Canvas")
                {
                    // Mask 2 on the page starting at 10 names the sprite 11.
                    if (spriteToSet.name == string.Empty)
                        spriteToSet.name = string.Empty + (int.Parse(selectedThumbnail.transform.parent.gameObject.name.Split(new char[] {'_'})[2]) + (startIdxTopThumbnail-1));
                    alreadyDroppedThumbnail.Add(spriteToSet.name);
                    // The group photo returning to the strip carries the numeric name it got on
                    // joining a group, which int.Parse needs.
                    RemoveFromArray(int.Parse(targetSprite.name));
                }

                spriteToSet = null;

                // The source slot receives the target's photo, which completes the swap.
                selectedThumbnail.transform.GetChild(0).GetComponent<Image>().sprite = targetSprite;
                resizeThumbnailObject (selectedThumbnail, targetSprite.rect);
            }
        } 
        else 
        {
            // Within one group only a swap is possible; an empty target is ignored.
            print ("Namanya sama");

            if(objectThumbnail.transform.GetChild(0).GetComponent<Image>().sprite == defaultSpriteForThumbnail)
                return;

            print ("Swap Picture!");

            Sprite targetSprite = objectThumbnail.transform.GetChild(0).GetComponent<Image>().sprite;

            spriteToSet = selectedThumbnail.transform.GetChild(0).GetComponent<Image>().sprite;
            objectThumbnail.transform.GetChild(0).GetComponent<Image>().sprite = spriteToSet;
            resizeThumbnailObject (objectThumbnail, spriteToSet.rect);

            spriteToSet = null;

            selectedThumbnail.transform.GetChild(0).GetComponent<Image>().sprite = targetSprite;
            resizeThumbnailObject (selectedThumbnail, targetSprite.rect);
        }
    }

    public void onThumbnailEnter()
    {
        print("entered");
    }

    public void onThumbnailExit()
    {
        print("exit");
    }

    /// <summary>
    /// Checks that some group has a photo, then collects the last element index of each group
    /// holding at least one photo. It opens the next overlay when it reaches the first null entry.
    /// With group 1 holding two photos, group 2 empty and element 10 null, only 4 is collected.
    /// </summary>
    public void OnImportFotoClicked()
    {
        print ("Import Foto Tertekan");

        // Counts the empty slots within the current block of five and is reset at each block's
        // end.
        int emptyProduk = 0;

        UnityScript.Lang.Array tempAddedProduct = new UnityScript.Lang.Array();

        if (!VerifyField ())
            StartCoroutine (BasicFunctions.ShowToastScale1 ("Foto produk kamu masih kosong"));
        else
        {
            for (int i = 0; i < produkThumbnail.Length; i++) 
            {
                if (produkThumbnail [i] != null) {
                    if (produkThumbnail [i].transform.GetChild (0).GetComponent<Image> ().sprite != defaultSpriteForThumbnail)
                        print ("Ada gambarnya");
                    else {
                        emptyProduk++;
                        print ("Gak ada gambarnya");
                    }

                    // (i+1)%5 == 0 marks the fifth slot of a group: elements 4, 9, 14 and so on.
                    if (((i + 1) % 5) == 0) 
                    {
                        print ("Udah 5 thumbnail!");

                        if(emptyProduk==5)
                        {
                        }
                        else
                        {
                            tempAddedProduct.Push(i);
                            print ("Tambah produk di index "+i);
                        }
                        emptyProduk = 0;
                    }
                } 
                else 
                {
                    // Only on reaching a null entry is the list published and the overlay opened.
                    print ("Jumlah kategori dalam tempAddedProduct: " +tempAddedProduct.Count);
                    addedProduct = tempAddedProduct;
                    print ("Jumlah kategori dalam addedProduct: " +addedProduct.Count);


                    GoToAddProductSocmed ();
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Stores both the chosen group indices and the whole slot array as parameters on
    /// All_Controller before pushing the overlay.
    /// </summary>
    public void GoToAddProductSocmed()
    {
        allController.SetParams ("added_products", addedProduct);
        allController.SetParams ("product_thumbnail", produkThumbnail);
        allController.PushOverlay ("Add Product - Socmed", string.Empty);
    }

    /// <summary>
    /// Returns true as soon as any slot holds a non-default sprite; unlike OnImportFotoClicked, it
    /// skips null entries rather than stopping at them.
    /// </summary>
    public bool VerifyField()
    {
        for(int i=0; i<produkThumbnail.Length; i++)
        {
            if (produkThumbnail [i] != null) 
            {
                if (produkThumbnail [i].transform.GetChild (0).GetComponent<Image> ().sprite != defaultSpriteForThumbnail)
                    return true;
            }
        }

        return false;
    }
}
