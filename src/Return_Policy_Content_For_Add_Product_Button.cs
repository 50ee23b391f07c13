/*
 * Handles a tap on one return-policy option. It copies the option's text into the dropdown's label
 * and into the add-product controller, then closes the list. It shows or hides the syarat block
 * depending on isTidak and resizes the layout to match.
 */
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;
using System;
using Holoville.HOTween;
using Holoville.HOTween.Core;

[Serializable]
public class Return_Policy_Content_For_Add_Product_Button : MonoBehaviour
{
	public GameObject text;
	public GameObject dropDown;
	public GameObject syarat;
	public GameObject share;
	public bool isTidak;
	
	private Add_Product_Camera_Controller addProductCameraController;
	
	public virtual void Start()
	{
		addProductCameraController = (Add_Product_Camera_Controller)GameObject.Find("Add_Product_Camera_Controller").GetComponent(typeof(Add_Product_Camera_Controller));	
	}
	
	public virtual void Update()
	{
	}
	
	/// <summary>
	/// The 366 shift is applied only when syarat actually changes visibility, so picking options
	/// repeatedly does not add up. Showing grows the dropdown's grandparent container by 366 and
	/// moves share down by 366: a height of 800 becomes 1166 and a share y of -100 becomes -466.
	/// Hiding reverses both.
	/// </summary>
	public virtual void AssignToDropDownText()
	{
		((Text)text.GetComponent(typeof(Text))).text = ((Text)this.gameObject.GetComponent(typeof(Text))).text;
		dropDown.SetActive(false);
		addProductCameraController.returnPolicyText = ((Text)this.gameObject.GetComponent(typeof(Text))).text;
		
		if (!isTidak)
		{
			// Only makes room when the terms block was hidden, mirroring the branch below.
			if (!syarat.active)
			{
				((RectTransform)dropDown.transform.parent.parent.gameObject.GetComponent(typeof(RectTransform))).sizeDelta = new Vector2(((RectTransform)dropDown.transform.parent.parent.gameObject.GetComponent(typeof(RectTransform))).sizeDelta.x, ((RectTransform)dropDown.transform.parent.parent.gameObject.GetComponent(typeof(RectTransform))).sizeDelta.y + 366);
				share.GetComponent<RectTransform>().anchoredPosition =new Vector2(share.GetComponent<RectTransform>().anchoredPosition.x, share.GetComponent<RectTransform>().anchoredPosition.y - 366);
			}
			syarat.SetActive(true);
		}
		else if (syarat.active)
		{
			share.GetComponent<RectTransform>().anchoredPosition = new Vector2(share.GetComponent<RectTransform>().anchoredPosition.x, share.GetComponent<RectTransform>().anchoredPosition.y + 366);
			((RectTransform)dropDown.transform.parent.parent.gameObject.GetComponent(typeof(RectTransform))).sizeDelta = new Vector2(((RectTransform)dropDown.transform.parent.parent.gameObject.GetComponent(typeof(RectTransform))).sizeDelta.x, ((RectTransform)dropDown.transform.parent.parent.gameObject.GetComponent(typeof(RectTransform))).sizeDelta.y - 366);
			syarat.SetActive(false);
		}
		else
		{
			// Already hidden with isTidak set, so the layout stays as it is.
			syarat.SetActive(false);
		}
	}
	
}
