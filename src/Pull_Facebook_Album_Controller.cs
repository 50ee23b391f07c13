/*
 * Lists the user's Facebook albums from the server as thumbnails and opens the chosen one. Start
 * either starts Facebook authentication when stored credentials are missing, or fetches the album
 * list directly. Update watches the authentication component's success flag and then fetches.
 * GetFacebookAlbumThumbnail keeps the parsed reply in facebook_json, and SetAlbumThumbnails then
 * clones one thumbnail per album and downloads each cover. A click reads the album ID back out of
 * the thumbnail's object name.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using SimpleJSON;
using System;
using System.Text;

[System.Serializable]
public class Pull_Facebook_Album_Controller : MonoBehaviour
{
	public GameObject scrollView;
	public GameObject defaultThumbnail;
	public GameObject subtitle;
	public string selectedAlbumID;
	private All_Controller allController;
	public GoogleAnalyticsV3 googleAnalytics;
	private JSONNode facebook_json;

	public virtual void Start()
	{
		allController = (All_Controller)GameObject.Find("All_Controller").GetComponent(typeof(All_Controller));
		googleAnalytics.LogScreen("Pull Facebook Album");
		// The user counts as not logged in if any of the three stored values is empty or is the
		// literal string "null".
		if (PlayerPrefs.GetString("FB User ID") == string.Empty || PlayerPrefs.GetString("FB Access Token") == string.Empty || PlayerPrefs.GetString("FB Username") == string.Empty || PlayerPrefs.GetString("FB User ID") == "null" || PlayerPrefs.GetString("FB Access Token") == "null" || PlayerPrefs.GetString("FB Username") == "null")
		{
			print("Mulai rquest token!");
			// The shadow stays visible until Update sees authentication succeed.
			scrollView.transform.parent.gameObject.transform.Find("Shadow").gameObject.SetActive(true);
			((Socmed_Authentication_Controller)gameObject.GetComponent(typeof(Socmed_Authentication_Controller))).authenticateFacebook();
		}
		else
		{
			print("Mulai get thumbnails!");
			scrollView.transform.parent.gameObject.transform.Find("Loading").gameObject.SetActive(true);
			StartCoroutine(GetFacebookAlbumThumbnail());
		}
	}

	public virtual void Update()
	{
		// This is checked every frame. Resetting the flag at once makes the fetch start only once
		// per successful authentication.
		if (((Socmed_Authentication_Controller)gameObject.GetComponent(typeof(Socmed_Authentication_Controller))).isSuccesSocmed)
		{
			((Socmed_Authentication_Controller)gameObject.GetComponent(typeof(Socmed_Authentication_Controller))).isSuccesSocmed = false;
			scrollView.transform.parent.gameObject.transform.Find("Shadow").gameObject.SetActive(false);
			scrollView.transform.parent.gameObject.transform.Find("Loading").gameObject.SetActive(true);
			StartCoroutine(GetFacebookAlbumThumbnail());
		}
		if (Input.GetKeyDown("backspace") || Input.GetKeyDown("escape"))
		{
			Back();
		}
	}

	public virtual void Back()
	{
		allController.Back();
	}

	public virtual IEnumerator GetFacebookAlbumThumbnail()
	{
		WWWForm form = new WWWForm();
		// Only the form's headers are used. Passing null as data makes this a GET request that
		// carries the cookie and Basic credentials built from the stored email and password.
		Hashtable header = form.headers;
		header["Cookie"] = PlayerPrefs.GetString("Cookie");
		header["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));
		WWW facebook_www = new WWW(SylelinPath.server + "/pull/facebook/album", null, header);
		yield return facebook_www;
		// On error the Loading indicator stays on and no thumbnails are built.
		if (!string.IsNullOrEmpty(facebook_www.error))
		{
			print("gagal dengan error: " + facebook_www.error);
			StartCoroutine(BasicFunctions.ShowErrorToast(facebook_www.error));
		}
		else
		{
			scrollView.SetActive(true);
			subtitle.SetActive(true);
			scrollView.transform.parent.gameObject.transform.Find("Loading").gameObject.SetActive(false);
			print(facebook_www.text);
			// SetAlbumThumbnails reads facebook_json, so it must start only after this assignment.
			facebook_json = JSON.Parse(facebook_www.text);
			print("Banyaknya gambar dari facebook album: " + facebook_json["data"]["albums"].Count);
			StartCoroutine(SetAlbumThumbnails());
		}
	}

	public virtual IEnumerator SetAlbumThumbnails()
	{
		// All clones are made before any download so that each download can find its target by
		// name. For example, the third album with id 42 becomes Thumbnail_3_42.
		for (int i = 0; i < facebook_json["data"]["albums"].Count; i++)
		{
			GameObject newThumbnail = (GameObject)Instantiate(defaultThumbnail, defaultThumbnail.transform.position, Quaternion.identity);
			newThumbnail.name = "Thumbnail_" + (i + 1) + "_" + facebook_json["data"]["albums"][i]["id"].Value;
			newThumbnail.transform.parent = defaultThumbnail.transform.parent;
			newThumbnail.transform.localScale = defaultThumbnail.transform.localScale;
			newThumbnail.SetActive(true);
		}
		int j = 0;
		while (j < facebook_json["data"]["albums"].Count)
		{
			// Covers download one at a time. A failed download leaves that clone showing the
			// template's image.
			WWW albumPhotoWww = new WWW(facebook_json["data"]["albums"][j]["photo"].Value);
			yield return albumPhotoWww;
			if (!string.IsNullOrEmpty(albumPhotoWww.error))
			{
				print("gagal dengan error: " + albumPhotoWww.error);
				StartCoroutine(BasicFunctions.ShowErrorToast(albumPhotoWww.error));
			}
			else
			{
				GameObject button = defaultThumbnail.transform.parent.gameObject.transform.Find("Thumbnail_" + (j + 1) + "_" + facebook_json["data"]["albums"][j]["id"].Value).gameObject.transform.Find("Button").gameObject;
				Texture2D albumTexture = albumPhotoWww.texture;
				((Image)button.GetComponent(typeof(Image))).sprite = Sprite.Create(albumTexture, new Rect(0, 0, albumTexture.width, albumTexture.height), new Vector2(0.5f, 0.5f));
				RectTransform buttonRect = (RectTransform)button.GetComponent(typeof(RectTransform));
				// A 640x480 cover sets the width to 640/480*320 ≈ 426.7 and leaves the height
				// unchanged. A portrait cover scales the height instead.
				if (albumTexture.width >= albumTexture.height)
				{
					Vector2 size = buttonRect.sizeDelta;
					size.x = ((albumTexture.width * 1f) / (albumTexture.height * 1f)) * 320;
					buttonRect.sizeDelta = size;
				}
				else
				{
					Vector2 size = buttonRect.sizeDelta;
					size.y = ((albumTexture.height * 1f) / (albumTexture.width * 1f)) * 320;
					buttonRect.sizeDelta = size;
				}
				print("Sukses!");
			}
			albumPhotoWww.Dispose();
			j++;
		}
	}

	public virtual void OnLanjutClicked()
	{
		print("Lanjut Tertekan");
	}

	public virtual void OnThumbnailClicked(GameObject thumbnail)
	{
		// A parent named Thumbnail_3_42 splits into Thumbnail, 3 and 42, so index 2 holds the
		// album ID. Any text after a further underscore is dropped.
		string[] nameParts = thumbnail.transform.parent.gameObject.name.Split('_');
		selectedAlbumID = nameParts[2];
		// The ID is passed inside a JSON-like string with the value quoted.
		allController.PushOverlay("Pull Facebook", "{album_id:\"" + selectedAlbumID + "\"}");
	}

	public virtual void Main()
	{
	}
}
