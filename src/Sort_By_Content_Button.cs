/*
 * Shows which sort option is selected by switching four pairs of chosen and unchosen button
 * objects according to sortByText, then passes that value on to the Filter_Controller. Start looks
 * up that controller by object name, so AssignSortBy must not run before Start has run.
 */
using System;

[global::System.Serializable]
public class Sort_By_Content_Button : global::UnityEngine.MonoBehaviour
{
	public global::UnityEngine.GameObject populerChosenButton;

	public global::UnityEngine.GameObject populerUnchosenButton;

	public global::UnityEngine.GameObject terbaruChosenButton;

	public global::UnityEngine.GameObject terbaruUnchosenButton;

	public global::UnityEngine.GameObject hargaTermurahChosenButton;

	public global::UnityEngine.GameObject hargaTermurahUnchosenButton;

	public global::UnityEngine.GameObject hargaTermahalChosenButton;

	public global::UnityEngine.GameObject hargaTermahalUnchosenButton;

	/// <summary>
	/// Only "popular", "new", "price" and "price_desc" change the buttons; any other value, or
	/// null, leaves them as they were.
	/// </summary>
	public string sortByText;

	private global::Filter_Controller filterController;

	public virtual void Start()
	{
		// GameObject.Find returns null when no active object has this name, and calling
		// GetComponent on that null throws.
		filterController = (global::Filter_Controller)global::UnityEngine.GameObject.Find("Filter_Controller").GetComponent(typeof(global::Filter_Controller));
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Each recognized value turns on one chosen button and the unchosen buttons of the other
	/// three, so exactly one option looks selected.
	/// </summary>
	public virtual void AssignSortBy()
	{
		if (string.Equals(sortByText, "popular"))
		{
			populerChosenButton.SetActive(true);
			populerUnchosenButton.SetActive(false);
			terbaruChosenButton.SetActive(false);
			terbaruUnchosenButton.SetActive(true);
			hargaTermurahChosenButton.SetActive(false);
			hargaTermurahUnchosenButton.SetActive(true);
			hargaTermahalChosenButton.SetActive(false);
			hargaTermahalUnchosenButton.SetActive(true);
		}
		else
		{
			if (string.Equals(sortByText, "new"))
			{
				populerChosenButton.SetActive(false);
				populerUnchosenButton.SetActive(true);
				terbaruChosenButton.SetActive(true);
				terbaruUnchosenButton.SetActive(false);
				hargaTermurahChosenButton.SetActive(false);
				hargaTermurahUnchosenButton.SetActive(true);
				hargaTermahalChosenButton.SetActive(false);
				hargaTermahalUnchosenButton.SetActive(true);
			}
			else
			{
				if (string.Equals(sortByText, "price"))
				{
					populerChosenButton.SetActive(false);
					populerUnchosenButton.SetActive(true);
					terbaruChosenButton.SetActive(false);
					terbaruUnchosenButton.SetActive(true);
					hargaTermurahChosenButton.SetActive(true);
					hargaTermurahUnchosenButton.SetActive(false);
					hargaTermahalChosenButton.SetActive(false);
					hargaTermahalUnchosenButton.SetActive(true);
				}
				else
				{
					if (string.Equals(sortByText, "price_desc"))
					{
						populerChosenButton.SetActive(false);
						populerUnchosenButton.SetActive(true);
						terbaruChosenButton.SetActive(false);
						terbaruUnchosenButton.SetActive(true);
						hargaTermurahChosenButton.SetActive(false);
						hargaTermurahUnchosenButton.SetActive(true);
						hargaTermahalChosenButton.SetActive(true);
						hargaTermahalUnchosenButton.SetActive(false);
					}
				}
			}
		}
		// The value is copied even when it matched no case, so the filter can receive a value the
		// buttons do not show.
		filterController.sortByText = ((global::Sort_By_Content_Button)gameObject.GetComponent(typeof(global::Sort_By_Content_Button))).sortByText;
	}

	public virtual void Main()
	{
	}
}
