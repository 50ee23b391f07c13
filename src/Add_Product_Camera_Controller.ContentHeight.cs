/*
 * Resizes the scroll content's height to fit the variety rows plus fixed extra space, which grows
 * when the pre-order or return-policy choice reads "Ya".
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Add_Product_Camera_Controller : MonoBehaviour
{
	public virtual void UpdateContentHeight()
	{
		print("hihhihihi " + amountMultipleVariety);
		float additional = 2684;
		if (preOrderChosenText.text == "Ya")
		{
			additional += 200;
		}

		if (returnPolicyChosenText.text == "Ya")
		{
			additional += 366;
		}

		// Each variety adds 100 units; for example, 3 varieties with both options "Ya" give 300 +
		// 2684 + 200 + 366 = 3550.
		float totalAmount = (amountMultipleVariety * 100) + additional;
		// Vector2 is a struct, so this is a copy that must be assigned back; only the height
		// changes and the width is kept.
		Vector2 sizeDelta = ((RectTransform) scrollContent.GetComponent(typeof(RectTransform))).sizeDelta;
		sizeDelta.y = totalAmount;
		((RectTransform) scrollContent.GetComponent(typeof(RectTransform))).sizeDelta = sizeDelta;
	}
}
