/*
 * Toggles three social-media share flags from their buttons and collapses the product form from
 * multiple varieties back to a single variety. Each share handler flips its flag and its button's
 * Toggled_Icon/Untoggled_Icon pair. When switched on, it checks the saved credentials in
 * PlayerPrefs. If any is missing, it shows the loading icon and calls the matching authenticate
 * method on the Socmed_Authentication_Controller attached to this GameObject.
 * FromMultipleToSingleVariety moves layout elements up by offsets computed from
 * amountMultipleVariety, then swaps the variety panels.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Add_Product_Socmed_Controller : MonoBehaviour
{
    public void OnFacebookShareClicked(GameObject shareButton)
    {
        // The current state is read from whether Toggled_Icon is active, not from isShareFacebook,
        // so the icons decide which way the toggle goes.
        if (shareButton.transform.Find("Toggled_Icon").gameObject.active)
        {
            isShareFacebook = false;
            shareButton.transform.Find("Toggled_Icon").gameObject.SetActive(false);
            shareButton.transform.Find("Untoggled_Icon").gameObject.SetActive(true);
        }
        else
        {
            isShareFacebook = true;
            shareButton.transform.Find("Toggled_Icon").gameObject.SetActive(true);
            shareButton.transform.Find("Untoggled_Icon").gameObject.SetActive(false);

            // Both an empty string and the literal "null" count as a missing credential. Login is
            // only started when sharing is switched on; switching it off never touches the stored
            // credentials.
            if (PlayerPrefs.GetString("FB Access Token") == string.Empty || PlayerPrefs.GetString("FB User ID") == string.Empty || PlayerPrefs.GetString("FB User ID") == "null" || PlayerPrefs.GetString("FB Access Token") == "null")
            {
                loadingIcon.SetActive(true);
                print("Login facebook!");
                ((Socmed_Authentication_Controller)gameObject.GetComponent(typeof(Socmed_Authentication_Controller))).authenticateFacebook();
            }
        }
    }

    public void OnTwitterShareClicked(GameObject shareButton)
    {
        if (shareButton.transform.Find("Toggled_Icon").gameObject.active)
        {
            isShareTwitter = false;
            shareButton.transform.Find("Toggled_Icon").gameObject.SetActive(false);
            shareButton.transform.Find("Untoggled_Icon").gameObject.SetActive(true);
        }
        else
        {
            isShareTwitter = true;
            shareButton.transform.Find("Toggled_Icon").gameObject.SetActive(true);
            shareButton.transform.Find("Untoggled_Icon").gameObject.SetActive(false);

			// Twitter needs all three stored values (ID, access token, token secret); any one
			// empty or "null" starts authentication, with the shadow overlay shown as well.
			if (PlayerPrefs.GetString("Twitter ID") == string.Empty || PlayerPrefs.GetString("Twitter Access Token") == string.Empty || PlayerPrefs.GetString("Twitter Access Token Secret") == string.Empty || PlayerPrefs.GetString("Twitter ID") == "null" || PlayerPrefs.GetString ("Twitter Access Token") == "null" || PlayerPrefs.GetString ("Twitter Access Token Secret") == "null") {
				shadow.SetActive (true);
                loadingIcon.SetActive(true);
                print("Mulai request token dari add!");
                ((Socmed_Authentication_Controller)gameObject.GetComponent(typeof(Socmed_Authentication_Controller))).authenticateTwitter();
			}
        }
    }

    public void OnInstagramShareClicked(GameObject shareButton)
    {
        if (shareButton.transform.Find("Toggled_Icon").gameObject.active)
        {
            isShareInstagram = false;
            shareButton.transform.Find("Toggled_Icon").gameObject.SetActive(false);
            shareButton.transform.Find("Untoggled_Icon").gameObject.SetActive(true);
        }
        else
        {
            isShareInstagram = true;
            shareButton.transform.Find("Toggled_Icon").gameObject.SetActive(true);
            shareButton.transform.Find("Untoggled_Icon").gameObject.SetActive(false);

			// Instagram checks only the ID and the access token.
			if (PlayerPrefs.GetString("Instagram ID") == string.Empty || PlayerPrefs.GetString ("Instagram ID") == "null" || PlayerPrefs.GetString("Instagram Access Token") == string.Empty || PlayerPrefs.GetString ("Instagram Access Token") == "null") {
				shadow.SetActive (true);
                loadingIcon.SetActive(true);
                print("Ayo login instagram!");
                ((Socmed_Authentication_Controller)gameObject.GetComponent(typeof(Socmed_Authentication_Controller))).authenticateInstagram();
			}
        }
    }

    public void FromMultipleToSingleVariety()
    {
        RectTransform returnPolicyRect = GameObject.Find("Return_Policy").GetComponent(typeof(RectTransform)) as RectTransform;
        Vector2 returnPolicyPos = returnPolicyRect.anchoredPosition;
        // Worked example: with amountMultipleVariety = 3, Return_Policy moves up by 140 + 86 * 2 =
        // 312. The offset is added to the current position, so a second call without re-entering
        // multiple mode would shift it again.
        returnPolicyPos.y = returnPolicyRect.anchoredPosition.y + (140 + 86 * (amountMultipleVariety - 1));
        returnPolicyRect.anchoredPosition = returnPolicyPos;

        RectTransform shareRect = GameObject.Find("Share").GetComponent(typeof(RectTransform)) as RectTransform;
        Vector2 sharePos = shareRect.anchoredPosition;
        sharePos.y = shareRect.anchoredPosition.y + (140 + 86 * (amountMultipleVariety - 1));
        shareRect.anchoredPosition = sharePos;

        RectTransform tambahVarRect = GameObject.Find("Tambah_Variasi_Button").GetComponent(typeof(RectTransform)) as RectTransform;
        Vector2 tambahVarPos = tambahVarRect.anchoredPosition;
        // The add-variety button moves by 86 * (n - 1) only, without the 140, e.g. 172 for n = 3.
        tambahVarPos.y = tambahVarRect.anchoredPosition.y + (86 * (amountMultipleVariety - 1));
        tambahVarRect.anchoredPosition = tambahVarPos;

        RectTransform contentRect = GameObject.Find("Share").transform.parent.gameObject.GetComponent(typeof(RectTransform)) as RectTransform;
        Vector2 contentSize = contentRect.sizeDelta;
        // The content is the direct parent of Share, so Share must stay its child. Its height
        // shrinks by 86 * n, e.g. 258 for n = 3.
        contentSize.y = contentRect.sizeDelta.y - (86 * amountMultipleVariety);
        contentRect.sizeDelta = contentSize;

        // The panels are swapped only after the layout math; amountMultipleVariety is not reset
        // here.
        singleVariety.SetActive(true);
        multipleVariety.SetActive(false);
    }
}
