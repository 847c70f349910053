/// <summary>
/// Draws an advertising bar for TV, newspaper and billboard ads, with all state kept in
/// PlayerPrefs: "Money" and a day counter per ad. An ad's button appears when money is above its
/// price and its counter is 0. Clicking it opens a confirm row, and confirming deducts the price
/// and sets the counter to 7, 5 or 3 days. An active counter is shown as days left; otherwise, when
/// money is too low, the shortfall is shown. The whole bar is hidden while the Control component's
/// black object is active or dateplaying is true.
/// </summary>
[System.Serializable]
public class upgrades : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// The open flags choose which confirm row is drawn; opening TV or newspaper closes the other
	/// two rows, and the billboard's Cancel closes all three.
	/// </summary>
	public UnityEngine.Texture tvtex;

	public bool opentv;

	public UnityEngine.Texture newspapertex;

	public bool opennewspaper;

	public UnityEngine.Texture billboardtex;

	public bool openbillboard;

	/// <summary>
	/// needed1 to needed3 are recomputed on every GUI pass as the dollars still missing for the
	/// newspaper, billboard and TV ads.
	/// </summary>
	public int needed1 = 1;

	public int needed2 = 2;

	public int needed3 = 3;

	public upgrades()
	{
	}

	public virtual void Start()
	{
	}

	/// <summary>
	/// Resets any counter that reads negative or NaN to 0, so the == 0 checks in OnGUI can offer
	/// that ad again.
	/// </summary>
	public virtual void Update()
	{
		if (!(UnityEngine.PlayerPrefs.GetFloat("UsedNews") >= 0))
		{
			UnityEngine.PlayerPrefs.SetFloat("UsedNews", 0);
		}
		if (!(UnityEngine.PlayerPrefs.GetFloat("UsedTV") >= 0))
		{
			UnityEngine.PlayerPrefs.SetFloat("UsedTV", 0);
		}
		if (!(UnityEngine.PlayerPrefs.GetFloat("UsedBillBoard") >= 0))
		{
			UnityEngine.PlayerPrefs.SetFloat("UsedBillBoard", 0);
		}
	}

	public virtual void OnGUI()
	{
		// The Control component is looked up by name on every GUI pass; its black object and
		// dateplaying flag decide whether the bar is drawn.
		Control control = (Control)gameObject.GetComponent("Control");
		if (!control.black.active && !control.dateplaying)
		{
			UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 230, UnityEngine.Screen.height - 100, 400, 100), string.Empty);
			// The TV ad is offered only while money is above 500 and no TV ad is running; every
			// confirm row is drawn at the same spot above the bar.
			if (!(UnityEngine.PlayerPrefs.GetFloat("Money") <= 500) && UnityEngine.PlayerPrefs.GetFloat("UsedTV") == 0 && UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 230, UnityEngine.Screen.height - 95, 100, 100), new UnityEngine.GUIContent(string.Empty, tvtex)))
			{
				opentv = true;
				opennewspaper = false;
				openbillboard = false;
			}
			if (opentv == true)
			{
				// Confirming sets the counter to 7, and a nonzero counter hides the TV button
				// until the counter returns to 0.
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 230, UnityEngine.Screen.height - 125, 250, 25), "7 Days - 10x Sales for $500"))
				{
					opentv = false;
					UnityEngine.PlayerPrefs.SetFloat("Money", UnityEngine.PlayerPrefs.GetFloat("Money") - 500);
					UnityEngine.PlayerPrefs.SetFloat("UsedTV", 7);
				}
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + 20, UnityEngine.Screen.height - 125, 150, 25), "Cancel Ad Order"))
				{
					opentv = false;
				}
			}
			if (!(UnityEngine.PlayerPrefs.GetFloat("Money") <= 200) && UnityEngine.PlayerPrefs.GetFloat("UsedNews") == 0 && UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 75, UnityEngine.Screen.height - 95, 100, 100), new UnityEngine.GUIContent(string.Empty, newspapertex)))
			{
				opennewspaper = true;
				opentv = false;
				openbillboard = false;
			}
			if (opennewspaper == true)
			{
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 230, UnityEngine.Screen.height - 125, 250, 25), "5 Days - 5x Sales for $200"))
				{
					opennewspaper = false;
					UnityEngine.PlayerPrefs.SetFloat("Money", UnityEngine.PlayerPrefs.GetFloat("Money") - 200);
					UnityEngine.PlayerPrefs.SetFloat("UsedNews", 5);
				}
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + 20, UnityEngine.Screen.height - 125, 150, 25), "Cancel Ad Order"))
				{
					opennewspaper = false;
				}
			}
			// The billboard is offered above $45; unlike the other two buttons, this one leaves
			// the other open flags as they are.
			if (!(UnityEngine.PlayerPrefs.GetFloat("Money") <= 45) && UnityEngine.PlayerPrefs.GetFloat("UsedBillBoard") == 0 && UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + 70, UnityEngine.Screen.height - 95, 100, 100), new UnityEngine.GUIContent(string.Empty, billboardtex)))
			{
				openbillboard = true;
			}
			if (openbillboard == true)
			{
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 230, UnityEngine.Screen.height - 125, 250, 25), "3 Days - 2x Sales for $45"))
				{
					openbillboard = false;
					UnityEngine.PlayerPrefs.SetFloat("Money", UnityEngine.PlayerPrefs.GetFloat("Money") - 45);
					UnityEngine.PlayerPrefs.SetFloat("UsedBillBoard", 3);
				}
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + 20, UnityEngine.Screen.height - 125, 150, 25), "Cancel Ad Order"))
				{
					openbillboard = false;
					opentv = false;
					opennewspaper = false;
				}
			}
			// Each running ad shows its remaining days in place of its button, for example "5 Days
			// Left".
			if (!(UnityEngine.PlayerPrefs.GetFloat("UsedNews") <= 0))
			{
				UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 70, UnityEngine.Screen.height - 95, 100, 100), Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.PlayerPrefs.GetFloat("UsedNews"), " Days Left"));
			}
			if (!(UnityEngine.PlayerPrefs.GetFloat("UsedBillBoard") <= 0))
			{
				UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + 70, UnityEngine.Screen.height - 95, 100, 100), Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.PlayerPrefs.GetFloat("UsedBillBoard"), " Days Left"));
			}
			if (!(UnityEngine.PlayerPrefs.GetFloat("UsedTV") <= 0))
			{
				UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 230, UnityEngine.Screen.height - 95, 100, 100), Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.PlayerPrefs.GetFloat("UsedTV"), " Days Left"));
			}
			// For example, Money 150 gives 150 - 201 = -51, so the box shows "Need $51"; the int
			// cast truncates toward zero, so 150.5 gives 50.
			needed1 = (int)(UnityEngine.PlayerPrefs.GetFloat("Money") - 201);
			needed1 = UnityEngine.Mathf.Abs(needed1);
			// The shortfall is shown only when money is below 201 and no newspaper ad is running.
			if (!(UnityEngine.PlayerPrefs.GetFloat("Money") >= 201) && !(UnityEngine.PlayerPrefs.GetFloat("UsedNews") >= 1))
			{
				UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 70, UnityEngine.Screen.height - 95, 100, 100), Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Need ", "$"), needed1));
			}
			// Same as the newspaper case with a threshold of 46; for example, Money 40 gives "Need
			// $6".
			needed2 = (int)(UnityEngine.PlayerPrefs.GetFloat("Money") - 46);
			needed2 = UnityEngine.Mathf.Abs(needed2);
			if (!(UnityEngine.PlayerPrefs.GetFloat("Money") >= 46) && !(UnityEngine.PlayerPrefs.GetFloat("UsedBillBoard") >= 1))
			{
				UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + 70, UnityEngine.Screen.height - 95, 100, 100), Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Need ", "$"), needed2));
			}
			// The TV threshold is 501; for example, Money 300 gives "Need $201".
			needed3 = (int)(UnityEngine.PlayerPrefs.GetFloat("Money") - 501);
			needed3 = UnityEngine.Mathf.Abs(needed3);
			if (!(UnityEngine.PlayerPrefs.GetFloat("Money") >= 501) && !(UnityEngine.PlayerPrefs.GetFloat("UsedTV") >= 1))
			{
				UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 230, UnityEngine.Screen.height - 95, 100, 100), Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Need ", "$"), needed3));
			}
		}
	}

	public virtual void Main()
	{
	}
}
