/*
 * Sets a particle effect's look or the object's position from two saved player settings,
 * "chooser1" and "chooser2", once when the object starts. Start caches the object's ParticleSystem
 * and then calls chooser. The inspector value whichOne picks the mode: mode 1 sets emission rate
 * and speed from "chooser1" and start colour from "chooser2", mode 2 sets only the colour, and
 * modes 3 and 4 move the object along x using "chooser1" or "chooser2".
 */
using System;
using UnityEngine;

[Serializable]
public class BurstChooser : MonoBehaviour
{
	public GameObject one;

	public GameObject two;

	public GameObject three;

	public GameObject four;

	public int whichOne;

	public int whichOne2;

	public GameObject target1;

	public ParticleSystem particle;

	public virtual void Start()
	{
		// The component is fetched before chooser runs because modes 1 and 2 write to it; modes 3
		// and 4 only touch the transform.
		particle = (ParticleSystem)gameObject.GetComponent(typeof(ParticleSystem));
		chooser();
	}

	/// <summary>
	/// A stored 0, which PlayerPrefs returns for a key never saved, is handled the same as 1. Any
	/// value outside 0 to 4 leaves the current settings unchanged.
	/// </summary>
	public virtual void chooser()
	{
		if (whichOne == 1)
		{
			if (PlayerPrefs.GetInt("chooser1") == 0 || PlayerPrefs.GetInt("chooser1") == 1)
			{
				particle.emissionRate = 60;
				particle.startSpeed = 0.97f;
			}
			else if (PlayerPrefs.GetInt("chooser1") == 2)
			{
				// From level 2 up, each level doubles the emission rate: 125, then 250, then 500
				// particles per second, with start speed rising from 1.5 to 2 to 4.
				particle.emissionRate = 125;
				particle.startSpeed = 1.5f;
			}
			else if (PlayerPrefs.GetInt("chooser1") == 3)
			{
				particle.emissionRate = 250;
				particle.startSpeed = 2;
			}
			else if (PlayerPrefs.GetInt("chooser1") == 4)
			{
				particle.emissionRate = 500;
				particle.startSpeed = 4f;
			}
			if (PlayerPrefs.GetInt("chooser2") == 0 || PlayerPrefs.GetInt("chooser2") == 1)
			{
				particle.startColor = new Color(1f, 1f, 0.44f);
			}
			else if (PlayerPrefs.GetInt("chooser2") == 2)
			{
				particle.startColor = Color.black;
			}
			else if (PlayerPrefs.GetInt("chooser2") == 3)
			{
				particle.startColor = Color.white;
			}
			else if (PlayerPrefs.GetInt("chooser2") == 4)
			{
				particle.startColor = Color.red;
			}
		}
		// Mode 2 uses the same colour table as mode 1 but leaves rate and speed at whatever the
		// ParticleSystem already has.
		if (whichOne == 2)
		{
			if (PlayerPrefs.GetInt("chooser2") == 0 || PlayerPrefs.GetInt("chooser2") == 1)
			{
				particle.startColor = new Color(1f, 1f, 0.44f);
			}
			else if (PlayerPrefs.GetInt("chooser2") == 2)
			{
				particle.startColor = Color.black;
			}
			else if (PlayerPrefs.GetInt("chooser2") == 3)
			{
				particle.startColor = Color.white;
			}
			else if (PlayerPrefs.GetInt("chooser2") == 4)
			{
				particle.startColor = Color.red;
			}
		}
		if (whichOne == 3)
		{
			if (PlayerPrefs.GetInt("chooser1") == 0 || PlayerPrefs.GetInt("chooser1") == 1)
			{
				// Transform.position returns a Vector3 struct, so x is changed on a copy and then
				// written back. y and z keep their current values.
				Vector3 position = transform.position;
				position.x = -5.47f;
				transform.position = position;
			}
			else if (PlayerPrefs.GetInt("chooser1") == 2)
			{
				Vector3 position = transform.position;
				position.x = -1.97f;
				transform.position = position;
			}
			else if (PlayerPrefs.GetInt("chooser1") == 3)
			{
				Vector3 position = transform.position;
				position.x = 1.35f;
				transform.position = position;
			}
			else if (PlayerPrefs.GetInt("chooser1") == 4)
			{
				Vector3 position = transform.position;
				position.x = 4.93f;
				transform.position = position;
			}
		}
		if (whichOne == 4)
		{
			if (PlayerPrefs.GetInt("chooser2") == 0 || PlayerPrefs.GetInt("chooser2") == 1)
			{
				Vector3 position = transform.position;
				position.x = -5.47f;
				transform.position = position;
			}
			else if (PlayerPrefs.GetInt("chooser2") == 2)
			{
				Vector3 position = transform.position;
				position.x = -1.97f;
				transform.position = position;
			}
			else if (PlayerPrefs.GetInt("chooser2") == 3)
			{
				Vector3 position = transform.position;
				position.x = 1.35f;
				transform.position = position;
			}
			else if (PlayerPrefs.GetInt("chooser2") == 4)
			{
				Vector3 position = transform.position;
				position.x = 4.93f;
				transform.position = position;
			}
		}
	}

	public virtual void Main()
	{
	}
}
