/*
 * Loads the seller's inbox over HTTP in a coroutine and clones a template row for each message,
 * filling in its sender, date, category, subject and content text. Each clone is named after the
 * message id, so the per-message thumbnail coroutines that run afterwards can find their row again
 * by name. The shared All_Controller handles both going back and opening a message's detail
 * overlay.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;
using SimpleJSON;
using System;
using System.Text;

[Serializable]
public class Inbox_Controller : MonoBehaviour {
	public GameObject inboxItem;
	public GameObject loadingImage;
	public GoogleAnalyticsV3 googleAnalytics;

	public GameObject categoryLine;

	All_Controller allController;

	JSONNode inboxJson;

	public virtual IEnumerator Start () {
		// Found by name once at start; Back and onSelectMessage both depend on this reference.
		allController = (All_Controller)GameObject.Find("All_Controller").GetComponent(typeof(All_Controller));
		
		WWWForm form = new WWWForm();
		Hashtable header = form.headers;
		// The headers come from the form's header table, and the stored cookie and credentials are
		// attached to the request made below.
		header["Cookie"] = PlayerPrefs.GetString("Cookie");
		header["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email") + ":" + PlayerPrefs.GetString("Password")));
		googleAnalytics.LogScreen("Dashboard - Inbox");

		// With null post data, WWW issues a GET.
		WWW inbox_get = new WWW(SylelinPath.server + "/seller/inbox", null, header);
		
		yield return inbox_get;
		
		// On failure the spinner is hidden and the error is shown as a toast instead of any rows.
		if(!string.IsNullOrEmpty(inbox_get.error))
		{
			print("gagal dengan error: "+inbox_get.error);
			loadingImage.SetActive(false);
			StartCoroutine(BasicFunctions.ShowErrorToast(inbox_get.error));
		}
		else
		{
			loadingImage.SetActive(false);
			print (inbox_get.text);
			inboxJson = JSON.Parse(inbox_get.text);
			// The row count comes from counts.all, not from the length of the messages array.
			int inbox_list_count = inboxJson["data"]["counts"]["all"].AsInt;
			
			if(inbox_list_count > 0)
			{
				// Every row is built before any image coroutine starts, because getImage finds its
				// row through the name set in assignTransactionInfo.
				for(int i = 0; i < inbox_list_count; i++) assignTransactionInfo(inboxItem, inboxJson["data"]["messages"][i], i);
				
				for(int i = 0; i < inbox_list_count; i++) StartCoroutine(getImage (i, inboxJson["data"]["messages"][i])); //load image on loop
			}
			else loadingImage.transform.parent.transform.Find("Warning_Text").gameObject.SetActive(true);
			
		}
	}

	/// <summary>
	/// Clones the template, sets it active and writes the row's fields from one message node.
	/// </summary>
	public virtual void assignTransactionInfo(GameObject messageItem, JSONNode messageJson, int i)
	{
		GameObject messageObj = (GameObject) Instantiate(messageItem, new Vector3(messageItem.transform.position.x, messageItem.transform.position.y, messageItem.transform.position.z), Quaternion.identity);
		messageObj.name = messageJson["message"]["_id"];
		// The clone is parented next to the template, and the template's local scale is copied
		// onto it.
		messageObj.transform.parent = messageItem.transform.parent.gameObject.transform;
		messageObj.transform.localScale = messageItem.transform.localScale;

		((Text)messageObj.transform.GetChild(0).transform.GetChild(0).transform.Find("sender_name").GetComponent(typeof(Text))).text = messageJson["details"]["sender_name"];
		((Text)messageObj.transform.GetChild(0).transform.GetChild(0).transform.Find("date").GetComponent(typeof(Text))).text = messageJson["details"]["time"];
		((Text)messageObj.transform.GetChild(0).transform.GetChild(0).transform.Find("category").GetComponent(typeof(Text))).text = messageJson["message"]["category"].Value.ToUpper();

		// The category text's preferred width decides how far category_bg moves. If it starts at
		// x=10 and the text measures 60, it ends at x=70.
		float categoryWidth = ((Text)messageObj.transform.GetChild(0).transform.GetChild(0).transform.Find("category").GetComponent(typeof(Text))).preferredWidth;

		print(((Text)messageObj.transform.GetChild(0).transform.GetChild(0).transform.Find("category").GetComponent(typeof(Text))).text + categoryWidth);

		RectTransform categoryBg = (RectTransform)messageObj.transform.GetChild(0).transform.GetChild(0).transform.Find("category_bg").GetComponent(typeof(RectTransform));
		Vector2 categoryBgPosition = categoryBg.anchoredPosition;
		categoryBgPosition.x = categoryBgPosition.x + categoryWidth;
		categoryBg.anchoredPosition = categoryBgPosition;

		if(string.Equals(messageJson["message"]["category"].Value, "review") || string.Equals(messageJson["message"]["category"].Value, "discussion") || string.Equals(messageJson["message"]["category"].Value, "report_product") || string.Equals(messageJson["message"]["category"].Value, "resolution_product") || string.Equals(messageJson["message"]["category"].Value, "report_transaction_product") || string.Equals(messageJson["message"]["category"].Value, "resolution_transaction_product"))
		{
			((Text)messageObj.transform.GetChild(0).transform.GetChild(0).transform.Find("category_name").GetComponent(typeof(Text))).text = messageJson["details"]["product_name"];

			// This value is overwritten by each matching message, so after the loop it holds the
			// last one's name.
			allController.messageCategoryName = messageJson["details"]["product_name"];
		}
		else if(string.Equals(messageJson["message"]["category"].Value, "report_user") || string.Equals(messageJson["message"]["category"].Value, "resolution_user"))
		{
			((Text)messageObj.transform.GetChild(0).transform.GetChild(0).transform.Find("category_name").GetComponent(typeof(Text))).text = messageJson["details"]["user_name"];

			allController.messageCategoryName = messageJson["details"]["user_name"];
		}

		((Text)messageObj.transform.GetChild(0).transform.GetChild(0).transform.Find("content").GetComponent(typeof(Text))).text = messageJson["details"]["content"];
		Debug.Log(messageJson["message"]["is_read"]);
		// Unread messages get a tinted background; read ones keep the template's colour.
		if(!messageJson["message"]["is_read"].AsBool)
			((Image)messageObj.transform.GetChild(0).transform.GetComponent(typeof(Image))).color = new Color(253f/255f, 189f/255f, 138f/255f);

		messageObj.SetActive(true); 
	}

	/// <summary>
	/// Downloads the sender's picture and puts it into the matching row's profile image.
	/// </summary>
	public virtual IEnumerator getImage(int i, JSONNode messageJson)
	{
		WWW thumb = new WWW(SylelinPath.image + "/users/"+(string)messageJson["details"]["sender_id"]+"/"+(string)messageJson["details"]["sender_pict"]);
		
		yield return thumb;

		if(thumb != null && string.IsNullOrEmpty(thumb.error))
		{
			Texture2D tex = thumb.texture;	
			// The pixels are copied into a new RGBA32 texture that has the downloaded size, and
			// then the request is released.
			var thumbnailTexture = new Texture2D(tex.width, tex.height, TextureFormat.RGBA32, false);
			thumb.LoadImageIntoTexture(thumbnailTexture);
			thumb.Dispose();
			thumb = null;
			
			// The pivot (0.5, 0.5) centres the sprite.
			var fullThumbnail = Sprite.Create(thumbnailTexture, new Rect(0, 0, thumbnailTexture.width, thumbnailTexture.height), new Vector2(0.5f, 0.5f));

			// Finds the row through the message id that assignTransactionInfo used as the object
			// name.
			Image thumbImage = (Image) GameObject.Find(messageJson["message"]["_id"]).transform.GetChild(0).transform.Find("Profpic_Mask").transform.GetChild(0).GetComponent(typeof(Image));

			// The image is sized to the texture's pixels, so a 200×150 picture gives a sizeDelta
			// of (200, 150).
			Vector2 thumbSize = thumbImage.GetComponent<RectTransform>().sizeDelta;
			thumbSize.x = thumbnailTexture.width;
			thumbImage.GetComponent<RectTransform>().sizeDelta = thumbSize;
			thumbSize = thumbImage.GetComponent<RectTransform>().sizeDelta;
			thumbSize.y = thumbnailTexture.height;
			thumbImage.GetComponent<RectTransform>().sizeDelta = thumbSize;

			thumbImage.sprite = fullThumbnail;
		}
	}

	public virtual void Update() {
		// Backspace and escape both go back.
		if(Input.GetKeyDown("backspace") || Input.GetKeyDown ("escape"))
		{
			Back();
		}
	}

	public virtual void Back() {
		allController.Back();
	}

	public virtual void onSelectMessage(GameObject messageItem) {
		// The category label was upper-cased for display, so it is lower-cased again before it is
		// passed on.
		string messageCategory = ((Text)messageItem.transform.GetChild(0).transform.GetChild(0).transform.Find("category").GetComponent(typeof(Text))).text.ToLower();
		string messageRecipient = "";

		string messageID = messageItem.name;

		// prevSceneName is set before the overlay is pushed.
		allController.prevSceneName = "Inbox";
		// For id abc and category review, the payload is "{message:abc, category:review,
		// recipient: }".
		allController.PushOverlay("Inbox Detail", "{message:"+messageID+", category:"+messageCategory+", recipient: "+messageRecipient+"}");
	}

	public virtual void OnLanjutBelanjaClicked() {
		// Loads the Home scene.
		Application.LoadLevel("Home");
	}

	public virtual void Main() {
	}
}
