/*
 * Runs a scripted tutorial as a chain of step flags (tut0 to tut4), all held in public fields that
 * Update and OnGUI read every frame. After the delayed Continue button, tut1function unlocks salt
 * and temperature buttons. Reaching temp 85 with salt 2 unlocks snack buying. Spending all money
 * on three snacks unlocks New Day, after which time1 counts the hours down once a second and sells
 * the snacks. The $6 earned unlocks Build Stand, which loads scene 1.
 */
using System.Collections;

[System.Serializable]
public class tutorial : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUISkin MenuSkin;

	/// <summary>
	/// Makes tut1function act only once: while tut0 is true, Update and OnGUI queue a new delayed
	/// call every frame, and only the first call to fire finds this still true.
	/// </summary>
	public bool false1 = true;

	public int salt = 5;

	public int temp = 35;

	public int snacks;

	public int money = 3;

	public bool continue1 = true;

	public UnityEngine.GameObject onesnackplease;

	public UnityEngine.GameObject tut10;

	public UnityEngine.GameObject tut0text;

	public UnityEngine.GameObject buy1;

	public UnityEngine.GameObject cam;

	public UnityEngine.GameObject cam1;

	public UnityEngine.Texture weathericon;

	public UnityEngine.GUIText salttext;

	public UnityEngine.GUIText temptext;

	public UnityEngine.GameObject tut1stuff;

	public UnityEngine.GameObject tut1text;

	public UnityEngine.GameObject tut1text1;

	public UnityEngine.GUIText snackstext;

	public UnityEngine.GUIText moneytext;

	public UnityEngine.GameObject tut2stuff;

	public UnityEngine.GUIText timetext;

	/// <summary>
	/// Counts down from 24 to 0, and Update shows it as hour 24 - time; for example, time 18
	/// displays "Hour: 6".
	/// </summary>
	public int time = 24;

	public UnityEngine.GameObject tut3stuff;

	public UnityEngine.GameObject tut4stuff;

	public UnityEngine.GameObject end;

	public UnityEngine.GameObject covers;

	/// <summary>
	/// Set when all three snacks have been bought with hai1 still true; while both are true, the
	/// New Day button is shown.
	/// </summary>
	public bool hai;

	/// <summary>
	/// Stays true until New Day is pressed; clearing it starts the background colour cycle and
	/// hides the Snack+1 button.
	/// </summary>
	public bool hai1 = true;

	public UnityEngine.GameObject bucket;

	public UnityEngine.GameObject snack1;

	public UnityEngine.GameObject snack2;

	public UnityEngine.GameObject snack3;

	public bool tut0;

	public bool tut1;

	public bool tut2;

	public bool tut3;

	public bool tut4;

	public UnityEngine.Color windy;

	public UnityEngine.Color color1;

	/// <summary>
	/// Seconds taken for one sweep of the camera colour from color1 to windy; the cycle back takes
	/// as long again.
	/// </summary>
	public int duration = 18;

	public bool escape1;

	public tutorial()
	{
	}

	/// <summary>
	/// time1 first runs 20 seconds after start and then once per second; the wait that follows has
	/// no steps after it.
	/// </summary>
	public virtual IEnumerator Start()
	{
		InvokeRepeating("time1", 20, 1);
		yield return new UnityEngine.WaitForSeconds(10);
	}

	public virtual void Update()
	{
		salttext.text = salt.ToString();
		temptext.text = temp.ToString();
		snackstext.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(snacks.ToString(), "/3");
		moneytext.text = Boo.Lang.Runtime.RuntimeServices.op_Addition("$ ", money.ToString());
		if (!hai1)
		{
			// PingPong rises from 0 to duration and falls back, so the ratio stays in 0..1; with
			// duration 18, the colour is halfway to windy at 9 s, fully windy at 18 s and back to
			// color1 at 36 s.
			cam.camera.backgroundColor = UnityEngine.Color.Lerp(color1, windy, UnityEngine.Mathf.PingPong(UnityEngine.Time.time, duration) / duration);
		}
		if (time == 24)
		{
			timetext.text = "Hour: 0";
		}
		if (time == 23)
		{
			timetext.text = "Hour: 1";
		}
		if (time == 22)
		{
			timetext.text = "Hour: 2";
		}
		if (time == 21)
		{
			timetext.text = "Hour: 3";
		}
		if (time == 20)
		{
			timetext.text = "Hour: 4";
		}
		if (time == 19)
		{
			timetext.text = "Hour: 5";
		}
		if (time == 18)
		{
			timetext.text = "Hour: 6";
		}
		if (time == 17)
		{
			timetext.text = "Hour: 7";
		}
		if (time == 16)
		{
			timetext.text = "Hour: 8";
		}
		if (time == 15)
		{
			timetext.text = "Hour: 9";
		}
		if (time == 14)
		{
			timetext.text = "Hour: 10";
		}
		if (time == 13)
		{
			timetext.text = "Hour: 11";
		}
		if (time == 12)
		{
			timetext.text = "Hour: 12";
		}
		if (time == 11)
		{
			timetext.text = "Hour: 13";
		}
		if (time == 10)
		{
			timetext.text = "Hour: 14";
		}
		if (time == 9)
		{
			timetext.text = "Hour: 15";
		}
		if (time == 8)
		{
			timetext.text = "Hour: 16";
		}
		if (time == 7)
		{
			timetext.text = "Hour: 17";
		}
		if (time == 6)
		{
			timetext.text = "Hour: 18";
		}
		if (time == 5)
		{
			timetext.text = "Hour: 19";
		}
		if (time == 4)
		{
			timetext.text = "Hour: 20";
		}
		if (time == 3)
		{
			timetext.text = "Hour: 21";
		}
		if (time == 2)
		{
			timetext.text = "Hour: 22";
		}
		if (time == 1)
		{
			timetext.text = "Hour: 23";
		}
		if (time == 0)
		{
			timetext.text = "Hour: 24";
		}
		if (tut0 == true)
		{
			Invoke("tut1function", 22);
			tut0text.active = true;
		}
		// The snack models are shown by count only before New Day; after it, tut4 stops them being
		// re-shown, so time1 can hide them as they sell.
		if (snacks == 1 && !tut4)
		{
			snack1.active = true;
		}
		if (snacks == 2 && !tut4)
		{
			snack2.active = true;
		}
		if (snacks == 3 && !tut4)
		{
			snack3.active = true;
		}
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.skin = MenuSkin;
		// Escape opens the quit menu, and it stays open across frames until Quit or Cancel is
		// clicked.
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape) && !escape1)
		{
			escape1 = true;
		}
		if (escape1 == true)
		{
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + 65, 245, 230, 30), "QUIT GAME"))
			{
				escape1 = false;
				UnityEngine.Application.Quit();
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + 65, 200, 230, 35), "Cancel"))
			{
				escape1 = false;
			}
		}
		salttext.text = salt.ToString();
		temptext.text = temp.ToString();
		snackstext.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(snacks.ToString(), "/3");
		moneytext.text = Boo.Lang.Runtime.RuntimeServices.op_Addition("$ ", money.ToString());
		// Continue appears only once more than 31 seconds have passed since the level loaded, and
		// only until it is clicked; the click starts step tut0, whose delayed call reaches
		// tut1function 22 seconds later.
		if (continue1 == true && !(UnityEngine.Time.timeSinceLevelLoad <= 31) && UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 50, UnityEngine.Screen.height / 2 + 75, 150, 75), "Continue..."))
		{
			tut0 = true;
			tut0 = true;
			continue1 = false;
			onesnackplease.active = false;
			tut10.active = false;
			tut0 = true;
		}
		if (tut0 == true)
		{
			Invoke("tut1function", 22);
			UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width - 100, UnityEngine.Screen.height - 100, 100, 100), new UnityEngine.GUIContent(weathericon));
		}
		if (tut1 == true)
		{
			tut1stuff.active = true;
			// Salt is kept within 0..5 and temp within 30..105 in steps of 5; starting from 35,
			// ten Temp+5 presses reach 85.
			if (salt < 5 && UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 200, 85, 100, 50), "Salt+"))
			{
				salt++;
			}
			if (salt > 0 && UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 100, 85, 100, 50), "Salt-"))
			{
				salt--;
			}
			if (temp > 30 && UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 100, 140, 100, 50), "Temp-5"))
			{
				temp -= 5;
			}
			if (temp < 105 && UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 200, 140, 100, 50), "Temp+5"))
			{
				temp += 5;
			}
		}
		// Checked every GUI pass, so step tut2 begins as soon as the values match; clearing tut1
		// hides the adjusting buttons, so salt and temp then stay at the matching values.
		if (temp == 85 && salt == 2)
		{
			tut2 = true;
			tut1 = false;
			tut10.active = false;
			tut1text.active = false;
			tut1text1.audio.Stop();
			tut0text.active = false;
			tut0 = false;
		}
		if (temp == 85 && salt == 2 && hai1 == true)
		{
			buy1.active = true;
		}
		if (tut2 == true)
		{
			tut2stuff.active = true;
			// Each snack costs $1; the starting $3 buys exactly three, which gives snacks 3 and
			// money 0 and moves the tutorial to tut3.
			if (snacks < 3 && hai1 == true && UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 200, 0, 100, 80), "Snack+1"))
			{
				snacks++;
				money--;
			}
			if (snacks == 3 && money == 0 && tut2 == true)
			{
				tut2 = false;
				tut3 = true;
				if (!hai && hai1 == true)
				{
					hai = true;
					buy1.active = false;
				}
			}
		}
		if (snacks == 3 && money == 0)
		{
			buy1.active = false;
		}
		if (hai == true && hai1 == true)
		{
			tut3stuff.active = true;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 50, 160, 100, 75), "New Day"))
			{
				tut4 = true;
				tut3 = false;
				tut0 = false;
				tut1text.active = false;
				tut10.active = false;
				buy1.active = false;
				hai = false;
				hai1 = false;
				covers.active = true;
				buy1.active = false;
				cam1.camera.backgroundColor = windy;
			}
		}
		// Money reaches 6 only after time1 has sold all three snacks at $2 each (0+2+2+2); the
		// end.active check hides the button once it has been clicked.
		if (money == 6 && !end.active && UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 75, 300, 200, 50), "Build Stand - $1"))
		{
			UnityEngine.Debug.Log("Tutorial Completed");
			end.active = true;
			Invoke("loadme", 2);
		}
	}

	/// <summary>
	/// Called every second; the clock only runs after New Day has set tut4. Sales happen below
	/// hour-counter 15 with three snacks, below 9 with two and below 6 with one. Because time
	/// starts falling from 24, the first sale comes at time 14, ten ticks after New Day.
	/// </summary>
	public virtual void time1()
	{
		if (tut4 == true && time > 0)
		{
			tut4stuff.active = true;
			time--;
		}
		// Restarts the bucket animation on every tick once time drops below 21.
		if (time < 21)
		{
			bucket.animation.Play();
		}
		if (time < 15 && snacks == 3)
		{
			audio.Play();
			bucket.audio.Play();
			money += 2;
			snacks--;
			snack1.active = false;
		}
		if (time < 9 && snacks == 2)
		{
			audio.Play();
			money += 2;
			snacks--;
			snack2.active = false;
			snack1.active = false;
		}
		if (time < 6 && snacks == 1)
		{
			audio.Play();
			money += 2;
			snacks--;
			snack3.active = false;
		}
		// Near the end of the day, view switches from cam to cam1.
		if (time < 6)
		{
			cam1.active = true;
			cam.active = false;
			tut1text1.active = false;
		}
	}

	public virtual void tut1function()
	{
		if (false1 == true)
		{
			UnityEngine.Debug.Log("invoked");
			tut1text.active = true;
			tut1text1.active = true;
			tut1 = true;
			false1 = false;
		}
	}

	/// <summary>
	/// Loads the scene at build index 1.
	/// </summary>
	public virtual void loadme()
	{
		UnityEngine.Application.LoadLevel(1);
	}

	public virtual void Main()
	{
	}
}
