/*
 * Collects registration details from four input fields, checks them, and posts them to the
 * server's register endpoint. On success it stores the returned account in PlayerPrefs and moves
 * to the Home scene. Update copies each field's text into the public string fields every frame,
 * and validateInput and registerUser read only those copies. OnRegisterClicked starts the
 * registerUser coroutine only when validateInput returns true. After saving the account data,
 * SaveUserInfoToPlayerPrefs asks the shared All_Controller to clear its stack and push Home.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using SimpleJSON;
using System;
using System.Text.RegularExpressions;
using Holoville.HOTween;
using Holoville.HOTween.Core;

[Serializable]
public class Register_Controller : MonoBehaviour
{
	public GameObject loadingIcon;
	public GameObject shadow;
	public GameObject toast;
	public string usernameText;
	public string passwordText;
	public string fullnameText;
	public string confirmPasswordText;
	public InputField username;
	public InputField password;
	public InputField confirmPassword;
	public InputField fullname;
	public GameObject checkedList;
	public GameObject uncheckedList;
	public bool isSyaratOn;
	public GoogleAnalyticsV3 googleAnalytics;
	
	/// <summary>
	/// Found by GameObject name in Start, so a scene object called All_Controller must exist before
	/// Back or a successful registration runs.
	/// </summary>
	private All_Controller allController;

	public virtual void Start()
	{
	
		allController = (All_Controller)GameObject.Find("All_Controller").GetComponent(typeof(All_Controller));
		googleAnalytics.LogScreen("Register");
	}
	
	/// <summary>
	/// Validation sees the input as it was at the last Update, and the Escape key acts as the back
	/// action.
	/// </summary>
	public virtual void Update()
	{
		usernameText = username.text;
		passwordText = password.text;
		confirmPasswordText = confirmPassword.text;
		fullnameText = fullname.text;
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Back();
		}
	}
	
	public virtual void Back()
	{
		allController.BackOverlay();
	}
	
	/// <summary>
	/// Flips the flag and shows exactly one of the two checklist images, keeping the visible image
	/// in step with isSyaratOn, which validateInput requires to be true.
	/// </summary>
	public virtual void ToggleChecklist()
	{
		if (!isSyaratOn)
		{
			isSyaratOn = true;
			checkedList.SetActive(true);
			uncheckedList.SetActive(false);
		}
		else if (isSyaratOn)
		{
			isSyaratOn = false;
			checkedList.SetActive(false);
			uncheckedList.SetActive(true);
		}
	}
	
	public virtual void OnRegisterClicked()
	{
		if (validateInput())
		{
			StartCoroutine(registerUser());
		}
	}
	
	public virtual void OnSyaratKetentuanClicked()
	{
		Application.OpenURL("https://sylelin.com/syarat_ketentuan");
	}
	
	/// <summary>
	/// Checks run in a fixed order, and the first failure shows one toast and returns false. The
	/// match check comes first, so passwords abc and abd fail as mismatched. Two passwords of only
	/// spaces match, then fail the trimmed-empty check.
	/// </summary>
	public virtual bool validateInput()
	{
		if (!string.Equals(passwordText, this.confirmPasswordText))
		{
			StartCoroutine(BasicFunctions.ShowToastScale1("Maaf password sama confirm password belum sama"));
			return false;
		}
		else if (passwordText.Trim() == string.Empty)
		{
			StartCoroutine(BasicFunctions.ShowToastScale1("Harap masukkan password kamu :)"));
			return false;
		}
		else if (confirmPasswordText.Trim() == string.Empty)
		{
			StartCoroutine(BasicFunctions.ShowToastScale1("Mohon ulangi password kamu, kami butuh untuk memastikan :)"));
			return false;
		}
		else if (fullnameText.Trim() == string.Empty)
		{
			StartCoroutine(BasicFunctions.ShowToastScale1("Masukkan nama kamu"));
			return false;
		}
		else if (usernameText.Trim() == string.Empty)
		{
			StartCoroutine(BasicFunctions.ShowToastScale1("Masukkan email kamu ya :)"));
			return false;
		}
		else if (!isSyaratOn)
		{
			StartCoroutine(BasicFunctions.ShowToastScale1("Pastikan kamu menyetujui syarat dan ketentuan"));
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// The loading icon and shadow overlay are shown for the request and hidden on every outcome. A
	/// network error shows the error text. Otherwise the JSON reply succeeds when status is the
	/// number 200 or the string success, and anything else shows the reply's message field.
	/// </summary>
	public virtual IEnumerator registerUser()
	{
		loadingIcon.SetActive(true);
		shadow.SetActive(true);
		
		WWWForm form = new WWWForm();
		form.AddField("email", this.usernameText);
		form.AddField("password", this.passwordText);
		form.AddField("confirm-password", this.confirmPasswordText);
		form.AddField("fullname", this.fullnameText);
		
		var register_post = new WWW(SylelinPath.server + "/user/register", form);
		yield return register_post;
		if (!string.IsNullOrEmpty(register_post.error))
		{
			print(register_post.error);
			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			StartCoroutine(BasicFunctions.ShowErrorToast(register_post.error));
		}
		else
		{
			loadingIcon.SetActive(false);
			shadow.SetActive(false);
			
			var json = JSON.Parse(register_post.text);
			if (json["status"].AsInt == 200 || json["status"].Value == "success")
			{
				// Only the part of the Set-Cookie header before the first semicolon is kept, which
				// drops attributes such as path or expiry.
				var cookie = Regex.Split(register_post.responseHeaders["SET-COOKIE"], ";");
				SaveUserInfoToPlayerPrefs(json, cookie);
			}
			else
			{
				loadingIcon.SetActive(false);
				shadow.SetActive(false);
				StartCoroutine(BasicFunctions.ShowToastScale1(json["message"].Value));
			}
		}
	}
	
	/// <summary>
	/// Every PlayerPrefs value, including the logged-in flag, is written before the navigation
	/// stack is reset and Home is pushed.
	/// </summary>
	public virtual void SaveUserInfoToPlayerPrefs(JSONNode json, string[] cookie)
	{
		PlayerPrefs.SetString("User Regular ID", json["data"]["_id"].Value);
		PlayerPrefs.SetString("Email", json["data"]["email"].Value);
		PlayerPrefs.SetString("Fullname", json["data"]["fullname"].Value);
		PlayerPrefs.SetString("Shop Name", json["data"]["others"]["shop_name"].Value);
		
		// Each shipping entry is compared against two fixed IDs. A match is saved under slot 1 or
		// slot 2, and any other ID is not stored. The loop counts from 1 and indexes with i - 1.
		for (int i = 1; i <= json["data"]["others"]["shipping_id"].Count; i++)
		{
			if (json["data"]["others"]["shipping_id"][i - 1].Value == "54087faabaede1be0b000001")
			{
				PlayerPrefs.SetString("Shipping ID 1", json["data"]["others"]["shipping_id"][i - 1].Value);
			}
			else if (json["data"]["others"]["shipping_id"][i - 1].Value == "5405c038ace83c4304ec0caf")
			{
				PlayerPrefs.SetString("Shipping ID 2", json["data"]["others"]["shipping_id"][i - 1].Value);
			}
			
			Debug.Log("shipping id " + PlayerPrefs.GetString("Shipping ID " + i));
		}
		
		PlayerPrefs.SetString("Password", json["data"]["password"].Value);
		PlayerPrefs.SetString("Email Verified", json["data"]["others"]["email_verified"].Value);
		PlayerPrefs.SetString("Seller Active", json["data"]["others"]["isActiveSeller"].Value);
		
		// Each social-account field is written only when its node passes the null check, so
		// otherwise a value saved earlier under the same key stays in place.
		if (json["data"]["others"]["twitterID"] != null)
		{
			PlayerPrefs.SetString("Twitter ID", json["data"]["others"]["twitterID"].Value);
		}
		
		if (json["data"]["others"]["twitterAccessToken"] != null)
		{
			PlayerPrefs.SetString("Twitter Access Token", json["data"]["others"]["twitterAccessToken"].Value);
		}
		
		if (json["data"]["others"]["twitterTokenSecret"] != null)
		{
			PlayerPrefs.SetString("Twitter Access Token Secret", json["data"]["others"]["twitterTokenSecret"].Value);
		}
		
		if (json["data"]["others"]["instagramID"] != null)
		{
			PlayerPrefs.SetString("Instagram ID", json["data"]["others"]["instagramID"].Value);
		}

		if (json["data"]["others"]["instagramUsername"] != null)
		{
			PlayerPrefs.SetString("Instagram Username", json["data"]["others"]["instagramUsername"].Value);
		}
		
		if (json["data"]["others"]["instagramAccessToken"] != null)
		{
			PlayerPrefs.SetString("Instagram Access Token", json["data"]["others"]["instagramAccessToken"].Value);
		}
		
		if (json["data"]["others"]["fbAccessToken"] != null)
		{
			PlayerPrefs.SetString("FB Access Token", json["data"]["others"]["fbAccessToken"].Value);
		}
		
		if (json["data"]["others"]["fbID"] != null)
		{
			PlayerPrefs.SetString("FB User ID", json["data"]["others"]["fbID"].Value);
		}
		
		if (json["data"]["others"]["fbUsername"] != null)
		{
			PlayerPrefs.SetString("FB Username", json["data"]["others"]["fbUsername"].Value);
		}
		
		PlayerPrefs.SetString("Phone Number", json["data"]["profiles"]["phone"].Value);
		PlayerPrefs.SetString("Region ID", json["data"]["profiles"]["region_id"].Value);
		PlayerPrefs.SetString("Description", json["data"]["profiles"]["description"].Value);
		PlayerPrefs.SetString("Profile Picture Url", json["data"]["profiles"]["pict"].Value);
		PlayerPrefs.SetString("Cookie", cookie[0]);
		PlayerPrefs.SetInt("IsLoggedIn", 1);
		
		allController.Clear();
		allController.PushScene("Home", null);
	}
	
	/// <summary>
	/// Sizes the toast to its text, fades it in, holds it for two seconds, then fades it out. The
	/// height is 44 plus a third of the text's preferred height, so a preferred height of 60 gives
	/// 64.
	/// </summary>
	public virtual IEnumerator ShowToast(string message)
	{
		((Text)toast.transform.Find("Toast_Text").gameObject.GetComponent(typeof(Text))).text = message;
		print("Layout vertikal toast: " + ((Text)toast.transform.Find("Toast_Text").gameObject.GetComponent(typeof(Text))).preferredHeight / 3);
		var toastHeight = 44 + (((Text)toast.transform.Find("Toast_Text").gameObject.GetComponent(typeof(Text))).preferredHeight / 3);
		
		((RectTransform)toast.GetComponent(typeof(RectTransform))).sizeDelta = new Vector2(((RectTransform)toast.GetComponent(typeof(RectTransform))).sizeDelta.x, toastHeight);
		HOTween.To((Image)toast.GetComponent(typeof(Image)), 0.5f, "color", new Color(0.474526f, 0.7725025f, 0.6588237f, 1), false, Holoville.HOTween.EaseType.EaseOutBack, 0);
		
		yield return new WaitForSeconds(2f);
		
		// The text is cleared as the fade-out starts, not after its half second.
		HOTween.To((Image)toast.GetComponent(typeof(Image)), 0.5f, "color", new Color(0.474526f, 0.7725025f, 0.6588237f, 0), false, Holoville.HOTween.EaseType.EaseOutBack, 0);		
		((Text)toast.transform.Find("Toast_Text").gameObject.GetComponent(typeof(Text))).text = string.Empty;
	}
	
}
