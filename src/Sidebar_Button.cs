/*
 * Opens and closes a sidebar by tweening the content transform's position with HOTween over 0.25
 * seconds, between x = 0 and an open x derived from the screen's aspect ratio. While open, this
 * object's RectTransform height is set to 5000, and while closed to 126. Neither method keeps a
 * flag; each reads the content's current x to decide whether the menu counts as open.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using Holoville.HOTween;

[Serializable]
public class Sidebar_Button : MonoBehaviour
{
	public GameObject content;
	
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void ShowAndHideSidebarMenu()
	{
		// This equals 5.93 + 0.01 × (1280 × width / height − 720). It gives 5.93 on any 9:16
		// portrait screen and 8.33 at 768x1024.
		float openX = 5.93f + 0.01f * (1280f / ((float)Screen.height / Screen.width) - 720f);
		// The threshold sits 0.43 below the open position (5.5 at 720x1280) so that an open menu
		// counts as open. A menu caught mid-tween under it counts as closed.
		if (content.transform.position.x < openX - 0.43f)
		{
			TweenParms parms = new TweenParms();
			Vector3 endValue = new Vector3(openX, 0f, 0f);
			parms.Prop("position", endValue);
			parms.Ease(EaseType.EaseOutBack);
			HOTween.To(content.transform, 0.25f, parms);
			// sizeDelta is a struct copy, so the changed value has to be assigned back for the
			// height to take effect.
			Vector2 sizeDelta = (gameObject.GetComponent(typeof(RectTransform)) as RectTransform).sizeDelta;
			sizeDelta.y = 5000;
			(gameObject.GetComponent(typeof(RectTransform)) as RectTransform).sizeDelta = sizeDelta;
		}
		else
		{
			TweenParms parms = new TweenParms();
			Vector3 endValue = new Vector3(0f, 0f, 0f);
			parms.Prop("position", endValue);
			parms.Ease(EaseType.EaseOutBack);
			HOTween.To(content.transform, 0.25f, parms);
			Vector2 sizeDelta = (gameObject.GetComponent(typeof(RectTransform)) as RectTransform).sizeDelta;
			sizeDelta.y = 126;
			(gameObject.GetComponent(typeof(RectTransform)) as RectTransform).sizeDelta = sizeDelta;
		}
	}

	public virtual void HideSideBarMenu()
	{
		float openX = 5.93f + 0.01f * (1280f / ((float)Screen.height / Screen.width) - 720f);
		// Same threshold test as the toggle, but it only closes, using EaseInBack. A menu already
		// below the threshold is left untouched.
		if (content.transform.position.x >= openX - 0.43f)
		{
			TweenParms parms = new TweenParms();
			Vector3 endValue = new Vector3(0f, 0f, 0f);
			parms.Prop("position", endValue);
			parms.Ease(EaseType.EaseInBack);
			HOTween.To(content.transform, 0.25f, parms);
			Vector2 sizeDelta = (gameObject.GetComponent(typeof(RectTransform)) as RectTransform).sizeDelta;
			sizeDelta.y = 126;
			(gameObject.GetComponent(typeof(RectTransform)) as RectTransform).sizeDelta = sizeDelta;
		}
	}

	public virtual void Main()
	{
	}
}
