/*
 * Runs the end-of-game screen. Start shows the day count, reveals objects on a timed sequence,
 * then sets Won and starts a repeating flash. OnGUI draws an Escape quit menu and, once Won is
 * true, a restart button that stops players, clears saved prefs and reloads scene 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WinScreen : MonoBehaviour {
	
	public bool Won;
	
	public GameObject wintext;
	
	public GameObject white;
	
	public GameObject white1;
	
	public GameObject white3;
	
	public GameObject cheater1;
	
	public GUISkin MenuSkin ;
	
	public bool escape1;

	public virtual IEnumerator Start() {
		Time.timeScale = 1f;
		// PlayerPrefs.GetFloat returns 0 when "Days" was never saved.
		wintext.GetComponent<TextMesh>().text = "It took you " + PlayerPrefs.GetFloat("Days").ToString() + " Days";
		yield return new WaitForSeconds(1);
		white.active = true;
		yield return new WaitForSeconds(2);
		Won = true;
		// Calls flash every 0.1 s, so white1 spends 0.1 s on, then 0.1 s off.
		InvokeRepeating("flash",0.1f,0.1f);
		if ((PlayerPrefs.GetInt("cheater") == 1))
		{
			cheater1.active = true;
		}
	}
	public virtual void Update() {
	}
	public virtual void OnGUI()
	{
		GameObject[] players;
		int i;
		GUI.skin = MenuSkin;
		// Escape only opens the menu; it closes through Cancel or Quit.
		if (Input.GetKeyDown(KeyCode.Escape) && (!(escape1)))
		{
			escape1 = true;
		}
		if (escape1==true)
		{
			if (GUI.Button(new Rect(Screen.width/2+65, 245, 230, 30), "QUIT GAME"))
			{
				escape1 = false;
				Application.Quit();
			}
			if (GUI.Button(new Rect(Screen.width/2+65, 200, 230, 35), "Cancel"))
			{
				escape1 = false;
			}
		}
		if (Won == true)
		{
			if (GUI.Button(new Rect(Screen.width/2-50, 300, 100, 75), "Start Over!"))
			{
				players = GameObject.FindGameObjectsWithTag("Player");
				for (i = 0; i < players.Length; i++)
				{
					players[i].audio.Stop();
					players[i].active = false;
				}
				if ((PlayerPrefs.GetInt("cheater") == 1))
				{
					PlayerPrefs.DeleteAll();
					white3.active = true;
					Application.LoadLevel(0);
					// DeleteAll also erased the cheater flag, so it is written back here. Because
					// it is back to 1, the check below is false and its reset does not run a
					// second time.
					PlayerPrefs.SetInt("cheater",1);
				}
				if ((!(PlayerPrefs.GetInt("cheater") == 1)))
				{
					PlayerPrefs.DeleteAll();
					white3.active = true;
					Application.LoadLevel(0);
				}
			}
		}
	}
	public virtual void flash() {
		if ((!white1.active))
		{
			white1.active = true;
		}
		else
		{
			white1.active = false;
		}
	}
	public virtual void Main() {
	}
}
