using UnityEngine;
using UnityEngine.UI;

public partial class Add_Product_Socmed_Controller : MonoBehaviour
{
    public void OnFacebookShareClicked(GameObject _object)
    {
        bool isAlreadyShare = true;

        // The visible icon is the only record of the toggle state, so the flag and the two icons
        // must always be switched together.
        if (_object.transform.Find("Toggled_Icon").gameObject.active == isAlreadyShare)
        {
            isShareFacebook = false;
            _object.transform.Find("Toggled_Icon").gameObject.SetActive(false);
            _object.transform.Find("Untoggled_Icon").gameObject.SetActive(true);
        }
        else
        {
            isShareFacebook = true;
            _object.transform.Find("Toggled_Icon").gameObject.SetActive(true);
            _object.transform.Find("Untoggled_Icon").gameObject.SetActive(false);

            // The literal string "null" counts as missing too, alongside an empty value, so a
            // cleared login still starts a new Facebook login.
            if (PlayerPrefs.GetString("FB Access Token") == string.Empty || PlayerPrefs.GetString("FB User ID") == string.Empty || PlayerPrefs.GetString("FB User ID") == "null" || PlayerPrefs.GetString("FB Access Token") == "null")
            {
                // Only the loading icon is shown here, while the Twitter and Instagram paths also
                // turn on the shadow overlay.
                loadingIcon.SetActive(true);
                print("Login facebook!");
                ((Socmed_Authentication_Controller)gameObject.GetComponent(typeof(Socmed_Authentication_Controller))).authenticateFacebook();
            }
        }
    }

    public void OnTwitterShareClicked(GameObject _object)
    {
        bool isAlreadyShare = true;

        if (_object.transform.Find("Toggled_Icon").gameObject.active == isAlreadyShare)
        {
            isShareTwitter = false;
            _object.transform.Find("Toggled_Icon").gameObject.SetActive(false);
            _object.transform.Find("Untoggled_Icon").gameObject.SetActive(true);
        }
        else
        {
            isShareTwitter = true;
            _object.transform.Find("Toggled_Icon").gameObject.SetActive(true);
            _object.transform.Find("Untoggled_Icon").gameObject.SetActive(false);

			// Sharing is switched on before login finishes, so isShareTwitter stays true even if
			// authentication fails.
			if (PlayerPrefs.GetString("Twitter ID") == string.Empty || PlayerPrefs.GetString("Twitter Access Token") == string.Empty || PlayerPrefs.GetString("Twitter Access Token Secret") == string.Empty || PlayerPrefs.GetString("Twitter ID") == "null" || PlayerPrefs.GetString ("Twitter Access Token") == "null" || PlayerPrefs.GetString ("Twitter Access Token Secret") == "null") {
				shadow.SetActive (true);
                loadingIcon.SetActive(true);
                print("Mulai request token dari add!");
                ((Socmed_Authentication_Controller)gameObject.GetComponent(typeof(Socmed_Authentication_Controller))).authenticateTwitter();
			}
        }
    }

    public void OnInstagramShareClicked(GameObject _object)
    {
        bool isAlreadyShare = true;

        if (_object.transform.Find("Toggled_Icon").gameObject.active == isAlreadyShare)
        {
            isShareInstagram = false;
            _object.transform.Find("Toggled_Icon").gameObject.SetActive(false);
            _object.transform.Find("Untoggled_Icon").gameObject.SetActive(true);
        }
        else
        {
            isShareInstagram = true;
            _object.transform.Find("Toggled_Icon").gameObject.SetActive(true);
            _object.transform.Find("Untoggled_Icon").gameObject.SetActive(false);

			if (PlayerPrefs.GetString("Instagram ID") == string.Empty || PlayerPrefs.GetString ("Instagram ID") == "null" || PlayerPrefs.GetString("Instagram Access Token") == string.Empty || PlayerPrefs.GetString ("Instagram Access Token") == "null") {
				shadow.SetActive (true);
                loadingIcon.SetActive(true);
                print("Ayo login instagram!");
                ((Socmed_Authentication_Controller)gameObject.GetComponent(typeof(Socmed_Authentication_Controller))).authenticateInstagram();
			}
        }
    }

    /// <summary>
    /// Expects "Return_Policy", "Share" and "Tambah_Variasi_Button" to be active in the scene,
    /// because GameObject.Find returns null for missing or inactive objects.
    /// </summary>
    public void FromMultipleToSingleVariety()
    {
        RectTransform rt = GameObject.Find("Return_Policy").GetComponent(typeof(RectTransform)) as RectTransform;
        Vector2 newPos = rt.anchoredPosition;
        // Moves the block back up by the height the extra variant rows took. With 3 variants this
        // adds 140 + 86*2 = 312 to y; with 1 variant it adds just 140.
        newPos.y = rt.anchoredPosition.y + (140 + 86 * (amountMultipleVariety - 1));
        rt.anchoredPosition = newPos;

        RectTransform rt2 = GameObject.Find("Share").GetComponent(typeof(RectTransform)) as RectTransform;
        Vector2 newPos2 = rt2.anchoredPosition;
        newPos2.y = rt2.anchoredPosition.y + (140 + 86 * (amountMultipleVariety - 1));
        rt2.anchoredPosition = newPos2;

        RectTransform rt4 = GameObject.Find("Tambah_Variasi_Button").GetComponent(typeof(RectTransform)) as RectTransform;
        Vector2 newPos4 = rt4.anchoredPosition;
        newPos4.y = rt4.anchoredPosition.y + (86 * (amountMultipleVariety - 1));
        rt4.anchoredPosition = newPos4;

        RectTransform rt3 = GameObject.Find("Share").transform.parent.gameObject.GetComponent(typeof(RectTransform)) as RectTransform;
        Vector2 newPos3 = rt3.sizeDelta;
        // Shrinks the scroll content by one 86-unit row per variant, so 3 variants remove 258.
        // Unlike the offsets above, this uses the full count with no minus one and no 140 term.
        newPos3.y = rt3.sizeDelta.y - (86 * amountMultipleVariety);
        rt3.sizeDelta = newPos3;

        // These are swapped only after the positions are adjusted, since every offset is computed
        // from amountMultipleVariety as it stands now.
        singleVariety.SetActive(true);
        multipleVariety.SetActive(false);
    }
}
