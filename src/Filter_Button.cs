using UnityEngine;

[System.Serializable]
public class Filter_Button : MonoBehaviour
{		
	private All_Controller allController;
	public void Start()
	{
		allController = (All_Controller)GameObject.Find("All_Controller").GetComponent(typeof(All_Controller));				
	}
	public void Update()
	{	
	}
	public void GoToFilter()
	{
		// Passes the current category on to the Filter overlay, so its sub-category list opens for
		// that category; index is always 7.
		allController.PushOverlay("Filter", "{category:" + allController.GetParams()["category"].Value + ", index:7}");
	}
	public void GoToFilterFromHome()
	{
		// As a search from Home: Filter lists the top-level categories and Apply shows slot 7.
		allController.PushOverlay("Filter", "{category:533d863b2fda8bd83680cc95, index:7}");
	}
	public void Main()
	{
	}
}
