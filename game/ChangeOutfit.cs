/*
 * Shows one of six outfit sprites on this object's SpriteRenderer, chosen by the saved
 * "whichOutfit" value. Start caches the renderer and applies the saved choice. change repeats the
 * same lookup, which lets the sprite be refreshed after the value changes.
 */
using System;
using UnityEngine;

[Serializable]
public class ChangeOutfit : MonoBehaviour
{
	public int whichOutfit;

	public Sprite starter;

	public Sprite casual;

	public Sprite maid;

	public Sprite school;

	public Sprite swimsuit;

	public Sprite idol;

	public SpriteRenderer spot1tex;

	public virtual void Start()
	{
		spot1tex = (SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer));
		// An unsaved key reads as 0 and shows starter. Values outside 0 to 5 leave the sprite the
		// renderer already had.
		if (PlayerPrefs.GetInt("whichOutfit") == 0)
		{
			spot1tex.sprite = starter;
		}
		if (PlayerPrefs.GetInt("whichOutfit") == 1)
		{
			spot1tex.sprite = casual;
		}
		if (PlayerPrefs.GetInt("whichOutfit") == 2)
		{
			spot1tex.sprite = maid;
		}
		if (PlayerPrefs.GetInt("whichOutfit") == 3)
		{
			spot1tex.sprite = school;
		}
		if (PlayerPrefs.GetInt("whichOutfit") == 4)
		{
			spot1tex.sprite = swimsuit;
		}
		if (PlayerPrefs.GetInt("whichOutfit") == 5)
		{
			spot1tex.sprite = idol;
		}
	}

	/// <summary>
	/// This uses the renderer cached in Start instead of fetching it, so it must not be called
	/// before Start has run.
	/// </summary>
	public virtual void change()
	{
		if (PlayerPrefs.GetInt("whichOutfit") == 0)
		{
			spot1tex.sprite = starter;
		}
		if (PlayerPrefs.GetInt("whichOutfit") == 1)
		{
			spot1tex.sprite = casual;
		}
		if (PlayerPrefs.GetInt("whichOutfit") == 2)
		{
			spot1tex.sprite = maid;
		}
		if (PlayerPrefs.GetInt("whichOutfit") == 3)
		{
			spot1tex.sprite = school;
		}
		if (PlayerPrefs.GetInt("whichOutfit") == 4)
		{
			spot1tex.sprite = swimsuit;
		}
		if (PlayerPrefs.GetInt("whichOutfit") == 5)
		{
			spot1tex.sprite = idol;
		}
	}

	public virtual void Main()
	{
	}
}
