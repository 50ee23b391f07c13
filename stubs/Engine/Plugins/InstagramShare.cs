// Plain stand-in for the Instagram share plugin on the All_Controller object: it keeps the text and picture
// it is given and logs the share (there is no Instagram app here).
using UnityEngine;

public class InstagramShare : MonoBehaviour
{
	public string sharedText;
	public Texture2D sharedImage;

	public void SetTextToInstagram(string text) => sharedText = text;

	public void SetImageToInstagram(Texture2D image)
	{
		sharedImage = image;
		Debug.Log("[instagram] shared \"" + sharedText + "\" with a " + image.width + "x" + image.height + " picture");
	}
}
