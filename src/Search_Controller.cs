/*
 * Runs the search panel: ToggleSearchHeader slides the header, background and suggestion list in
 * or out and sets whether searches target sellers or products; typing calls GetSearchSuggestion to
 * fill the suggestion buttons, and ShowSearchResult fetches full results and hands them to
 * All_Controller. All requests go to urlProductAPI, with a sub-path chosen by searchTypeIsToko,
 * which ToggleSearchHeader sets. Coroutines run these WWW requests, and every failed request hides
 * the loading overlay and shows an error toast.
 */
using SimpleJSON;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Search_Controller: MonoBehaviour 
{
	private string urlProductAPI = SylelinPath.server + "/product";

	public GameObject canvas;
	public GameObject searchHeader;
	public GameObject searchText;
	public GameObject searchSuggestionHeader;
	public GameObject searchBackground;
	public GameObject[] suggestionButtons;
	public GameObject noResult;
	public GameObject shadow;
	public GameObject loading;

	private All_Controller allController;

	public GoogleAnalyticsV3 googleAnalytics;

	void Start()
	{
		// Must run before any click or search handler, because OnClickSuggestionButton and
		// ShowSearchResult call allController.
		allController = (All_Controller)GameObject.Find ("All_Controller").GetComponent(typeof(All_Controller));
	}

	void Update () 
	{
	}

	/// <summary>
	/// Set only by ToggleSearchHeader; it picks both the request sub-paths and which JSON array
	/// (sellers or products) is read.
	/// </summary>
	private bool searchTypeIsToko;
	public void ToggleSearchHeader(bool isToko)
	{
		if (isToko) {
			searchTypeIsToko = true;
			print("Search type: TOKO");
			((Text)((InputField)searchText.GetComponent(typeof(InputField))).placeholder.GetComponent(typeof(Text))).text = "Cari toko...";

			googleAnalytics.LogScreen("Search-Shop");
		} else {
			searchTypeIsToko = false;
			print("Search type: BARANG");
			((Text)((InputField)searchText.GetComponent(typeof(InputField))).placeholder.GetComponent(typeof(Text))).text = "Cari barang...";

			googleAnalytics.LogScreen("Search-Product");
		}

		((InputField)searchText.GetComponent(typeof(InputField))).Select ();
		
		// Tweens to the negated current y, so repeated calls flip the header between y and -y,
		// e.g. 100 becomes -100; x is forced to 0.
		Holoville.HOTween.HOTween.To (
			(RectTransform)searchHeader.GetComponent(typeof(RectTransform)),
			0.5f, 
			"anchoredPosition", 
			new Vector2(0, -((RectTransform)searchHeader.GetComponent(typeof(RectTransform))).anchoredPosition.y), 
			false, 
			Holoville.HOTween.EaseType.EaseOutBack, 
			0
		);

		// A y below -1000 counts as hidden, so the background slides to (0,0); otherwise it slides
		// down by its own height.
		if(!(((RectTransform)searchBackground.GetComponent(typeof(RectTransform))).anchoredPosition.y >= -1000)) {
			Holoville.HOTween.HOTween.To (
				(RectTransform)searchBackground.GetComponent(typeof(RectTransform)), 
				0.5f, 
				new Holoville.HOTween.TweenParms()
					.Prop("anchoredPosition", new Vector2(0, 0))
					.Ease(Holoville.HOTween.EaseType.EaseOutQuart)
			);
		}
		else {
			Holoville.HOTween.HOTween.To (
				(RectTransform)searchBackground.GetComponent(typeof(RectTransform)), 
				0.5f, 
				"anchoredPosition", 
				new Vector2(0, -((RectTransform)searchBackground.GetComponent(typeof(RectTransform))).sizeDelta.y), 
				false, 
				Holoville.HOTween.EaseType.EaseOutQuart, 
				0
			);
		}

		// This toggle is the open/closed state the rest of the method reads.
		searchSuggestionHeader.SetActive(!searchSuggestionHeader.active);
		if(!(((RectTransform)searchSuggestionHeader.GetComponent(typeof(RectTransform))).anchoredPosition.y >= -1000)) {
			Holoville.HOTween.HOTween.To (
				(RectTransform)searchSuggestionHeader.GetComponent(typeof(RectTransform)), 
				0.5f, 
				"anchoredPosition", 
				new Vector2(0, -126.9412f), 
				false, 
				Holoville.HOTween.EaseType.EaseOutQuart, 
				0
			);
		}
		else {
			// Unlike the other tweens, this end value is passed as relative (true), so the list
			// moves down one canvas height from where it is.
			Holoville.HOTween.HOTween.To (
				(RectTransform)searchSuggestionHeader.GetComponent(typeof(RectTransform)), 
				0.5f, 
				"anchoredPosition", 
				new Vector2(0, -((RectTransform)canvas.GetComponent(typeof(RectTransform))).sizeDelta.y), 
				true, 
				Holoville.HOTween.EaseType.EaseOutQuart, 
				0
			);
		}

		// Closing the panel clears the typed query.
		if(!searchSuggestionHeader.active)
			((InputField)searchText.GetComponent(typeof(InputField))).text = string.Empty;
	}

	/// <summary>
	/// Strips only one trailing space: "ab  " becomes "ab ", and "" is returned unchanged.
	/// </summary>
	public string RemoveLastSpace(string query)
	{
		if(query.Length > 0 && query.Substring(query.Length - 1, 1) == " ")
			return query.Substring(0, query.Length - 1);
		else
			return query;
	}

	public void ToGetSearchSuggestion()
	{
		// Hides all old suggestions before the request, so a failed or empty request leaves none
		// visible.
		noResult.SetActive(false);

		for(int i = 0; i < suggestionButtons.Length; i++)
		{
			suggestionButtons[i].SetActive(false);
		}

		StartCoroutine(GetSearchSuggestion());
	}

	public IEnumerator GetSearchSuggestion()
	{
		var query = WWW.EscapeURL(RemoveLastSpace(((InputField)searchText.GetComponent(typeof(InputField))).text));

		// An empty field sends no request.
		if(query != string.Empty)
		{
			string subPath = null;
			if(searchTypeIsToko)
				subPath = "/search_suggestion_seller";
			else
				subPath = "/search_suggestion_product";

			print (urlProductAPI + subPath + "?query=" + query);
			WWW suggestion_get = new WWW(urlProductAPI + subPath + "?query=" + query);
			yield return suggestion_get;

			if (!string.IsNullOrEmpty(suggestion_get.error))
			{
				print("error: "+suggestion_get.error);
				loading.SetActive(false);
				shadow.SetActive(false);
				StartCoroutine(BasicFunctions.ShowErrorToast(suggestion_get.error));
			}
			else
			{
				print("isi suggestion_get: "+suggestion_get.text);
				JSONNode json = JSON.Parse(suggestion_get.text);

				// Responses can arrive out of order; one whose echoed query no longer matches the
				// current field text is dropped, so older results never overwrite newer ones.
				if((string)json["data"]["query"] + string.Empty == RemoveLastSpace(((InputField)searchText.GetComponent(typeof(InputField))).text))
				{
					for(int i = 0; i < suggestionButtons.Length; i++)
					{
						int jsonCount;
						if(searchTypeIsToko)
							jsonCount = json["data"]["sellers"].Count;
						else
							jsonCount = json["data"]["products"].Count;

						// Buttons past the returned count are hidden: with 5 buttons and 3
						// results, indexes 3 and 4 go inactive.
						if(i < jsonCount)
						{
							suggestionButtons[i].SetActive(true);

							if(searchTypeIsToko) {
								// The id is stored as the button name so OnClickSuggestionButton
								// can read it back without other state.
								suggestionButtons[i].name = json["data"]["sellers"][i]["_id"];
								((Text)suggestionButtons[i].transform.GetChild(0).GetComponent(typeof(Text))).text = json["data"]["sellers"][i]["others"]["shop_name"];
							}
							else {
								suggestionButtons[i].name = json["data"]["products"][i]["_id"];
								((Text)suggestionButtons[i].transform.GetChild(0).GetComponent(typeof(Text))).text = json["data"]["products"][i]["name"];
							}
						}
						else
							suggestionButtons[i].SetActive(false);
					}
				}
				else
					print("Data kembalian untuk query '" + (string)json["data"]["query"] + "' tidak terpakai");
			}
		}
	}

	public void OnClickSuggestionButton (GameObject button)
	{
		string id = button.name;
		if(searchTypeIsToko)
			allController.PushOverlay("Shop Page", "{ID:"+id+"}");
		else
			allController.PushOverlay("Product Detail", "{ID:"+id+",tab:description}");
	}

	public void OnEndEditSearchField()
	{
		// Starts a search only when Input.inputString is non-empty in that frame.
		if(Input.inputString != string.Empty)
			StartCoroutine(ShowSearchResult());
	}

	public void OnClickSearchButton()
	{
		StartCoroutine(ShowSearchResult());
	}

	public IEnumerator ShowSearchResult()
	{
		var typed = RemoveLastSpace(((InputField)searchText.GetComponent(typeof(InputField))).text);
		var query = WWW.EscapeURL(typed);
		if(query != string.Empty)
		{
			shadow.SetActive(true);
			loading.SetActive(true);

			string subPath = null;
			if(searchTypeIsToko)
				subPath = "/search_seller";
			else
				subPath = "/search_product";

			print (urlProductAPI + subPath + "?query=" + query);
			// The limit is added only to this request, not to the URL printed above.
			WWW search_get = new WWW(urlProductAPI + subPath + "?query=" + query + "&limit=495");
			yield return search_get;

			if (!string.IsNullOrEmpty(search_get.error))
			{
				print("error: "+search_get.error);
				loading.SetActive(false);
				shadow.SetActive(false);
				StartCoroutine(BasicFunctions.ShowErrorToast(search_get.error));
			}
			else
			{
				print("isi search_get: "+search_get.text);
				JSONNode json = JSON.Parse(search_get.text);

				if(json["data"].Count > 0)
				{
					// The JSON must be stored in slot 7 before the scene is pushed, because the
					// scene parameter points at index 7.
					allController.productJSON[7] = json;
					allController.ReinitSceneManager();
					allController.PushScene("Product", "{category:533d863b2fda8bd83680cc95, index:7}");
				} else {
					// With no results, the overlays are removed and the no-result panel shows the
					// unescaped typed text.
					shadow.SetActive(false);
					loading.SetActive(false);
					noResult.SetActive(true);
					((Text)noResult.transform.FindChild("Text_3").GetComponent(typeof(Text))).text = typed;
				}
			}
		}
	}

}
