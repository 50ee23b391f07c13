/*
 * Drives a search panel. Toggling slides the header, background and suggestion list in or out with
 * HOTween, and once the background has slid in, the search-type chooser appears. The type picked
 * sets searchTypeIsToko, which later requests read to choose seller or product endpoints. Each
 * suggestion request hides the old buttons and starts a coroutine that fills suggestionButtons,
 * but only if the reply still matches the field. Submitting either stores the results in
 * All_Controller and pushes a scene, or shows the no-result panel. Start must run before any click
 * handler, because allController is looked up there.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;
using Boo.Lang;
using SimpleJSON;
using Holoville.HOTween;

[System.Serializable]
public class Search : MonoBehaviour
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

	/// <summary>
	/// Looked up by object name in Start, so it stays null until Start has run.
	/// </summary>
	private All_Controller allController;

	public GameObject searchOptions;

	public GoogleAnalyticsV3 googleAnalytics;

	/// <summary>
	/// Defaults to false, so searches go to the product endpoints until SelectSearchType is called.
	/// </summary>
	private bool searchTypeIsToko;

	public bool isSearchActive;

	public virtual void Start()
	{
		allController = (All_Controller)GameObject.Find("All_Controller").GetComponent(typeof(All_Controller));
		isSearchActive = false;
	}

	public virtual void Update()
	{

	}

	public virtual void ToggleSearchHeader()
	{
		// The flag flips first. When it becomes false, the options and shadow are hidden and the
		// typed text is cleared.
		isSearchActive = !isSearchActive;
		if (!isSearchActive) {
			shadow.SetActive(false);
			searchOptions.SetActive(false);
			((InputField)searchText.GetComponent(typeof(InputField))).text = string.Empty;

		}

		// The target mirrors the current y. A header at y=80 moves to -80, and the next toggle
		// moves it back to 80.
		HOTween.To((RectTransform)searchHeader.GetComponent(typeof(RectTransform)), 0.5f, "anchoredPosition", new Vector2(0, -((RectTransform)searchHeader.GetComponent(typeof(RectTransform))).anchoredPosition.y), false, EaseType.EaseOutBack, 0f);
		// A y below -1000 counts as hidden. The panel then slides to 0 and only shows the type
		// chooser when the tween completes. Otherwise it moves down by its own height.
		if (((RectTransform)searchBackground.GetComponent(typeof(RectTransform))).anchoredPosition.y < -1000) {
			HOTween.To((RectTransform)searchBackground.GetComponent(typeof(RectTransform)), 0.5f, new TweenParms().Prop("anchoredPosition", new Vector2(0, 0)).Ease(EaseType.EaseOutQuart).OnComplete(new global::Holoville.HOTween.Core.TweenDelegate.TweenCallback(ShowSearchOptions)));
		}else{
			HOTween.To((RectTransform)searchBackground.GetComponent(typeof(RectTransform)), 0.5f, "anchoredPosition", new Vector2(0, -((RectTransform)searchBackground.GetComponent(typeof(RectTransform))).sizeDelta.y), false, EaseType.EaseOutQuart, 0f);
		}

		searchSuggestionHeader.SetActive(!searchSuggestionHeader.active);
		if (((RectTransform)searchSuggestionHeader.GetComponent(typeof(RectTransform))).anchoredPosition.y < -1000) {
			HOTween.To((RectTransform)searchSuggestionHeader.GetComponent(typeof(RectTransform)), 0.5f, "anchoredPosition", new Vector2(0, -126.9412f), false, EaseType.EaseOutQuart, 0f);
		} else {
			// Unlike the other tweens, this one is relative (true): it moves down by the canvas
			// height from wherever the header is now.
			HOTween.To((RectTransform)searchSuggestionHeader.GetComponent(typeof(RectTransform)), 0.5f, "anchoredPosition", new Vector2(0, -((RectTransform)canvas.GetComponent(typeof(RectTransform))).sizeDelta.y), true, EaseType.EaseOutQuart, 0f);
		}
	}

	public virtual void ShowSearchOptions()
	{
		shadow.SetActive(true);
		searchOptions.SetActive(true);
	}

	public virtual void SelectSearchType(bool isToko)
	{
		if (isToko) {
			searchTypeIsToko = true;
			((Text)((InputField)searchText.GetComponent(typeof(InputField))).placeholder.GetComponent(typeof(Text))).text = "Cari toko...";
			googleAnalytics.LogScreen("Search-Shop");
		} else {
			searchTypeIsToko = false;
			((Text)((InputField)searchText.GetComponent(typeof(InputField))).placeholder.GetComponent(typeof(Text))).text = "Cari barang...";
			googleAnalytics.LogScreen("Search-Product");
		}
		shadow.SetActive(false);
		searchOptions.SetActive(false);
		((InputField)searchText.GetComponent(typeof(InputField))).Select();
	}

	public virtual string RemoveLastSpace(string query)
	{
		// Removes only one trailing space, so "shoes  " becomes "shoes ". An empty string is
		// returned unchanged.
		if (query.Length > 0 && query.Substring(query.Length - 1, 1) == " ") {
			return query.Substring(0, query.Length - 1);
		}

		return query;
	}

	public virtual void ToGetSearchSuggestion()
	{
		noResult.SetActive(false);
		for (int i = 0; i < suggestionButtons.Length; i++) {
			suggestionButtons[i].SetActive(false);
		}

		// Earlier requests are not stopped, so several can be in flight at once. The query check
		// in GetSearchSuggestion drops stale replies.
		StartCoroutine_Auto(GetSearchSuggestion());
	}

	public virtual IEnumerator GetSearchSuggestion()
	{
		// An empty field sends no request, which leaves every suggestion button hidden.
		string query = WWW.EscapeURL(this.RemoveLastSpace(((InputField)searchText.GetComponent(typeof(InputField))).text));
		if (query != string.Empty) {
			string subPath = null;
			if (searchTypeIsToko) {
				subPath = "/search_suggestion_seller";
			} else {
				subPath = "/search_suggestion_product";
			}

			print(urlProductAPI + subPath + "?query=" + query);
			WWW suggestion_get = new WWW(urlProductAPI + subPath + "?query=" + query);
			yield return suggestion_get;
			if (!string.IsNullOrEmpty(suggestion_get.error)) {
				print("error: " + suggestion_get.error);
				loading.SetActive(false);
				shadow.SetActive(false);
				StartCoroutine_Auto(BasicFunctions.ShowErrorToast(suggestion_get.error));
			}
			else {
				print("isi suggestion_get: " + suggestion_get.text);
				JSONNode json = JSON.Parse(suggestion_get.text);
				// Compared with the unescaped, trimmed field text. For example, a reply for "sho"
				// that arrives after the user has typed "shoe" is logged and ignored.
				if ((string)json["data"]["query"] + string.Empty == this.RemoveLastSpace(((InputField)searchText.GetComponent(typeof(InputField))).text)) {
					for (int i = 0; i < suggestionButtons.Length; i++) {
						int jsonCount;
						// Buttons past the reply count are hidden. With five buttons and three
						// sellers, buttons 3 and 4 stay hidden.
						jsonCount = searchTypeIsToko ? json["data"]["sellers"].Count : json["data"]["products"].Count;
						if (i < jsonCount) {
							suggestionButtons[i].SetActive(true);
							if (searchTypeIsToko) {
								// The button's name holds the _id, which OnClickSuggestionButton
								// reads back when it is clicked.
								suggestionButtons[i].name = (string)json["data"]["sellers"][i]["_id"];
								((Text)suggestionButtons[i].transform.GetChild(0).GetComponent(typeof(Text))).text = (string)json["data"]["sellers"][i]["others"]["shop_name"];
							} else {
								suggestionButtons[i].name = (string)json["data"]["products"][i]["_id"];
								((Text)suggestionButtons[i].transform.GetChild(0).GetComponent(typeof(Text))).text = (string)json["data"]["products"][i]["name"];
							}
						} else {
							suggestionButtons[i].SetActive(false);
						}
					}
				} else {
					print("Data kembalian untuk query '" + (string)json["data"]["query"] + "' tidak terpakai");
				}
			}
		}
	}

	public virtual void OnClickSuggestionButton(GameObject @object)
	{
		string id = @object.name;
		if (searchTypeIsToko) {
			// The id is placed unquoted inside a brace-delimited parameter string.
			allController.PushOverlay("Shop Page", "{ID:" + id + "}");
		}else {
			allController.PushOverlay("Product Detail", "{ID:" + id + ",tab:description}");
		}
	}

	public virtual void OnEndEditSearchField()
	{
		// Searches only if characters were typed in the frame where editing ended, so leaving the
		// field without typing starts no search.
		if (Input.inputString != string.Empty) {
			StartCoroutine_Auto(ShowSearchResult());
		}
	}

	public virtual void OnClickSearchButton()
	{
		StartCoroutine_Auto(ShowSearchResult());
	}

	public virtual IEnumerator ShowSearchResult()
	{
		string typed = this.RemoveLastSpace(((InputField)searchText.GetComponent(typeof(InputField))).text);
		string query = WWW.EscapeURL(typed);
		if (query != string.Empty) {
			shadow.SetActive(true);
			loading.SetActive(true);
			string subPath = null;
			if (searchTypeIsToko) {
				subPath = "/search_seller";
			}else {
				subPath = "/search_product";
			}
			print(urlProductAPI + subPath + "?query=" + query);
			// The limit parameter is added only to the real request; the URL printed on the line
			// above leaves it out.
			WWW search_get = new WWW(urlProductAPI + subPath + "?query=" + query + "&limit=495");
			yield return search_get;
			if (!string.IsNullOrEmpty(search_get.error)) {
				print("error: " + search_get.error);
				loading.SetActive(false);
				shadow.SetActive(false);
				StartCoroutine_Auto(BasicFunctions.ShowErrorToast(search_get.error));
			}else {
				print("isi search_get: " + search_get.text);
				JSONNode json = JSON.Parse(search_get.text);
				// Any non-empty data node counts as having results.
				if (json["data"].Count > 0) {
					// The results go in slot 7, and the same index 7 is passed in the scene
					// parameter.
					allController.productJSON[7] = json;
					allController.PushScene("Product", "{category:533d863b2fda8bd83680cc95, index:7}");
				}else {
					// The no-result message shows the unescaped, trimmed text that the user typed.
					shadow.SetActive(false);
					loading.SetActive(false);
					noResult.SetActive(true);
					((Text)noResult.transform.FindChild("Text_3").GetComponent(typeof(Text))).text = typed;
				}
			}
		}
	}

	public virtual void Main()
	{

	}
}
