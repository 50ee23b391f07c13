/*
 * Turns a captured texture into a sprite and sends it to wherever the photo was requested from.
 * All_Controller holds the sprite and the scene that opened the camera. For the "Add Product"
 * scene, id picks a thumbnail slot on whichever add-product controller is loaded. For any other
 * scene, the sprite goes to this GameObject by message.
 */
using UnityEngine;

[System.Serializable]
public class Take_Photo : MonoBehaviour {

	/// <summary>
	/// Slot number; 0 opens the camera scene and -1 targets slot 0 without loading a scene.
	/// AssignID sets it.
	/// </summary>
	public int id;
	public GameObject confirmation;

	private All_Controller allController;

	public void Start () {
		allController = GameObject.Find("All_Controller").GetComponent<All_Controller>();
	}
	
	public void Update () {
	}
	
	public void AssignToTakenPhotoImage(Texture texture) {
		// A direct cast, so any texture that is not a Texture2D throws here.
		Texture2D photo = (Texture2D)texture;
		// The rect covers the whole image and the pivot is its centre, so nothing is cropped.
		Sprite sprite = Sprite.Create(photo, new Rect(0, 0, photo.width, photo.height), new Vector2(0.5f, 0.5f));

		Debug.Log("Lebar gambar: " + photo.width);
		Debug.Log("Tinggi gambar: " + photo.height);

		allController.takenImage = sprite;

		if (allController.prevTakeImageScene == "Add Product") {

			// -1 and 0 both record slot 0, so takenImageID is never negative.
			if (id == -1)
				allController.takenImageID = 0;
			else
				allController.takenImageID = id;

			if (id == 0) {
				allController.isEdit = false;
				Application.LoadLevel("Add Product - Camera");
			} else if (id == -1) {
				// Either controller is updated only if it is loaded, and both are updated if both
				// are. For example, id 3 writes takenImage[3] and calls SetThumbnail(3).
				if (GameObject.Find("Add_Product_Camera_Controller")) {
					GameObject.Find("Add_Product_Camera_Controller").GetComponent<Add_Product_Camera_Controller>().takenImage[0] = allController.takenImage;
					GameObject.Find("Add_Product_Camera_Controller").GetComponent<Add_Product_Camera_Controller>().SetThumbnail(0);
				}
				if (GameObject.Find("Add_Product_Socmed_Controller")) {
					GameObject.Find("Add_Product_Socmed_Controller").GetComponent<Add_Product_Socmed_Controller>().takenImage[0] = allController.takenImage;
					GameObject.Find("Add_Product_Socmed_Controller").GetComponent<Add_Product_Socmed_Controller>().SetThumbnail(0);
				}
			} else {
				if (GameObject.Find("Add_Product_Camera_Controller")) {
					GameObject.Find("Add_Product_Camera_Controller").GetComponent<Add_Product_Camera_Controller>().takenImage[id] = allController.takenImage;
					GameObject.Find("Add_Product_Camera_Controller").GetComponent<Add_Product_Camera_Controller>().SetThumbnail(id);
				}
				if (GameObject.Find("Add_Product_Socmed_Controller")) {
					GameObject.Find("Add_Product_Socmed_Controller").GetComponent<Add_Product_Socmed_Controller>().takenImage[id] = allController.takenImage;
					GameObject.Find("Add_Product_Socmed_Controller").GetComponent<Add_Product_Socmed_Controller>().SetThumbnail(id);
				}
			}

		} else {
			// The name must match a method on a component of this GameObject.
			gameObject.SendMessage("setTakenImage", sprite);
		}
	}
	
	public void AssignID(int idx) {
		id = idx;
	}
}
