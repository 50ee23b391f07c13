/*
 * Fetches the seller's transaction list from the server, using the cookie and credentials stored
 * in PlayerPrefs, then clones a bought or sold template row for each entry with a subtitle header
 * above each non-empty list. Each row's GameObject is named after its transaction_product_id, and
 * getImage later finds the row by that name, so the rows are created before the thumbnail
 * coroutines start. A height parameter from All_Controller restores the scroll offset.
 * onSelectTransasction passes the current offset back as that parameter when it re-pushes this
 * scene, before opening the detail overlay.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Collections;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using SimpleJSON;

[Serializable]
public class Transaksi_Controller : MonoBehaviour
{
	/// <summary>
	/// Templates cloned once per row; they stay in place, and their position is the origin of each
	/// list.
	/// </summary>
	public GameObject boughtItem;
	public GameObject soldItem;
	public GameObject content;

	/// <summary>
	/// Hidden on both success and error; its parent also holds Warning_Text.
	/// </summary>
	public GameObject loadingImage;

	public GameObject boughtSubtitleContainer;
	public GameObject soldSubtitleContainer;

	public GoogleAnalyticsV3 googleAnalytics;

	private All_Controller allController;
	private JSONNode transactionJson;

	public GameObject toast;

	public IEnumerator Start()
	{
		// Throws if no object named All_Controller exists, since Find returns null.
		allController = (All_Controller) GameObject.Find("All_Controller").GetComponent(typeof(All_Controller));

		WWWForm form = new WWWForm();
		Hashtable header = form.headers;
		header["Cookie"] = PlayerPrefs.GetString("Cookie");
		// Basic auth value is Base64 of ASCII "email:password"; for email "a" and password "b" it
		// is "Basic YTpi".
		header["Authorization"] = "Basic "+System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(PlayerPrefs.GetString("Email")+":"+PlayerPrefs.GetString("Password")));
		googleAnalytics.LogScreen ("Dashboard - Transaction");

		WWW transaction_get = new WWW(SylelinPath.server + "/seller/transaction", null, header);

		// Suspends the coroutine until the request finishes, so error and text are final below.
		yield return transaction_get;

		if(!string.IsNullOrEmpty(transaction_get.error)){ print ("gagal dengan error: " + transaction_get.error);
			loadingImage.SetActive(false);
			StartCoroutine( BasicFunctions.ShowErrorToast(transaction_get.error) );
		}
		else{
			loadingImage.SetActive(false);
			print (transaction_get.text);

			transactionJson = JSON.Parse(transaction_get.text);

			int bought_list_count = transactionJson["data"]["bought_list"].Count;
			int sold_list_count = transactionJson["data"]["sold_list"].Count;

			//Menampilkan transaksi atau menampilkan warning bahwa transaksi kosong
			if( bought_list_count > 0 || sold_list_count > 0 ){
				
				if(bought_list_count > 0){
					// The cloned header sits 1.8 units below the template and takes the template's
					// parent and scale, because Instantiate does not reparent.
					GameObject newBoughtSubtitleContainer = (GameObject) Instantiate(boughtSubtitleContainer, 
						new Vector3(boughtSubtitleContainer.transform.position.x, 
						            boughtSubtitleContainer.transform.position.y - 1.8f,
						            boughtSubtitleContainer.transform.position.z), 
						Quaternion.identity);
					newBoughtSubtitleContainer.transform.parent = boughtSubtitleContainer.transform.parent.gameObject.transform;
					newBoughtSubtitleContainer.transform.localScale = boughtSubtitleContainer.transform.localScale;
					newBoughtSubtitleContainer.SetActive(true);
				}

				// Row i is placed at template y minus 1.8 times i, so row 0 overlaps the template
				// position and row 2 sits 3.6 units below it.
				for(int i=0; i<bought_list_count; i++){
					assignTransactionInfo(boughtItem, transactionJson["data"]["bought_list"][i], i, true);
				}

				if(sold_list_count > 0){
					GameObject newSoldSubtitleContainer = (GameObject) Instantiate(soldSubtitleContainer, 
						new Vector3(soldSubtitleContainer.transform.position.x, 
						            soldSubtitleContainer.transform.position.y - 1.8f,
						            soldSubtitleContainer.transform.position.z), 
						Quaternion.identity);
					newSoldSubtitleContainer.transform.parent = soldSubtitleContainer.transform.parent.gameObject.transform;
					newSoldSubtitleContainer.transform.localScale = soldSubtitleContainer.transform.localScale;
					newSoldSubtitleContainer.SetActive(true);
				}

				for(int i=0; i<sold_list_count; i++){
					assignTransactionInfo(soldItem, transactionJson["data"]["sold_list"][i], i, false);
				}

				// Runs only after every row exists, because getImage looks each row up by its
				// name.
				for(int i=0; i<bought_list_count; i++){
					StartCoroutine( getImage(i, transactionJson["data"]["bought_list"][i]) );
				}

				for(int i=0; i<sold_list_count; i++){
					StartCoroutine( getImage(i, transactionJson["data"]["sold_list"][i]) );
				}
				
				if(allController.GetParams()["height"] != null){

					float height = allController.GetParams()["height"].AsFloat;
					
					// anchoredPosition is a struct, so it is copied, y is changed, and the whole
					// value is written back.
					Vector2 contentPosition = ((RectTransform) transform.parent.FindChild("Canvas/ScrollView/Content").GetComponent(typeof(RectTransform))).anchoredPosition;
                    contentPosition.y = height;
                    ((RectTransform) transform.parent.FindChild("Canvas/ScrollView/Content").GetComponent(typeof(RectTransform))).anchoredPosition = contentPosition;
				}
				
			}else{
				// Both lists are empty, so the sibling Warning_Text is shown instead of rows.
				loadingImage.transform.parent.transform.Find("Warning_Text").gameObject.SetActive(true);
			}
		}
	}

	public virtual void assignTransactionInfo(GameObject transactionItem, JSONNode transactionJson, int i, bool isBuyer)
	{
		GameObject newTransactionItem = (GameObject) Instantiate(transactionItem, 
			new Vector3(transactionItem.transform.position.x, 
			            transactionItem.transform.position.y - (1.8f * i),
			            transactionItem.transform.position.z), 
			Quaternion.identity);
		// The name is the lookup key for getImage and the ID passed on by onSelectTransasction.
		newTransactionItem.name = transactionJson["transaction_product_id"];
		newTransactionItem.transform.parent = transactionItem.transform.parent.gameObject.transform;
		newTransactionItem.transform.localScale = transactionItem.transform.localScale;

		//Nama dan harga produk
		((Text) newTransactionItem.transform.GetChild(0).transform.GetChild(0).transform.Find("Transaction_Item_Text_Name").GetComponent(typeof(Text))).text = transactionJson["product_name"];
		((Text) newTransactionItem.transform.GetChild(0).transform.GetChild(0).transform.Find("Transaction_Item_Text_Price").GetComponent(typeof(Text))).text = "Rp " + transactionJson["transaction_product_price_formatted"];

		//Status pesanan
		string transaction_status_text = null;
		// Channels are 0 to 255 and divided by 255 when applied; 255, 130, 38 becomes about 1,
		// 0.51, 0.15. An unmatched progress value leaves the text null and the colour black, so
		// the label reads " | " plus the time.
		int r = 0;
		int g = 0;
		int b = 0;

		//Belum bayar
		if(transactionJson["progress"].AsInt == 1){ transaction_status_text = "Dipesan";
			r = 255; g = 130; b = 38;
		}
		//Pending
		else if(transactionJson["progress"].AsInt == 2){ transaction_status_text = "Pembayaran Pending";
			r = 220; g = 216; b = 63;
		}
		//Sudah bayar
		else if(transactionJson["progress"].AsInt == 3){ transaction_status_text = "Dibayar";
			// Progress 3 is coloured like progress 5 for bought rows and like progress 1 for sold
			// rows.
			if(isBuyer == true){
				r = 133; g = 225; b = 184;
			}else{
				r = 255; g = 130; b = 38;
			}
		}
		//Sudah kirim. Untuk Buyer.
		else if(transactionJson["progress"].AsInt == 4){ transaction_status_text = "Dikirim";
			r = 220; g = 216; b = 63;
		}
		//Selesai Transaksi
		else if(transactionJson["progress"].AsInt == 5){ transaction_status_text = "Diterima";
			r = 133; g = 225; b = 184;
		}
		//Sudah Nge-rate. Untuk Seller.
		else if(transactionJson["progress"].AsInt == 6){ transaction_status_text = "Direview";
			r = 133; g = 225; b = 184;
		}
		//Dibatalin Seller
		else if(transactionJson["progress"].AsInt == -1){ transaction_status_text = "Dibatalkan Seller";
			r = 255; g = 130; b = 38;
		}
		//Dibatalin Buyer
		else if(transactionJson["progress"].AsInt == -2){ transaction_status_text = "Dibatalkan Buyer";
			r = 255; g = 130; b = 38;
		}
		//Ga sampe Buyer
		else if(transactionJson["progress"].AsInt == -3){ transaction_status_text = "Tidak Dikirim";
			r = 255; g = 130; b = 38;
		}

		Debug.Log(transactionJson["isUnread"]);
		// Unread rows tint the background Image of the first child rather than the text.
		if(transactionJson["isUnread"].AsBool){
			((Image) newTransactionItem.transform.GetChild(0).transform.GetComponent(typeof(Image))).color = new Color(253f/255f, 189f/255f, 138f/255f);
		}

		((Text) newTransactionItem.transform.GetChild(0).transform.GetChild(0).transform.Find("Transaction_Item_Text_Status").GetComponent(typeof(Text))).text = transaction_status_text + " | " + transactionJson["time_from_now"];
		((Text) newTransactionItem.transform.GetChild(0).transform.GetChild(0).transform.Find("Transaction_Item_Text_Status").GetComponent(typeof(Text))).color = new Color(r/255f, g/255f, b/255f, 1f);

		newTransactionItem.SetActive(true);
	}

	//Jalanin Coroutine untuk mendapatkan gambar preview produk
	public virtual IEnumerator getImage(int i, JSONNode transactionJson){
		// The thumbnail URL is built from product_id and product_display_pict under the image base
		// path.
		WWW thumb = new WWW(SylelinPath.image + "/products/" + transactionJson["product_id"] + "/thumbnails/" + transactionJson["product_display_pict"]);

		yield return thumb;
		if(thumb != null && string.IsNullOrEmpty(thumb.error)){
			Texture2D tex = thumb.texture;
			// Copies into a new ARGB32 texture without mipmaps, sized like the download, before
			// the request is disposed.
			Texture2D thumbnailTexture = new Texture2D(tex.width, tex.height, TextureFormat.ARGB32, false);
			thumb.LoadImageIntoTexture(thumbnailTexture);
			thumb.Dispose();
			thumb = null;

			//Assign beneran
			Sprite fullThumbnail = Sprite.Create(thumbnailTexture, new Rect(0f, 0f, thumbnailTexture.width, thumbnailTexture.height), new Vector2(0.5f,0.5f));
			// GameObject.Find only sees active objects; rows are activated in
			// assignTransactionInfo, so they are found.
			Image thumbImage = (Image) GameObject.Find(transactionJson["transaction_product_id"]).transform.GetChild(0).transform.Find("Produk_Item_Image").GetComponent(typeof(Image));
			thumbImage.sprite = fullThumbnail;
		}
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown("backspace")||Input.GetKeyDown("escape"))
			Back();
	}

	//Back ke Dashboard Utama
	public virtual void Back()
	{
		allController.Back();
	}

	public virtual void onSelectTransasction(GameObject transactionItem)
	{
		// Reads the current scroll y before the scene is replaced.
		float scrollViewHeight = ((RectTransform) transform.parent.FindChild("Canvas/ScrollView/Content").GetComponent(typeof(RectTransform))).anchoredPosition.y;
		allController.PopScene();
		// Builds a parameter string such as "{height:123.5}", which Start reads to restore the
		// offset.
		allController.Push("Transaksi", "{height:" + scrollViewHeight + "}");
		// Name, price and status are converted to JSONNode so that ToString yields quoted, escaped
		// values. The colour is wrapped in quotes by hand.
		allController.PushOverlay("Detail Transaksi", "{" + "ID:" + transactionItem.name + ", " + "name:" + ((JSONNode) transactionItem.transform.GetChild(0).transform.GetChild(0).transform.Find("Transaction_Item_Text_Name").GetComponent<Text>().text).ToString() + ", " + "price:" + ((JSONNode) transactionItem.transform.GetChild(0).transform.GetChild(0).transform.Find("Transaction_Item_Text_Price").GetComponent<Text>().text).ToString() + ", " + "status:" + ((JSONNode) transactionItem.transform.GetChild(0).transform.GetChild(0).transform.Find("Transaction_Item_Text_Status").GetComponent<Text>().text).ToString() + ", " + "color:" + "\"" + transactionItem.transform.GetChild(0).transform.GetChild(0).transform.Find("Transaction_Item_Text_Status").GetComponent<Text>().color + "\"" + "}");
	}

	/// <summary>
	/// Sizes the toast to 44 plus a third of the text's preferred height (60 gives 64), then fades
	/// it in over 0.5 s. It holds for 2 s, then fades out while clearing the text at once.
	/// </summary>
	public virtual IEnumerator ShowToast(string message){
		((Text) toast.transform.Find("Toast_Text").gameObject.GetComponent(typeof(Text))).text = message;
		print ("message " + message);
		print ("Layout vertikal toast: " + ((Text) toast.transform.Find("Toast_Text").gameObject.GetComponent(typeof(Text))).preferredHeight);
		float toastHeight = 44f + ((Text) toast.transform.Find("Toast_Text").gameObject.GetComponent(typeof(Text))).preferredHeight/3;
		
		Vector2 toastSize = ((RectTransform) toast.GetComponent(typeof(RectTransform))).sizeDelta;
		toastSize.y = toastHeight;
		((RectTransform) toast.GetComponent(typeof(RectTransform))).sizeDelta = toastSize;
		
		// HOTween.To starts the tween and returns immediately, so the wait below covers the
		// fade-in as well.
		HOTween.To((Image) toast.GetComponent(typeof(Image)), 0.5f, "color", new Color(0.4745f, 0.7725f, 0.6588f, 1f), false, EaseType.EaseOutBack, 0);
		
		yield return new WaitForSeconds(2.0f);
		
		HOTween.To((Image) toast.GetComponent(typeof(Image)), 0.5f, "color", new Color(0.4745f, 0.7725f, 0.6588f, 0f), false, EaseType.EaseOutBack, 0);
		((Text) toast.transform.Find("Toast_Text").gameObject.GetComponent(typeof(Text))).text = string.Empty;
	}
}
