/*
 * Builds each level's scene in code whenever Engine loads a level. Build picks a builder by the
 * level number, and the builders make objects with the small helpers, attach the game's scripts
 * and fill the fields those scripts read. Engine calls Build only after removing every object that
 * DontDestroyOnLoad did not keep, so each builder starts from an empty scene apart from kept
 * objects. Scripts are added before their fields are set: an Awake sees the fields unset, while
 * Start, run at the next Step, sees them filled. Objects made inactive stay out of Show's output
 * until a script turns them on.
 */
using UnityEngine;

/// <summary>
/// Unity's part: the scenes that the editor would hold, one builder a level, made in code. Each
/// script's fields get the objects, texts, textures and numbers that it reads; the art is blank.
/// </summary>
public static class Scenes
{
	// Control's inspector numbers for the stand (1), the food truck (2) and the shop (3).
	static readonly float[] maxsnacks = { 20, 50, 100 };
	static readonly float[] snackaddamount = { 5, 10, 25 };
	static readonly float[] snackaddamount2 = { 5, 10, 20 };
	static readonly float[] minwaittime = { 0.5f, 0.3f, 0.1f };
	static readonly float[] maxwaittime = { 1.5f, 1f, 0.5f };

	public static void Build(int level)
	{
		if (level == 0)
		{
			Tutorial();
		}
		else if (level <= 3)
		{
			Stand(level);
		}
		else if (level == 4)
		{
			Win();
		}
		else
		{
			// Levels from 5 up have no builder, so after Load's clearing only the objects kept
			// across loads remain.
			System.Console.WriteLine("Level " + level + (level == 5 ? " (Pachinko)" : level == 7 ? " (Bonus)" : "") + " has no scripts in this project: an empty scene.");
		}
	}

	static GameObject Obj(string name, bool active = true, GameObject parent = null)
	{
		GameObject o = new GameObject(name);
		// This is set after the constructor has attached the Transform. activeInHierarchy also
		// needs every parent to be active, as with the packs below.
		o.active = active;
		o.transform.parent = parent == null ? null : parent.transform;
		return o;
	}

	static GUIText Text(string name, GameObject on = null)
	{
		// When an object is given, the name goes unused and the GUIText joins that object, as
		// daysnackstotalone does on percenttodaysold; Show lists it only while that object is
		// active.
		return (on ?? Obj(name)).AddComponent<GUIText>();
	}

	static GameObject Cam(string name, bool active = true)
	{
		GameObject o = Obj(name, active);
		o.AddComponent<Camera>();
		return o;
	}

	static Texture2D Tex(string name)
	{
		// The name is all a texture holds. A button drawn from a GUIContent with this image and no
		// text takes the name as its label, so Tex("help") yields a button that "click help" can
		// reach.
		return new Texture2D { name = name };
	}

	static GameObject Sound(string name, bool active = true)
	{
		GameObject o = Obj(name, active);
		o.AddComponent<AudioSource>();
		return o;
	}

	/// <summary>Level 0, with the music, kept across loads.</summary>
	static void Tutorial()
	{
		GameObject music = Sound("Music");
		// The tag lets FindGameObjectsWithTag("Player") find the music. dontdestroyonload's Awake
		// runs inside AddComponent, so the object is marked kept at once and outlives the next
		// Load.
		music.tag = "Player";
		music.audio.Play();
		music.AddComponent<dontdestroyonload>();
		tutorial t = Sound("Tutorial").AddComponent<tutorial>();
		t.MenuSkin = new GUISkin();
		t.onesnackplease = Obj("onesnackplease");
		t.tut10 = Obj("tut10");
		t.tut0text = Obj("tut0text", false);
		t.buy1 = Obj("buy1", false);
		t.cam = Cam("cam");
		t.cam1 = Cam("cam1", false);
		t.weathericon = Tex("rainy");
		t.salttext = Text("salttext");
		t.temptext = Text("temptext");
		t.tut1stuff = Obj("tut1stuff", false);
		t.tut1text = Obj("tut1text", false);
		t.tut1text1 = Sound("tut1text1", false);
		t.snackstext = Text("snackstext");
		t.moneytext = Text("moneytext");
		t.tut2stuff = Obj("tut2stuff", false);
		t.timetext = Text("timetext");
		t.tut3stuff = Obj("tut3stuff", false);
		t.tut4stuff = Obj("tut4stuff", false);
		t.end = Obj("end", false);
		t.covers = Obj("covers", false);
		t.bucket = Sound("bucket");
		// With a clip added, Animation.Play returns true; an Animation with no states reports that
		// it is not playing.
		t.bucket.AddComponent<Animation>().AddClip("swing");
		t.snack1 = Obj("snack1", false);
		t.snack2 = Obj("snack2", false);
		t.snack3 = Obj("snack3", false);
		t.windy = new Color(0.55f, 0.6f, 0.7f);
		t.color1 = new Color(0.5f, 0.75f, 1f);
	}

	/// <summary>Levels 1 to 3: the stand, the food truck and the shop.</summary>
	static void Stand(int level)
	{
		GameObject stand = Sound("Control");
		// Control and upgrades share one object and its AudioSource, and backgroundcolor later
		// gets this same object as its sun.
		Control c = stand.AddComponent<Control>();
		upgrades ads = stand.AddComponent<upgrades>();
		ads.tvtex = Tex("TV");
		ads.newspapertex = Tex("Newspaper");
		ads.billboardtex = Tex("Billboard");
		c.MenuSkin = new GUISkin();
		c.customGuiStyle = new GUIStyle();
		// Index level - 1 picks the level's column. For example, level 2 gets maxsnacks 50,
		// snackaddamount 10, snackaddamount2 10, minwaittime 0.3 and maxwaittime 1.
		c.maxsnacks = maxsnacks[level - 1];
		c.snackaddamount = snackaddamount[level - 1];
		c.snackaddamount2 = snackaddamount2[level - 1];
		c.minwaittime = minwaittime[level - 1];
		c.maxwaittime = maxwaittime[level - 1];
		c.StandCloudy = Obj("StandCloudy", false);
		c.StandPartiallySunny = Obj("StandPartiallySunny", false);
		c.StandSnowy = Obj("StandSnowy", false);
		c.StandStormy = Obj("StandStormy", false);
		c.StandVeryHot = Obj("StandVeryHot", false);
		c.StandWet = Obj("StandWet", false);
		c.black = Obj("black");
		c.tex = Tex("cheater");
		c.texmusic = Tex("music");
		c.texhelp = Tex("help");
		c.snowcar = Obj("snowcar", false);
		c.cam = Cam("cam");
		c.cam1 = Cam("cam1", false);
		c.camfly = Cam("camfly", false);
		c.closed = Obj("closed", false);
		c.comments = Obj("comments").AddComponent<TextMesh>();
		c.comments.gameObject.AddComponent<Renderer>();
		c.firstdaystuff = Obj("firstdaystuff", false);
		c.Moneytext = Text("Moneytext");
		c.Moneysound = Sound("Moneysound");
		c.timeindayleft = Text("timeindayleft");
		c.snackstext = Text("snackstext");
		c.saltinsnacktext = Text("saltinsnacktext");
		c.temptext = Text("temptext");
		c.percenttodaysold = Obj("percenttodaysold", false);
		c.daysnackstotalone = Text("daysnackstotalone", c.percenttodaysold);
		c.daystext = Text("daystext");
		c.sunnyicon = Tex("sunny");
		c.rainyicon = Tex("rainy");
		c.snowyicon = Tex("snowy");
		c.cloudyicon = Tex("cloudy");
		c.buringhoticon = Tex("boiling hot");
		c.tornadoicon = Tex("tornado");
		c.goodstreak = Obj("goodstreak", false);
		c.badstreak = Obj("badstreak", false);
		// Prefabs are left out of Engine's object list, so they get no Update, are not shown and
		// are not removed by a load. Instantiate copies them into the scene with started cleared.
		c.transition = Engine.Prefab("transition").transform;
		c.cheatertexture = Obj("cheatertexture", false);
		c.cheatertexture1 = Obj("cheatertexture1", false);
		c.levelswitch = Engine.Prefab("levelswitch");
		c.sold25 = Obj("sold25", false);
		c.car = Engine.Prefab("car");
		// The Renderer is added to the prefab itself so that every copy carries one; car1 names
		// the same prefab.
		c.car.AddComponent<Renderer>();
		c.car1 = c.car;
		c.suncolor = new Color(1f, 0.9f, 0.3f);
		c.wintercolor = new Color(0.6f, 0.6f, 0.65f);
		c.wetcolor = new Color(0.2f, 0.4f, 0.8f);
		c.veryhotcolor = new Color(1f, 0.3f, 0.1f);
		c.snowcolor = new Color(0.95f, 0.95f, 1f);
		c.tornadocolor = new Color(0.4f, 0.35f, 0.3f);
		// As an inspector leaves a new colour: alpha 0, which Control's Main makes 1.
		c.badcolor = new Color(1f, 0f, 0f, 0f);
		c.goodcolor = new Color(0f, 1f, 0f, 0f);
		c.ehcolor = new Color(1f, 1f, 0f, 0f);

		// The sky script sits on the main camera; it gets the stand object as sun and the second
		// camera, which starts inactive.
		backgroundcolor sky = c.cam.AddComponent<backgroundcolor>();
		sky.Control = c;
		sky.sun = stand;
		sky.cam1 = c.cam1;
		sky.cloudy = new Color(0.6f, 0.65f, 0.7f);
		sky.sunny = new Color(0.5f, 0.8f, 1f);
		sky.rainny = new Color(0.3f, 0.35f, 0.45f);
		sky.snowy = new Color(0.85f, 0.9f, 0.95f);
		sky.burninghot = new Color(1f, 0.7f, 0.4f);
		sky.tornado = new Color(0.25f, 0.25f, 0.2f);

		SnackPackDisplay packs = Obj("packs").AddComponent<SnackPackDisplay>();
		// Each pack starts off under an active parent and shows only once a script sets it active.
		packs.pack1 = Obj("pack1", false, packs.gameObject);
		packs.pack2 = Obj("pack2", false, packs.gameObject);
		packs.pack3 = Obj("pack3", false, packs.gameObject);
		packs.pack4 = Obj("pack4", false, packs.gameObject);
		packs.pack5 = Obj("pack5", false, packs.gameObject);
		packs.pack6 = Obj("pack6", false, packs.gameObject);
		packs.pack7 = Obj("pack7", false, packs.gameObject);
		packs.pack8 = Obj("pack8", false, packs.gameObject);
		packs.pack9 = Obj("pack9", false, packs.gameObject);
		packs.pack10 = Obj("pack10", false, packs.gameObject);

		GameObject bats = Obj("bats");
		bats.transform.position = new Vector3(0, 200, 0);
		for (int i = 1; i <= 3; i++)
		{
			GameObject bat = Obj("bat" + i, true, bats);
			// Obj leaves a new object at the origin, so each bat copies its parent's height of 200
			// here.
			bat.transform.position = bats.transform.position;
			bat.AddComponent<batsMove>();
			// Each bat's model is a child with a "fly" clip, so its Animation can play.
			Obj("batModel", true, bat).AddComponent<Animation>().AddClip("fly");
		}

		// The light is a separate top-level object, not a child of the lamp.
		Obj("lamp").AddComponent<LightFlicker>().light1 = Obj("light", true);
	}

	/// <summary>Level 4: the win screen.</summary>
	static void Win()
	{
		WinScreen w = Obj("WinScreen").AddComponent<WinScreen>();
		w.MenuSkin = new GUISkin();
		w.wintext = Obj("wintext");
		// With the TextMesh, Show lists a text line for wintext that stays empty until a script
		// sets the text.
		w.wintext.AddComponent<TextMesh>();
		w.white = Obj("white", false);
		w.white1 = Obj("white1", false);
		w.white3 = Obj("white3", false);
		w.cheater1 = Obj("cheater1", false);
	}
}
