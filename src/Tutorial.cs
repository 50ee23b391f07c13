/*
 * Reads the HasPlayed flag at Start; on first play StartTutorial sets it and hides this renderer.
 */
using UnityEngine;

[System.Serializable]
public class Tutorial : MonoBehaviour
{
	public int hasPlayed;

	public virtual void Start()
	{
		hasPlayed = PlayerPrefs.GetInt("HasPlayed");
	}

	public virtual void StartTutorial()
	{
		if (hasPlayed == 0) {
			PlayerPrefs.SetInt("HasPlayed", 1);
			GetComponent<Renderer>().enabled = false;
		}
	}
}
