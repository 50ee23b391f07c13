// Plain stand-in for the native camera/gallery picker: it reads the image file named by the setting
// PICKER_IMAGE (a white 640x480 picture when unset) and hands it to Take_Photo.AssignToTakenPhotoImage on its object.
using System.Collections;
using System.IO;
using UnityEngine;

public class ImagePicker : MonoBehaviour
{
	public void GetImageFromCamera() => StartCoroutine(Deliver("camera"));

	public void GetImageFromGallery() => StartCoroutine(Deliver("gallery"));

	IEnumerator Deliver(string source)
	{
		yield return null;
		string file = Settings.Get("PICKER_IMAGE", "");
		var texture = new Texture2D(640, 480, TextureFormat.RGBA32, false);
		if (file.Length > 0) texture.LoadImage(File.ReadAllBytes(file));
		Debug.Log("[picker] " + source + " picture " + texture.width + "x" + texture.height);
		gameObject.SendMessage("AssignToTakenPhotoImage", texture);
	}
}
