/*
 * Shows a number of snack pack objects that grows with the "Snacks" value saved in PlayerPrefs.
 * Each frame, Update rereads that value and runs a chain of threshold checks in rising order.
 * Every check that passes sets all ten packs, so the last one to pass decides the final state.
 */
using System;
using UnityEngine;

[Serializable]
public class SnackPackDisplay : MonoBehaviour
{
	/// <summary>
	/// Packs are revealed in order from pack1 to pack10. All ten must be assigned, since any branch
	/// that runs touches every one of them.
	/// </summary>
	public GameObject pack1;

	public GameObject pack2;

	public GameObject pack3;

	public GameObject pack4;

	public GameObject pack5;

	public GameObject pack6;

	public GameObject pack7;

	public GameObject pack8;

	public GameObject pack9;

	public GameObject pack10;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Exactly zero hides everything. Values above zero but not above 1, such as 0.5 or exactly
		// 1, match no branch, and neither do negative values, so the packs keep whatever state
		// they had on the previous frame.
		if (PlayerPrefs.GetFloat("Snacks") == 0)
		{
			pack1.active = false;
			pack2.active = false;
			pack3.active = false;
			pack4.active = false;
			pack5.active = false;
			pack6.active = false;
			pack7.active = false;
			pack8.active = false;
			pack9.active = false;
			pack10.active = false;
		}
		// The checks are strict and not exclusive. For Snacks = 35 the >1, >10, >20 and >30 blocks
		// all run, and the >30 block runs last, leaving packs 1 to 4 visible. Exactly 10 still
		// shows only pack1.
		if (PlayerPrefs.GetFloat("Snacks") > 1)
		{
			pack1.active = true;
			pack2.active = false;
			pack3.active = false;
			pack4.active = false;
			pack5.active = false;
			pack6.active = false;
			pack7.active = false;
			pack8.active = false;
			pack9.active = false;
			pack10.active = false;
		}
		if (PlayerPrefs.GetFloat("Snacks") > 10)
		{
			pack1.active = true;
			pack2.active = true;
			pack3.active = false;
			pack4.active = false;
			pack5.active = false;
			pack6.active = false;
			pack7.active = false;
			pack8.active = false;
			pack9.active = false;
			pack10.active = false;
		}
		if (PlayerPrefs.GetFloat("Snacks") > 20)
		{
			pack1.active = true;
			pack2.active = true;
			pack3.active = true;
			pack4.active = false;
			pack5.active = false;
			pack6.active = false;
			pack7.active = false;
			pack8.active = false;
			pack9.active = false;
			pack10.active = false;
		}
		if (PlayerPrefs.GetFloat("Snacks") > 30)
		{
			pack1.active = true;
			pack2.active = true;
			pack3.active = true;
			pack4.active = true;
			pack5.active = false;
			pack6.active = false;
			pack7.active = false;
			pack8.active = false;
			pack9.active = false;
			pack10.active = false;
		}
		if (PlayerPrefs.GetFloat("Snacks") > 40)
		{
			pack1.active = true;
			pack2.active = true;
			pack3.active = true;
			pack4.active = true;
			pack5.active = true;
			pack6.active = false;
			pack7.active = false;
			pack8.active = false;
			pack9.active = false;
			pack10.active = false;
		}
		if (PlayerPrefs.GetFloat("Snacks") > 50)
		{
			pack1.active = true;
			pack2.active = true;
			pack3.active = true;
			pack4.active = true;
			pack5.active = true;
			pack6.active = true;
			pack7.active = false;
			pack8.active = false;
			pack9.active = false;
			pack10.active = false;
		}
		if (PlayerPrefs.GetFloat("Snacks") > 60)
		{
			pack1.active = true;
			pack2.active = true;
			pack3.active = true;
			pack4.active = true;
			pack5.active = true;
			pack6.active = true;
			pack7.active = true;
			pack8.active = false;
			pack9.active = false;
			pack10.active = false;
		}
		if (PlayerPrefs.GetFloat("Snacks") > 70)
		{
			pack1.active = true;
			pack2.active = true;
			pack3.active = true;
			pack4.active = true;
			pack5.active = true;
			pack6.active = true;
			pack7.active = true;
			pack8.active = true;
			pack9.active = false;
			pack10.active = false;
		}
		if (PlayerPrefs.GetFloat("Snacks") > 80)
		{
			pack1.active = true;
			pack2.active = true;
			pack3.active = true;
			pack4.active = true;
			pack5.active = true;
			pack6.active = true;
			pack7.active = true;
			pack8.active = true;
			pack9.active = true;
			pack10.active = false;
		}
		// Above 90 every pack is shown, and no higher value changes anything further.
		if (PlayerPrefs.GetFloat("Snacks") > 90)
		{
			pack1.active = true;
			pack2.active = true;
			pack3.active = true;
			pack4.active = true;
			pack5.active = true;
			pack6.active = true;
			pack7.active = true;
			pack8.active = true;
			pack9.active = true;
			pack10.active = true;
		}
	}
}
