/*
 * Holds a fixed array of 5000 sprite slots, initially all null.
 */
using UnityEngine;
using System;

[Serializable]
public class Thumbnail
{

	public UnityEngine.Sprite[] thumbnail;
	public Thumbnail ()
	{
		this.thumbnail = new UnityEngine.Sprite[5000];
	}
}
