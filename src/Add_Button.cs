/*
 * Routes a button press: a logged-out user goes to the Login scene, a logged-in user with
 * incomplete shop details gets Shop Info loaded over Home, and anyone else toggles a menu object
 * while the button rotates. Start must run first to find All_Controller, whose prevSceneName is
 * set to "Home" before either scene change.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class Add_Button : MonoBehaviour {

	public GameObject toggled;
	private All_Controller allController;

	// Use this for initialization
	public void Start () {
		allController = (All_Controller)GameObject.Find ("All_Controller").GetComponent(typeof(All_Controller));
	}
	
	// Update is called once per frame
	public void Update () {
		
	}

	public void ShowToggledMenu(){

		if(PlayerPrefs.GetInt("IsLoggedIn") == 1){
			
			// Details count as incomplete if shop name, region or phone is empty or the text
			// "null", or if both shipping IDs are, so one shipping ID is enough.
			if(PlayerPrefs.GetString("Shop Name") == string.Empty || PlayerPrefs.GetString("Shop Name") == "null" ||
			   PlayerPrefs.GetString("Region ID") == string.Empty || PlayerPrefs.GetString("Region ID") == "null" ||
			   PlayerPrefs.GetString("Phone Number") == string.Empty || PlayerPrefs.GetString("Phone Number") == "null" ||
			   ((PlayerPrefs.GetString("Shipping ID 1") == string.Empty || PlayerPrefs.GetString("Shipping ID 1") == "null") &&
			    (PlayerPrefs.GetString("Shipping ID 2") == string.Empty || PlayerPrefs.GetString("Shipping ID 2") == "null"))){
				
				allController.prevSceneName = "Home";
				Application.LoadLevelAdditive("Shop Info");
				// Home is parented under All_Controller and then hidden, so it stays loaded
				// beneath Shop Info.
				GameObject.Find (allController.prevSceneName).transform.parent = allController.gameObject.transform;
				GameObject.Find (allController.prevSceneName).SetActive(false);

			}else{
				
				if(!toggled.active){
					// The rotation is relative, so the -135 here and the +135 on closing cancel
					// out.
					Holoville.HOTween.HOTween.To(gameObject.transform, 0.5f, "rotation", new Vector3(0,0,-135), true, EaseType.EaseOutBack, 0);
					toggled.SetActive(true);

				}else{
					Holoville.HOTween.HOTween.To(gameObject.transform, 0.5f, "rotation", new Vector3(0,0,135), true, EaseType.EaseOutBack, 0);
					toggled.SetActive(false);

				}

			}

		}else{
			
			allController.prevSceneName = "Home";
			Application.LoadLevel("Login");
			
		}





	}

}
