// Plain stand-in for the Instagram share plugin on the All_Controller object: it keeps the text it is given and
// logs the share with the picture's size (there is no Instagram app here).
using UnityEngine;

public class InstagramShare : MonoBehaviour
{
	public string sharedText;

	public void SetTextToInstagram(string text) => sharedText = text;

	public void SetImageToInstagram(Texture2D image) =>
		Debug.Log("[instagram] shared \"" + sharedText + "\" with a " + image.width + "x" + image.height + " picture");
}
