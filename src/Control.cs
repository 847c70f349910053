/*
 * Runs the snack-stand day cycle for one scene. A repeating one-second tick advances the hour.
 * Update sells one snack each time a countdown runs out while stock and daytime last. OnGUI draws
 * the daytime controls and, once the hour reaches 24, the night screen where the player sets
 * stock, salt and temperature for the next day. Money, stock, salt, temperature, ad counters,
 * streak, rep and per-weather records are kept in PlayerPrefs, so they carry across scene loads
 * and sessions. The next day's weather is drawn at day end and mapped to one of six booleans,
 * which choose the stand model, the target salt and temperature, and the sale interval.
 */
using UnityEngine;

/// <summary>
/// The GameObject, Texture and GUIText fields are scene references serialized on the component. The
/// bool, int and float fields further down are runtime state that Update, OnGUI, Day, Purchase and
/// feedback read and write.
/// </summary>
public class Control : MonoBehaviour {

public GUISkin MenuSkin;

public GameObject StandCloudy;
public GameObject StandPartiallySunny;
public GameObject StandSnowy;
public GameObject StandStormy;
public GameObject StandVeryHot;
public GameObject StandWet;
public GameObject black;
public Texture tex;
public Texture texmusic;
public Texture texhelp;
public GameObject snowcar;

public GameObject cam;
public GameObject cam1;
public GameObject camfly;

public GameObject closed;

/// <summary>
/// Size of the daytime order. OnGUI charges 1.75 per snack for it, against 1 per snack at night.
/// </summary>
public float snackaddamount2;
/// <summary>
/// Price of the daytime order, recomputed in OnGUI from snackaddamount2. It starts at 0 until the
/// first daytime pass sets it.
/// </summary>
private float daytimeordercost;

/// <summary>
/// True while hours remain in the day. Day sets it, and almost every daytime branch in Update and
/// OnGUI checks it.
/// </summary>
public bool dateplaying = true;
public bool toosalty;
public bool lesssalty;
public bool justsalty;
public bool toohot;
public bool lesshot;
public bool justhot;
public TextMesh comments;
public GameObject firstdaystuff;
public GUIText Moneytext;
public GameObject Moneysound;
/// <summary>
/// Hour counter. Day raises it by one per scaled second up to 24, and the New Day button puts it
/// back to 0.
/// </summary>
public int timeinday;

public GUIText timeindayleft;
public GUIText snackstext;
/// <summary>
/// Day sets this true on every tick and New Day clears it. The night screen therefore disappears
/// during the gap between the button press and the next tick, while dateplaying is still false.
/// </summary>
public bool quickend = true;
/// <summary>
/// One-shot guard for the day-end block in OnGUI. Update sets it false on every daytime frame,
/// which re-arms that block for the next day end.
/// </summary>
public bool weatherset;
public GUIText saltinsnacktext;
public GUIText temptext;
public GUIText daysnackstotalone;
/// <summary>
/// Stays false from New Day until Update has computed the day's target salt, temperature and sale
/// interval, so those targets are drawn once per day.
/// </summary>
public bool stuffset;
public GUIText daystext;

public Texture2D sunnyicon;
public Texture2D rainyicon;
public Texture2D snowyicon;
public Texture2D cloudyicon;
public Texture2D buringhoticon;
public Texture2D tornadoicon;

public int ran;

public GameObject goodstreak;
public GameObject badstreak;

/// <summary>
/// Stock cap, checked by every snack-buying button.
/// </summary>
public float maxsnacks;
public int daysnacks;
public GameObject percenttodaysold;
/// <summary>
/// Snacks available for the day: the stock when New Day is pressed plus any daytime orders,
/// truncated to int. The day-end block subtracts the leftover stock from it to get the number sold.
/// </summary>
public int daysnackstotal;
/// <summary>
/// Size of the night bulk purchase. Each snack in it costs 1.
/// </summary>
public float snackaddamount;
/// <summary>
/// Purchase draws setwaittime from this range after each sale. The value is only added into the
/// sale interval when the next day's targets are computed.
/// </summary>
public float minwaittime;
public float maxwaittime;
public float setwaittime;
/// <summary>
/// Scaled seconds between sales for the current day. It is fixed when stuffset is cleared and stays
/// the same until the next day's recalculation.
/// </summary>
public float correctwaitime;
/// <summary>
/// Set true by New Day. Update clears it once the stand for the day's weather has been switched on.
/// </summary>
public bool changelight = true;
public Transform transition;
/// <summary>
/// Holds the temperature penalty while the targets are being computed. Afterwards Update overwrites
/// it every frame with the absolute gap between snacktemp and correcttemp1.
/// </summary>
public float correcttemp;
	public float correctsalt;
	/// <summary>
	/// Salt plus temperature penalty without the random wait. At day end it is compared with the
	/// stored best for the weather, and lower is better.
	/// </summary>
	public float correctwaittime1;
	/// <summary>
	/// The day's target temperature, read by feedback.
	/// </summary>
	public float correcttemp1;
	/// <summary>
	/// The day's target salt, read by feedback.
	/// </summary>
	public float correctsalt1;
	public float correcttemp3;
	public float correctsalt3;
/// <summary>
/// Value from 0 to 24, drawn at day end. The mapping in OnGUI turns it into a weather flag, and the
/// starting value 3 maps to burninghot.
/// </summary>
public int weather = 3;
public bool sunny;
public bool rainny;
public bool snowy;
public bool cloudy;
public bool burninghot;
public bool tornado;
/// <summary>
/// Counts down in scaled seconds. A sale fires when it reaches 0 and stock remains.
/// </summary>
public float timer = 0.1f;
/// <summary>
/// True while all three ad counters are positive. The night screen then shows the bonus banner.
/// </summary>
public bool triple;
/// <summary>
/// Keeps the quit menu open after Escape until one of its buttons is clicked.
/// </summary>
public bool escape1;
public GUIStyle customGuiStyle;
 
public GameObject cheatertexture;
public GameObject cheatertexture1;
public GameObject levelswitch;
 
public bool musicon = true;
public int fontSize = 17;

public Color suncolor;
public Color wintercolor;
public Color wetcolor;
public Color veryhotcolor;
public Color snowcolor;
public Color tornadocolor;
/// <summary>
/// Counts level-3 sales toward the car bonus at 20. The default of 19 makes the first level-3 sale
/// trigger it.
/// </summary>
public int numberofcars = 19;
public GameObject sold25;
public GameObject car;
public GameObject car1;

public Color badcolor;
public Color goodcolor;
public Color ehcolor;
/// <summary>
/// Main makes the feedback colours opaque. Day is then repeated every scaled second, so
/// Time.timeScale from the speed buttons and from Day itself speeds up or halts the hours.
/// </summary>
void Start () {
Main();
InvokeRepeating("Day", 0.1f, 1f);
// GetInt returns 0 for a missing key, so a fresh install runs this block. Writing 3 to the key
// stops it from running again.
if(PlayerPrefs.GetInt("isfirsttime") == 0 || PlayerPrefs.GetInt("isfirsttime") == null){
PlayerPrefs.SetFloat("snacktemp", 65);
PlayerPrefs.SetFloat("saltinsnack", 1);
PlayerPrefs.SetFloat("Money", 5);
PlayerPrefs.SetFloat("Snacks", 5);
PlayerPrefs.SetInt("isfirsttime", 3);
PlayerPrefs.SetInt("level", 1);
PlayerPrefs.SetInt("DaysuntilPachinko", 3);
PlayerPrefs.SetInt("DaysuntilBonus", 7);
// 10000 marks "no record yet". OnGUI hides the best salt and temperature while the value is 10000,
// and the first real score below it replaces it.
PlayerPrefs.SetFloat("sunnybest", 10000);
PlayerPrefs.SetFloat("summerbest", 10000);
PlayerPrefs.SetFloat("tornadobest", 10000);
PlayerPrefs.SetFloat("cloudybest", 10000);
PlayerPrefs.SetFloat("snowybest", 10000);
PlayerPrefs.SetFloat("rainnybest", 10000);
	// Scene index 1 shows its first-day objects, and the day-end block hides them again.
	if(Application.loadedLevel == 1){
firstdaystuff.active = true;}
}
}
	
void Update(){
// Any balance below 1, such as 0.5, is set to 0.
if(PlayerPrefs.GetFloat("Money") < 1){
PlayerPrefs.SetFloat("Money", 0);
}
// The flying camera can only be toggled while the day runs. The night screen switches both cameras
// itself.
if(Input.GetKeyDown("c") && dateplaying == true){
	if(camfly.active == false){
camfly.active = true;
		        cam.active = false;}
		else{
camfly.active = false;
	cam.active = true;}}
      // correctsalt3 keeps the signed salt gap. correcttemp ends up holding the absolute
      // temperature gap: a target of 50 with snacktemp 65 gives 15. Each weather block below
      // assigns correcttemp before it uses it.
      correctsalt3 = correctsalt1-PlayerPrefs.GetFloat("saltinsnack");
		correcttemp = Mathf.Abs(correctsalt3);
      correcttemp3 = correcttemp1-PlayerPrefs.GetFloat("snacktemp");
		correcttemp = Mathf.Abs(correcttemp3);

// Random.Range with ints excludes the upper bound, so a threshold from 17 to 19 is drawn again
// every frame. At hour 17 the text is never cleared, at hour 18 only on frames that draw 17, at
// hour 19 on draws of 17 or 18, and from hour 20 on every frame.
if(timeinday > Random.Range(17,20)){
comments.text = string.Empty;}
if(PlayerPrefs.GetFloat("Snacks") < 0){
PlayerPrefs.SetFloat("Snacks", 0);}
// During the day the closed sign follows empty stock. At night the day-end block turns it on.
if(dateplaying == true){
if(PlayerPrefs.GetFloat("Snacks") == 0){
closed.active = true;}
else{
closed.active = false;}}
// triple is worked out again every frame from the three ad counters, which the New Day button
// counts down.
if(PlayerPrefs.GetFloat("UsedNews") > 0 && PlayerPrefs.GetFloat("UsedTV") > 0 && PlayerPrefs.GetFloat("UsedBillBoard") > 0 && triple == false){
triple = true;}
if(PlayerPrefs.GetFloat("UsedNews") < 1 || PlayerPrefs.GetFloat("UsedTV") < 1 || PlayerPrefs.GetFloat("UsedBillBoard") < 1){ 
triple = false;}
// Clearing weatherset here re-arms the day-end block. It stays clear for every frame of the day.
if(dateplaying ==true){
weatherset = false;
percenttodaysold.active = false;
daystext.text = ""+PlayerPrefs.GetFloat("Days") +" Days Gone By";}
if(dateplaying == true){
// Each weather branch runs once per day because it clears changelight. It shows one stand, hides
// the other five and plays the transition effect. The sunny branch removes the black overlay after
// 0.01 scaled seconds, the others after 1.1.
if(sunny == true && changelight == true){
black.active = false;      	
     	Instantiate(transition, transform.position, transform.rotation);
      	Invoke("blackoff", 0.01f);
      	StandPartiallySunny.active = true;
      	StandWet.active = false;
      	StandVeryHot.active = false;
      	StandStormy.active = false;
      	StandSnowy.active = false;
StandCloudy.active = false;
		changelight = false;
// The snow car exists only on scene index 2 and is shown only when the weather is snowy.
if(Application.loadedLevel == 2){
snowcar.active = false;}}

if(rainny == true && changelight == true){
black.active = false;      	
     	Instantiate(transition, transform.position, transform.rotation);
      	Invoke("blackoff", 1.1f);
      	StandPartiallySunny.active = false;
      	StandWet.active = true;
      	StandVeryHot.active = false;
      	StandStormy.active = false;
      	StandSnowy.active = false;
StandCloudy.active = false;
		changelight = false;
if(Application.loadedLevel == 2){
snowcar.active = false;}}


if(snowy == true && changelight == true){
black.active = false;      	
     	Instantiate(transition, transform.position, transform.rotation);
      	Invoke("blackoff", 1.1f);
      	StandPartiallySunny.active = false;
      	StandWet.active = false;
      	StandVeryHot.active = false;
      	StandStormy.active = false;
      	StandSnowy.active = true;
StandCloudy.active = false;
		changelight = false;
if(Application.loadedLevel == 2){
snowcar.active = true;}}


if(cloudy == true && changelight == true){
black.active = false;      	
     	Instantiate(transition, transform.position, transform.rotation);
      	Invoke("blackoff", 1.1f);
      	StandPartiallySunny.active = false;
      	StandWet.active = false;
      	StandVeryHot.active = false;
      	StandStormy.active = false;
      	StandSnowy.active = false;
StandCloudy.active = true;
		changelight = false;
if(Application.loadedLevel == 2){
snowcar.active = false;}}


if(burninghot == true && changelight == true){
black.active = false;      	
     	Instantiate(transition, transform.position, transform.rotation);
      	Invoke("blackoff", 1.1f);
      	StandPartiallySunny.active = false;
      	StandWet.active = false;
      	StandVeryHot.active = true;
      	StandStormy.active = false;
      	StandSnowy.active = false;
StandCloudy.active = false;
		changelight = false;
if(Application.loadedLevel == 2){
snowcar.active = false;}}


if(tornado == true && changelight == true){
black.active = false;      	
     	Instantiate(transition, transform.position, transform.rotation);
      	Invoke("blackoff", 1.1f);
      	StandPartiallySunny.active = false;
      	StandWet.active = false;
      	StandVeryHot.active = false;
      	StandStormy.active = true;
      	StandSnowy.active = false;
StandCloudy.active = false;
		changelight = false;
if(Application.loadedLevel == 2){
snowcar.active = false;}}
	// The timer uses scaled time, so the speed buttons also speed up sales. While stock is 0 the
	// timer keeps going negative, so stock added by a daytime order sells on the very next frame.
	timer -= Time.deltaTime;
	if(timer <= 0 && PlayerPrefs.GetFloat("Snacks") >0){

		// The timer is reset right away, so only one Purchase is queued per expiry.
		Invoke("Purchase", 0.001f);
		timer = correctwaitime;}
	else{
// During the day "OUT" replaces the count whenever stock is zero or negative; the count below
// leaves it in place.
if(PlayerPrefs.GetFloat("Snacks") == 0 || PlayerPrefs.GetFloat("Snacks") < 0){
snackstext.text = "OUT";}}



/////sunny
     if (sunny == true && stuffset == false){
 // Target temperature is an int from 47 to 52 and target salt a float from 1.90 to 2.2.
 // correcttemp1 and correctsalt1 get the targets back by adding snacktemp and saltinsnack to the
 // gaps. The penalties are the absolute gaps times 0.085 and 0.6. Example: a target of 50 against
 // snacktemp 65 gives 1.275, and a target salt of 2.0 against 1 gives 0.6.
 correcttemp = Random.Range(47, 53)-PlayerPrefs.GetFloat("snacktemp");
correcttemp1 = correcttemp+PlayerPrefs.GetFloat("snacktemp");
		correcttemp = Mathf.Abs(correcttemp); 
		correcttemp*= .085f;
correctsalt = Random.Range(1.90f, 2.2f)-PlayerPrefs.GetFloat("saltinsnack");
correctsalt1 = correctsalt+PlayerPrefs.GetFloat("saltinsnack");
		correctsalt = Mathf.Abs(correctsalt);
		correctsalt*= .600f;
 		// correctwaitime adds setwaittime, which is left over from the last Purchase, to the
 		// penalties. correctwaittime1 keeps only the penalties, here 1.875, for the record check.
 		correctwaitime = correctsalt+correcttemp+setwaittime;
correctwaittime1 = correctsalt+correcttemp;
// The ad multipliers compound. TV gives ×0.1, News ×0.2 and Billboard ×0.5, and all three together
// add another ×0.5, for 0.005 in total. A 4-second interval then becomes 0.02.
if(PlayerPrefs.GetFloat("UsedTV") > 0){
correctwaitime *= .1f;}
if(PlayerPrefs.GetFloat("UsedNews") > 0){
correctwaitime *= .2f;}
if(PlayerPrefs.GetFloat("UsedBillBoard") > 0){
correctwaitime *= .5f;}
if(PlayerPrefs.GetFloat("UsedNews") > 0 && PlayerPrefs.GetFloat("UsedTV") > 0 && PlayerPrefs.GetFloat("UsedBillBoard") > 0){
correctwaitime *= .5f;
triple = true;}
if(PlayerPrefs.GetFloat("UsedNews") < 1 || PlayerPrefs.GetFloat("UsedTV") < 1 || PlayerPrefs.GetFloat("UsedBillBoard") < 1){
triple = false;}
// A streak below -5 stretches the interval by 1.25 and shows the bad-streak marker. A streak above
// 5 shortens it to 0.75 and shows the good-streak marker. Any other value hides both markers.
if(PlayerPrefs.GetInt("streak") < -5){
correctwaitime *= 1.25f;
goodstreak.active = false;
badstreak.active = true;}
	else if(PlayerPrefs.GetInt("streak") > 5){
correctwaitime *= .75f;
badstreak.active = false;
goodstreak.active = true;}
	else if(PlayerPrefs.GetInt("streak") == 0){
goodstreak.active = false;
badstreak.active = false;}
	else{
goodstreak.active = false;
badstreak.active = false;}
	stuffset = true;}

/////rainy

     if (rainny == true && stuffset == false){
 // Same formula as the sunny block, with a target temperature from 78 to 80 and a target salt from
 // 2 to 2.15.
 correcttemp = Random.Range(78, 81)-PlayerPrefs.GetFloat("snacktemp");
correcttemp1 = correcttemp+PlayerPrefs.GetFloat("snacktemp");
		correcttemp = Mathf.Abs(correcttemp); 
		correcttemp*= .085f;
correctsalt = Random.Range(2f, 2.15f)-PlayerPrefs.GetFloat("saltinsnack");
correctsalt1 = correctsalt+PlayerPrefs.GetFloat("saltinsnack");
		correctsalt = Mathf.Abs(correctsalt);
		correctsalt*= .600f;
 		correctwaitime = correctsalt+correcttemp+setwaittime;
correctwaittime1 = correctsalt+correcttemp;
if(PlayerPrefs.GetFloat("UsedTV") > 0){
correctwaitime *= .1f;}
if(PlayerPrefs.GetFloat("UsedNews") > 0){
correctwaitime *= .2f;}
if(PlayerPrefs.GetFloat("UsedBillBoard") > 0){
correctwaitime *= .5f;}
if(PlayerPrefs.GetFloat("UsedNews") > 0 && PlayerPrefs.GetFloat("UsedTV") > 0 && PlayerPrefs.GetFloat("UsedBillBoard") > 0){
correctwaitime *= .5f;
triple = true;}
if(PlayerPrefs.GetFloat("UsedNews") < 1 || PlayerPrefs.GetFloat("UsedTV") < 1 || PlayerPrefs.GetFloat("UsedBillBoard") < 1){
triple = false;}
if(PlayerPrefs.GetInt("streak") < -5){
correctwaitime *= 1.25f;
goodstreak.active = false;
badstreak.active = true;}
	else if(PlayerPrefs.GetInt("streak") > 5){
correctwaitime *= .75f;
badstreak.active = false;
goodstreak.active = true;}
	else if(PlayerPrefs.GetInt("streak") == 0){
goodstreak.active = false;
badstreak.active = false;}
	else{
goodstreak.active = false;
badstreak.active = false;}
	stuffset = true;}
	
/////Snowy

     if (snowy == true && stuffset == false){
 correcttemp = Random.Range(105, 100)-PlayerPrefs.GetFloat("snacktemp");
correcttemp1 = correcttemp+PlayerPrefs.GetFloat("snacktemp");
		correcttemp = Mathf.Abs(correcttemp); 
		correcttemp*= .085f;
// Same formula as the sunny block, with a target salt from 0 to 0.5.
correctsalt = Random.Range(0, .5f)-PlayerPrefs.GetFloat("saltinsnack");
correctsalt1 = correctsalt+PlayerPrefs.GetFloat("saltinsnack");
		correctsalt = Mathf.Abs(correctsalt);
		correctsalt*= .600f;
 		correctwaitime = correctsalt+correcttemp+setwaittime;
correctwaittime1 = correctsalt+correcttemp;
if(PlayerPrefs.GetFloat("UsedTV") > 0){
correctwaitime *= .1f;}
if(PlayerPrefs.GetFloat("UsedNews") > 0){
correctwaitime *= .2f;}
if(PlayerPrefs.GetFloat("UsedBillBoard") > 0){
correctwaitime *= .5f;}
if(PlayerPrefs.GetFloat("UsedNews") > 0 && PlayerPrefs.GetFloat("UsedTV") > 0 && PlayerPrefs.GetFloat("UsedBillBoard") > 0){
correctwaitime *= .5f;
triple = true;}
if(PlayerPrefs.GetFloat("UsedNews") < 1 || PlayerPrefs.GetFloat("UsedTV") < 1 || PlayerPrefs.GetFloat("UsedBillBoard") < 1){
triple = false;}
if(PlayerPrefs.GetInt("streak") < -5){
correctwaitime *= 1.25f;
goodstreak.active = false;
badstreak.active = true;}
	else if(PlayerPrefs.GetInt("streak") > 5){
correctwaitime *= .75f;
goodstreak.active = true;
badstreak.active = false;}
	else if(PlayerPrefs.GetInt("streak") == 0){
goodstreak.active = false;
badstreak.active = false;}
	else{
goodstreak.active = false;
badstreak.active = false;}
	stuffset = true;}
	
/////cloudy

     if (cloudy == true && stuffset == false){
 // Same formula as the sunny block, with a target temperature from 70 to 74 and a target salt from
 // 4.80 to 5.
 correcttemp = Random.Range(70, 75)-PlayerPrefs.GetFloat("snacktemp");
correcttemp1 = correcttemp+PlayerPrefs.GetFloat("snacktemp");
		correcttemp = Mathf.Abs(correcttemp); 
		correcttemp*= .085f;
correctsalt = Random.Range(4.80f, 5)-PlayerPrefs.GetFloat("saltinsnack");
correctsalt1 = correctsalt+PlayerPrefs.GetFloat("saltinsnack");
		correctsalt = Mathf.Abs(correctsalt);
		correctsalt*= .600f;
 		correctwaitime = correctsalt+correcttemp+setwaittime;
correctwaittime1 = correctsalt+correcttemp;
if(PlayerPrefs.GetFloat("UsedTV") > 0){
correctwaitime *= .1f;}
if(PlayerPrefs.GetFloat("UsedNews") > 0){
correctwaitime *= .2f;}
if(PlayerPrefs.GetFloat("UsedBillBoard") > 0){
correctwaitime *= .5f;}
if(PlayerPrefs.GetFloat("UsedNews") > 0 && PlayerPrefs.GetFloat("UsedTV") > 0 && PlayerPrefs.GetFloat("UsedBillBoard") > 0){
correctwaitime *= .5f;
triple = true;}
if(PlayerPrefs.GetFloat("UsedNews") < 1 || PlayerPrefs.GetFloat("UsedTV") < 1 || PlayerPrefs.GetFloat("UsedBillBoard") < 1){
triple = false;}
if(PlayerPrefs.GetInt("streak") < -5){
correctwaitime *= 1.25f;
goodstreak.active = false;
badstreak.active = true;}
	else if(PlayerPrefs.GetInt("streak") > 5){
correctwaitime *= .75f;
badstreak.active = false;
goodstreak.active = true;}
	else if(PlayerPrefs.GetInt("streak") == 0){
goodstreak.active = false;
badstreak.active = false;}
	else{
goodstreak.active = false;
badstreak.active = false;}
	stuffset = true;}
	
/////boiling hot

     if (burninghot == true && stuffset == false){
 correcttemp = Random.Range(37, 33)-PlayerPrefs.GetFloat("snacktemp");
correcttemp1 = correcttemp+PlayerPrefs.GetFloat("snacktemp");
		correcttemp = Mathf.Abs(correcttemp); 
		correcttemp*= .085f;
// Same formula as the sunny block, with a target salt from 0 to 0.125.
correctsalt = Random.Range(0, .125f)-PlayerPrefs.GetFloat("saltinsnack");
correctsalt1 = correctsalt+PlayerPrefs.GetFloat("saltinsnack");
		correctsalt = Mathf.Abs(correctsalt);
		correctsalt*= .600f;
 		correctwaitime = correctsalt+correcttemp+setwaittime;
correctwaittime1 = correctsalt+correcttemp;
if(PlayerPrefs.GetFloat("UsedTV") > 0){
correctwaitime *= .1f;}
if(PlayerPrefs.GetFloat("UsedNews") > 0){
correctwaitime *= .2f;}
if(PlayerPrefs.GetFloat("UsedBillBoard") > 0){
correctwaitime *= .5f;}
if(PlayerPrefs.GetFloat("UsedNews") > 0 && PlayerPrefs.GetFloat("UsedTV") > 0 && PlayerPrefs.GetFloat("UsedBillBoard") > 0){
correctwaitime *= .5f;
triple = true;}
if(PlayerPrefs.GetFloat("UsedNews") < 1 || PlayerPrefs.GetFloat("UsedTV") < 1 || PlayerPrefs.GetFloat("UsedBillBoard") < 1){
triple = false;}
if(PlayerPrefs.GetInt("streak") < -5){
correctwaitime *= 1.25f;
	goodstreak.active = false;
	badstreak.active = true;}
	else if(PlayerPrefs.GetInt("streak") > 5){
	correctwaitime *= .75f;
		badstreak.active = false;
		goodstreak.active = true;}
	else if(PlayerPrefs.GetInt("streak") == 0){
	goodstreak.active = false;
	badstreak.active = false;}
	else{
	goodstreak.active = false;
	badstreak.active = false;}
	stuffset = true;}}
	/////tornado
if (tornado == true && stuffset == false){
 // This block sits outside the daytime check, so it can also run at night once New Day clears
 // stuffset. Target temperature is 85 to 94 and target salt 1 to 1.5, with the same penalty
 // formula.
 correcttemp = Random.Range(85, 95)-PlayerPrefs.GetFloat("snacktemp");
correcttemp1 = correcttemp+PlayerPrefs.GetFloat("snacktemp");
		correcttemp = Mathf.Abs(correcttemp); 
		correcttemp*= .085f;
correctsalt = Random.Range(1f, 1.5f)-PlayerPrefs.GetFloat("saltinsnack");
correctsalt1 = correctsalt+PlayerPrefs.GetFloat("saltinsnack");
		correctsalt = Mathf.Abs(correctsalt);
		correctsalt*= .600f;
 		correctwaitime = correctsalt+correcttemp+setwaittime;
correctwaittime1 = correctsalt+correcttemp;
if(PlayerPrefs.GetFloat("UsedTV") > 0){
correctwaitime *= .1f;}
if(PlayerPrefs.GetFloat("UsedNews") > 0){
correctwaitime *= .2f;}
if(PlayerPrefs.GetFloat("UsedBillBoard") > 0){
correctwaitime *= .5f;}
if(PlayerPrefs.GetFloat("UsedNews") > 0 && PlayerPrefs.GetFloat("UsedTV") > 0 && PlayerPrefs.GetFloat("UsedBillBoard") > 0){
correctwaitime *= .5f;
triple = true;}
if(PlayerPrefs.GetFloat("UsedNews") < 1 || PlayerPrefs.GetFloat("UsedTV") < 1 || PlayerPrefs.GetFloat("UsedBillBoard") < 1){
triple = false;}
if(PlayerPrefs.GetInt("streak") < -5){
correctwaitime *= 1.25f;
	goodstreak.active = false;
	badstreak.active = true;}
	else if(PlayerPrefs.GetInt("streak") > 5){
	correctwaitime *= .75f;
		badstreak.active = false;
		goodstreak.active = true;}
	else if(PlayerPrefs.GetInt("streak") == 0){
	goodstreak.active = false;
	badstreak.active = false;}
	else{
	goodstreak.active = false;
	badstreak.active = false;}
	stuffset = true;}
	
	// The HUD text is refreshed every frame straight from PlayerPrefs.
	Moneytext.text =  "$ "+PlayerPrefs.GetFloat("Money");
	// The count is only written while stock remains or at night, so the daytime "OUT" text stays
	// in place.
	if(PlayerPrefs.GetFloat("Snacks") > 0 || dateplaying == false){
	snackstext.text = ""+PlayerPrefs.GetFloat("Snacks")+"/"+maxsnacks;}
	saltinsnacktext.text = PlayerPrefs.GetFloat("saltinsnack").ToString();
	temptext.text = PlayerPrefs.GetFloat("snacktemp").ToString();
		if(dateplaying == true){
	timeindayleft.text = "Hour: "+timeinday;}
	
	if(PlayerPrefs.GetFloat("Money") < 0){
	print("negitive money, you lose");}}
/// <summary>
/// Unity calls OnGUI several times per frame, once for each GUI event, so every state write here
/// repeats on each pass. A GUI.Button returns true only on the pass that handles the click.
/// </summary>
void OnGUI() 
	{
		GUI.skin = MenuSkin;
	    GUI.skin.label.fontSize = GUI.skin.box.fontSize = GUI.skin.button.fontSize = fontSize;
//leveltag
		     if(Application.loadedLevel == 1){
		    	PlayerPrefs.SetInt("level", 1);}
		     if(Application.loadedLevel == 2){
		    	PlayerPrefs.SetInt("level", 2);}
		     if(Application.loadedLevel == 3){
		    	PlayerPrefs.SetInt("level", 3);}
		     if(Application.loadedLevel == 4){
		    	PlayerPrefs.SetInt("level", 4);}
		     // Escape opens a quit menu that stays drawn until Quit or Cancel is clicked.
		     if (Input.GetKeyDown(KeyCode.Escape) && escape1 == false){
		    	escape1 = true;}
		     if(escape1 == true){
		           if (GUI.Button (new Rect (Screen.width/2 + 65, 245, 230, 30), "QUIT GAME")){
		        	   escape1 = false;
		               Application.Quit();}
		           if (GUI.Button (new Rect (Screen.width/2 + 65, 200, 230, 35), "Cancel")){
		        	   escape1 = false;}
		     }
//level 1 upgrade	      
	      if(PlayerPrefs.GetInt("level") == 1 && !(PlayerPrefs.GetFloat("Money") <= 50) && Application.loadedLevel == 1 && dateplaying == true){
	      if (GUI.Button (new Rect (Screen.width/2 -125, 300, 250, 50), "Buy Food Truck - $ 45")){
				PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money")-45);
		     	PlayerPrefs.SetInt("level", 2);
				audio.Play();
				Invoke("load2", 1.65f);
	      	Instantiate(levelswitch, transform.position, transform.rotation);
	    	}}
// level 2 upgrade	   
 if(PlayerPrefs.GetInt("level") == 2 && !(PlayerPrefs.GetFloat("Money") <= 275) && Application.loadedLevel == 2 && dateplaying == true){
	      if (GUI.Button (new Rect (Screen.width/2 -105, 300, 200, 50), "Buy Shop - $ 250")){
				PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money")-250);
		     	PlayerPrefs.SetInt("level", 3);
	      	Invoke("load3", 1.65f);
				audio.Play();
	      	Instantiate(levelswitch, transform.position, transform.rotation);
	     }}
// level 3 upgrade
	      if(PlayerPrefs.GetInt("level") == 3 && !(PlayerPrefs.GetFloat("Money") <= 25000)&& Application.loadedLevel == 3 && dateplaying == true){
	      if (GUI.Button (new Rect (Screen.width/2 -75, 300, 150, 50), "Retire")){
	      	PlayerPrefs.SetInt("level", 4);
				Invoke("load4", 1.65f);
				audio.Play();
	      	Instantiate(levelswitch, transform.position, transform.rotation);
}}
		
//buysnackbutton
	if(dateplaying == true && camfly.active == false){
			 // The price uses daytimeordercost from the previous frame. daytimeordercost is then
			 // recomputed as 1.75 × the order size, and the button charges that amount. Because
			 // the field starts at 0, the first frame only requires money above 0.
			 if(!(PlayerPrefs.GetFloat("Snacks") >= maxsnacks) && !(PlayerPrefs.GetFloat("Money") <= daytimeordercost+daytimeordercost)){
			 	daytimeordercost = snackaddamount2*1.75f;
				if (GUI.Button (new Rect (Screen.width-135, 0, 135, 85), "Snack+"+snackaddamount2+" \n Daytime Order \n Costs: $"+daytimeordercost)){
					PlayerPrefs.SetFloat("Snacks", PlayerPrefs.GetFloat("Snacks") + snackaddamount2);
					PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money") - daytimeordercost); 
					snackstext.text = ""+PlayerPrefs.GetFloat("Snacks")+"/"+maxsnacks;
					// The int cast drops any fraction of the order size from the day's total.
					daysnackstotal = (int)(daysnackstotal + snackaddamount2);
				}}
//musicplease
	if(GUI.Button (new Rect (0, 0, 75, 75), new GUIContent(texmusic))){
	if(musicon == true){
	      		foreach (GameObject sound in GameObject.FindGameObjectsWithTag("Player")) {
	      		 sound.audio.Pause();
	      		sound.GetComponent("dontdestroyonload").active = false;}
	      		musicon = false;}
     	  else if (musicon == false) {
	      		foreach (GameObject music in GameObject.FindGameObjectsWithTag("Player")) {
	      		 music.audio.Play();
	      		music.active = true;
	      		music.GetComponent("dontdestroyonload").active = true;}
	      		musicon = true;}}
	if(musicon == false){
	    GUILayout.Box( "OFF",customGuiStyle);}
//gametimespeedup
if(dateplaying == true){
// The speed buttons set Time.timeScale, which scales the hour tick, the sale timer and every
// Invoke delay. At 5x an hour passes every 0.2 real seconds, so a 24-hour day lasts about 5
// seconds.
GUI.Box(new Rect(18, 100, 200, 120), "Speed");
if (GUI.Button (new Rect (122, 122, 80, 52), "1x")){
      Time.timeScale = 1;}
if (GUI.Button (new Rect (122, 170, 80, 52), "5x")){
      Time.timeScale = 5;}
      if (GUI.Button (new Rect (34, 122, 80, 52), ".25x")){
      Time.timeScale = 0.25f;}
      if (GUI.Button (new Rect (34, 170, 80, 52), "2x")){
      Time.timeScale = 2;}}}
//day_is_over!
      if(dateplaying == false && weatherset == false){
      		closed.active = true;
      		if(Application.loadedLevel == 1){
      		 	firstdaystuff.active = false;}
      	// daysnacks first holds the leftover stock and then, a few lines below, the number sold.
      	daysnacks = (int)PlayerPrefs.GetFloat("Snacks");
				// Records are updated at the day end, with the interval, weather, salt and temperature
				// of the day just played. Any value below the 10000 marker creates the first record.
				correctwaittime1 = Mathf.Abs(correctwaittime1);
				if(PlayerPrefs.GetFloat("summerbest") > correctwaittime1 && burninghot == true){
					PlayerPrefs.SetFloat("summerbest", correctwaittime1);
					PlayerPrefs.SetFloat("summerbestsalt", PlayerPrefs.GetFloat("saltinsnack"));
					PlayerPrefs.SetFloat("summerbesttemp", PlayerPrefs.GetFloat("snacktemp"));
					Debug.Log("new record set");}
				if(PlayerPrefs.GetFloat("tornadobest") > correctwaittime1 && tornado == true){
					PlayerPrefs.SetFloat("tornadobest", correctwaittime1);
					PlayerPrefs.SetFloat("tornadobestsalt", PlayerPrefs.GetFloat("saltinsnack"));
					PlayerPrefs.SetFloat("tornadobesttemp", PlayerPrefs.GetFloat("snacktemp"));
					Debug.Log("new record set");}
				if(PlayerPrefs.GetFloat("cloudybest") > correctwaittime1 && cloudy == true){
					PlayerPrefs.SetFloat("cloudybest", correctwaittime1);
					PlayerPrefs.SetFloat("cloudybestsalt", PlayerPrefs.GetFloat("saltinsnack"));
					PlayerPrefs.SetFloat("cloudybesttemp", PlayerPrefs.GetFloat("snacktemp"));
					Debug.Log("new record set");}
				if(PlayerPrefs.GetFloat("snowybest") > correctwaittime1 && snowy == true){
					PlayerPrefs.SetFloat("snowybest", correctwaittime1);
					PlayerPrefs.SetFloat("snowybestsalt", PlayerPrefs.GetFloat("saltinsnack"));
					PlayerPrefs.SetFloat("snowybesttemp", PlayerPrefs.GetFloat("snacktemp"));
					Debug.Log("new record set");}
				if(PlayerPrefs.GetFloat("rainnybest") > correctwaittime1 && rainny == true){
					PlayerPrefs.SetFloat("rainnybest", correctwaittime1);
					PlayerPrefs.SetFloat("rainnybestsalt", PlayerPrefs.GetFloat("saltinsnack"));
					PlayerPrefs.SetFloat("rainnybesttemp", PlayerPrefs.GetFloat("snacktemp"));
					Debug.Log("new record set");}
				if(PlayerPrefs.GetFloat("sunnybest") > correctwaittime1 && sunny == true){
					PlayerPrefs.SetFloat("sunnybest", correctwaittime1);
					PlayerPrefs.SetFloat("sunnybestsalt", PlayerPrefs.GetFloat("saltinsnack"));
					PlayerPrefs.SetFloat("sunnybesttemp", PlayerPrefs.GetFloat("snacktemp"));
					Debug.Log("new record set");}
      	// The draw comes after the records so that the flags still describe the day just played.
      	// The mapping further down in this pass switches them, and the night screen shows the
      	// coming day's weather and its stored best.
      	weather = Random.Range(0, 25);
      	weatherset = true;
      	percenttodaysold.active = true;
      	// Unsold stock is thrown away at day end, so the night purchases start from 0.
      	PlayerPrefs.SetFloat("Snacks", 0.0f);
      	// Example: 15 in stock at New Day plus a daytime order of 5 gives 20. With 3 left over,
      	// the text reads "17 out of 20 Snacks sold today".
      	daysnacks = daysnackstotal-daysnacks;
      	daysnackstotalone.text = ""+daysnacks+" out of "+daysnackstotal+" Snacks sold today";
      	// One int from 5 to 24 is multiplied by the Drivers count, added to money and stored as
      	// the day's driver total.
      	var driverpay = Random.Range(5, 25);
      	PlayerPrefs.SetFloat("Money",PlayerPrefs.GetFloat("Money") + (driverpay*PlayerPrefs.GetFloat("Drivers")));
      	PlayerPrefs.SetFloat("Drivertotaltoday",driverpay*PlayerPrefs.GetFloat("Drivers"));}
      // The night screen is drawn on every pass from day end until New Day clears quickend.
      if(dateplaying == false && quickend == true){
// A counter below 1 leaves this scene for scene 5 or 7. New Day counts them down: the first in
// scenes 2 and 3, the second only in scene 3.
if(PlayerPrefs.GetInt("DaysuntilPachinko") < 1){
	Application.LoadLevel(5);}
if(PlayerPrefs.GetInt("DaysuntilBonus") < 1){
	Application.LoadLevel(7);}
      		// Any extra stock is moved into the stock and the key is set to 0, so later passes add
      		// nothing more.
      		PlayerPrefs.SetFloat("Snacks", PlayerPrefs.GetFloat("Snacks") + PlayerPrefs.GetFloat("Snacksextra"));
      		PlayerPrefs.SetFloat("Snacksextra", 0);
      		cam.gameObject.active = false;
		    camfly.active = false;
      		cam1.gameObject.active = true;
      		if(triple == true){
      		GUI.Box(new Rect(Screen.width/2 - 175, Screen.height - 125, 300, 25), "All Three Ads Bonus - 2x More Sales!");}
      		if (PlayerPrefs.GetInt("cheater") == 1){
      		if (GUI.Button (new Rect (0, 0, 75, 75), new GUIContent(tex))){
      		if(cheatertexture.active == true){
      			cheatertexture.active = false;}
      			else if(cheatertexture.active == false){
      			cheatertexture.active = true;}}}
		    if (GUI.Button (new Rect (0, 0, 75, 75), new GUIContent(texhelp))){
      		if(cheatertexture1.active == true){
      			cheatertexture1.active = false;}
      			else if(cheatertexture1.active == false){
      			cheatertexture1.active = true;}}
			 // Example: with maxsnacks 50 and snackaddamount 10, the button shows while stock is
			 // below 41, so stock can reach 50. The balance must also be above 9.
			 if(!(PlayerPrefs.GetFloat("Snacks") >= maxsnacks-snackaddamount+1) && !(PlayerPrefs.GetFloat("Money") <= snackaddamount-1)){
				if (GUI.Button (new Rect (Screen.width-100, 0, 100, 80), "Snack+"+snackaddamount)){
					PlayerPrefs.SetFloat("Snacks", PlayerPrefs.GetFloat("Snacks") + snackaddamount);
					PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money") - snackaddamount);
				snackstext.text = ""+PlayerPrefs.GetFloat("Snacks")+"/"+maxsnacks;}
			}
			 if(!(PlayerPrefs.GetFloat("Snacks") >= maxsnacks) && !(PlayerPrefs.GetFloat("Money") <= 0)){
				if (GUI.Button (new Rect (Screen.width-200, 0, 100, 80), "Snack+1")){
					PlayerPrefs.SetFloat("Snacks", PlayerPrefs.GetFloat("Snacks") + 1);
					PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money") - 1);
				snackstext.text = ""+PlayerPrefs.GetFloat("Snacks")+"/"+maxsnacks;}}
			// Salt moves in steps of 1 between 0 and 5. Temperature moves in steps of 5 between 30
			// and 105, so from the starting 65 it stays on multiples of 5.
			if(!(PlayerPrefs.GetFloat("saltinsnack") >= 5)){
			if (GUI.Button (new Rect (Screen.width-200, 85, 100, 50), "Salt+")){
				PlayerPrefs.SetFloat("saltinsnack", PlayerPrefs.GetFloat("saltinsnack") + 1);}}
			if(!(PlayerPrefs.GetFloat("saltinsnack") <= 0)){
				if (GUI.Button (new Rect (Screen.width-100, 85, 100, 50), "Salt-")){
				PlayerPrefs.SetFloat("saltinsnack", PlayerPrefs.GetFloat("saltinsnack") - 1);}}
			if(!(PlayerPrefs.GetFloat("snacktemp") <= 30)){
				if (GUI.Button (new Rect (Screen.width-100, 140, 100, 50), "Temp-5")){
				PlayerPrefs.SetFloat("snacktemp", PlayerPrefs.GetFloat("snacktemp") - 5);}}
			if(!(PlayerPrefs.GetFloat("snacktemp") >= 105)){
				if (GUI.Button (new Rect (Screen.width-200, 140, 100, 50), "Temp+5")){
				PlayerPrefs.SetFloat("snacktemp", PlayerPrefs.GetFloat("snacktemp") + 5);}}
			// A new day needs at least one snack in stock.
			if(!(PlayerPrefs.GetFloat("Snacks") <= 0) && (GUI.Button (new Rect (Screen.width/2-50, 160, 100, 75), "New Day"))){
				// Swaps back to the daytime camera and clears the night overlays. timeinday is set
				// to 0 and time runs at 1x again. changelight and stuffset are re-armed so that
				// Update switches the stand and draws new targets once the next tick turns
				// dateplaying on.
				cam.gameObject.active = true;
				closed.active = false;
				cam1.gameObject.active = false;
				cheatertexture.active = false;
				cheatertexture1.active = false;
				timeinday = 0;
				Time.timeScale = 1;
				quickend = false;
				changelight = true;
				stuffset = false;
				black.active = true;
				// The day's total starts from the stock at the moment the button is pressed.
				daysnackstotal = (int)PlayerPrefs.GetFloat("Snacks");
				PlayerPrefs.SetFloat("Days", PlayerPrefs.GetFloat("Days")+1);
				comments.text = string.Empty;
				// The delay of 5 to 9 scaled seconds ends after the next hour tick, by which time
				// Update has drawn the targets that feedback compares against.
				Invoke("feedback", Random.Range(5, 10));
				if(Application.loadedLevel == 2 || Application.loadedLevel == 3){
				PlayerPrefs.SetInt("DaysuntilPachinko", PlayerPrefs.GetInt("DaysuntilPachinko") -1);}
				if(Application.loadedLevel == 3){
				PlayerPrefs.SetInt("DaysuntilBonus", PlayerPrefs.GetInt("DaysuntilBonus") -1);}
				// Each ad counter holds the days left and drops by one per new day, down to 0.
				if(PlayerPrefs.GetFloat("UsedBillBoard") > 0){
					PlayerPrefs.SetFloat("UsedBillBoard", PlayerPrefs.GetFloat("UsedBillBoard")-1);}
				if(PlayerPrefs.GetFloat("UsedTV") > 0){
					PlayerPrefs.SetFloat("UsedTV", PlayerPrefs.GetFloat("UsedTV")-1);}
				if(PlayerPrefs.GetFloat("UsedNews") > 0){
					PlayerPrefs.SetFloat("UsedNews", PlayerPrefs.GetFloat("UsedNews")-1);}
		}}
////weatherstuff		
			if(weather > 4 && weather < 9){
				sunny = true;
				rainny = false;
				snowy = false;
				cloudy = false;
				burninghot = false;
				tornado = false;}
				if(weather > 9 && weather < 14){
				sunny = false;
				rainny = true;
				snowy = false;
				cloudy = false;
				burninghot= false;
				tornado = false;}
				if(weather > 14 && weather < 18){
				sunny = false;
				rainny = false;
				snowy = false;
				cloudy = false;
				burninghot = false;
				tornado = true;}
				if(weather > 18 && weather < 23){
				sunny = false;
				rainny = false;
				snowy = false;
				cloudy = true;
				burninghot = false;
				tornado = false;}
				if(weather == 25 || weather == 24 || weather == 23 || weather == 3){
				sunny = false;
				rainny = false;
				snowy = false;
				cloudy = false;
				burninghot = true;
				tornado = false;}
				if(weather == 0 || weather == 1 || weather == 2 || weather == 4){
				sunny = false;
				rainny = false;
				snowy = true;
				cloudy = false;
				burninghot = false;
				tornado = false;}
//wheathericons
				if(sunny == true && dateplaying == false){
				GUI.Box(new Rect(Screen.width-100, Screen.height-100, 100, 100), new GUIContent(sunnyicon));
				if(PlayerPrefs.GetFloat("sunnybest") != 10000){
				GUI.Box(new Rect(Screen.width-250, Screen.height-50, 150, 25), new GUIContent("Best Salt: "+PlayerPrefs.GetFloat("sunnybestsalt")));
				GUI.Box(new Rect(Screen.width-250, Screen.height-25, 150, 25), new GUIContent("Best Temp: "+PlayerPrefs.GetFloat("sunnybesttemp")));
				GUI.Box(new Rect(Screen.width-250, Screen.height-100, 150, 50), new GUIContent("On a Sunny Day\nyour combined..."));}}
				if(rainny == true && dateplaying == false){
				GUI.Box(new Rect(Screen.width-100, Screen.height-100, 100, 100), new GUIContent(rainyicon));
			if(PlayerPrefs.GetFloat("rainnybest") != 10000){
				GUI.Box(new Rect(Screen.width-250, Screen.height-50, 150, 25), new GUIContent("Best Salt: "+PlayerPrefs.GetFloat("rainnybestsalt")));
				GUI.Box(new Rect(Screen.width-250, Screen.height-25, 150, 25), new GUIContent("Best Temp: "+PlayerPrefs.GetFloat("rainnybesttemp")));
				GUI.Box(new Rect(Screen.width-250, Screen.height-100, 150, 50), new GUIContent("On a Rainy Day\nyour combined..."));}}
				if(snowy == true && dateplaying == false){
				GUI.Box(new Rect(Screen.width-100, Screen.height-100, 100, 100), new GUIContent(snowyicon));
					if(PlayerPrefs.GetFloat("snowybest") != 10000){
				GUI.Box(new Rect(Screen.width-250, Screen.height-50, 150, 25), new GUIContent("Best Salt: "+PlayerPrefs.GetFloat("snowybestsalt")));
				GUI.Box(new Rect(Screen.width-250, Screen.height-25, 150, 25), new GUIContent("Best Temp: "+PlayerPrefs.GetFloat("snowybesttemp")));
				GUI.Box(new Rect(Screen.width-250, Screen.height-100, 150, 50), new GUIContent("On a Snowy Day\nyour combined..."));}}
				if(burninghot == true && dateplaying == false){
				GUI.Box(new Rect(Screen.width-100, Screen.height-100, 100, 100), new GUIContent(buringhoticon));
					if(PlayerPrefs.GetFloat("summerbest") != 10000){
				GUI.Box(new Rect(Screen.width-250, Screen.height-50, 150, 25), new GUIContent("Best Salt: "+PlayerPrefs.GetFloat("summerbestsalt")));
				GUI.Box(new Rect(Screen.width-250, Screen.height-25, 150, 25), new GUIContent("Best Temp: "+PlayerPrefs.GetFloat("summerbesttemp")));
				GUI.Box(new Rect(Screen.width-250, Screen.height-100, 150, 50), new GUIContent("On a Boiling Day\nyour combined..."));}}
				if(cloudy == true && dateplaying == false){
				GUI.Box(new Rect(Screen.width-100, Screen.height-100, 100, 100), new GUIContent(cloudyicon));
				if(PlayerPrefs.GetFloat("cloudybest") != 10000){
				GUI.Box(new Rect(Screen.width-250, Screen.height-50, 150, 25), new GUIContent("Best Salt: "+PlayerPrefs.GetFloat("cloudybestsalt")));
				GUI.Box(new Rect(Screen.width-250, Screen.height-25, 150, 25), new GUIContent("Best Temp: "+PlayerPrefs.GetFloat("cloudybesttemp")));
				GUI.Box(new Rect(Screen.width-250, Screen.height-100, 150, 50), new GUIContent("On a Cloudy Day\nyour combined..."));}}
				if(tornado == true && dateplaying == false){
				GUI.Box(new Rect(Screen.width-100, Screen.height-100, 100, 100), new GUIContent(tornadoicon));
				if(PlayerPrefs.GetFloat("tornadobest") != 10000){
				GUI.Box(new Rect(Screen.width-250, Screen.height-50, 150, 25), new GUIContent("Best Salt: "+PlayerPrefs.GetFloat("tornadobestsalt")));
				GUI.Box(new Rect(Screen.width-250, Screen.height-25, 150, 25), new GUIContent("Best Temp: "+PlayerPrefs.GetFloat("tornadobesttemp")));
				GUI.Box(new Rect(Screen.width-250, Screen.height-100, 150, 50), new GUIContent("On a Stormy Day\nyour combined..."));}}
				

	}
/// <summary>
/// quickend goes back to true on every tick. Once the counter reaches 24, the next tick ends the
/// day and sets timeScale to 0, which also stops this repeating call until New Day sets timeScale
/// to 1 again.
/// </summary>
void Day(){
quickend = true;
if(timeinday < 24){
      dateplaying = true;}
      else{
      dateplaying = false;}
      if(dateplaying == true){
      timeinday ++;}
      else if(dateplaying == false){
      timeindayleft.text = "Day Over";
      Time.timeScale = 0;}}
/// <summary>
/// Purchase is only queued by Update while stock is above 0. Each sale takes one snack and adds 2
/// to money, against a night cost of 1 per snack.
/// </summary>
void Purchase()
{
	if(dateplaying == true){
	// On scene-level 3 the shown car is recoloured for the weather. Every 20th sale spawns a car
	// that is removed after 2 seconds, adds 5 bonus money and flashes sold25 for 0.4 seconds.
	if(PlayerPrefs.GetInt("level") == 3){	
	numberofcars += 1;
	if(sunny == true){
	car1.gameObject.renderer.material.color = suncolor;}
	if(rainny == true){
	car1.gameObject.renderer.material.color = wetcolor;}
	if(snowy == true){
	car1.gameObject.renderer.material.color = snowcolor;}
	if(tornado == true){
	car1.gameObject.renderer.material.color = tornadocolor;}
	if(burninghot == true){
	car1.gameObject.renderer.material.color = veryhotcolor;}
	if(cloudy == true){
	car1.gameObject.renderer.material.color = wintercolor;}
	if(numberofcars == 20){
	var car0 = (GameObject)Instantiate(car, transform.position, transform.rotation);
	Destroy(car0, 2f);
	numberofcars = 0;
	sold25.active = true;
	PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money")+5);
	Moneysound.gameObject.audio.Play();
	Invoke("sold25off", 0.4f);}}
		PlayerPrefs.SetFloat("Snacks", PlayerPrefs.GetFloat("Snacks")-1);
		PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money")+2);
		Moneysound.gameObject.audio.Play();
	print("sale! "+correctwaitime);
	// The new wait only affects the interval computed for the next day, because the current day's
	// correctwaitime is already fixed.
	setwaittime = Random.Range(minwaittime,maxwaittime);}}

/// <summary>
/// Called by name through Invoke from the weather branches in Update, so renaming it breaks those
/// calls.
/// </summary>
void blackoff() 
{ 
      black.active = false; 
      }

/// <summary>
/// The load methods are called by name through Invoke from the upgrade buttons, so renaming one
/// breaks that call.
/// </summary>
void load1(){ 
 Application.LoadLevel(1);}

void load2(){ 
 Application.LoadLevel(2);}

void load3(){ 
 Application.LoadLevel(3);}

void load4(){ 
 Application.LoadLevel(4);}

/// <summary>
/// Temperature counts as right within ±10 of the target, and salt within ±1. Bad on both lowers rep
/// by 1 and the streak by 1. A streak above 5 instead resets to 0 on any result that isn't good on
/// both. Only a result that is right on both raises rep and the streak.
/// </summary>
void feedback(){
////HOTNESS STUFF
if (PlayerPrefs.GetFloat("snacktemp") > correcttemp1+10){
      		// Example: with target temperature 50, a snacktemp above 60 is too hot, below 40 is
      		// too little, and 40 to 60 is right. The three branches cover every value, so exactly
      		// one of the three flags is set.
      		toohot = true;
      		lesshot = false;
      		justhot = false;}
  		else if (PlayerPrefs.GetFloat("snacktemp") < correcttemp1-10){
  		lesshot = true;
  		toohot = false;
  		justhot = false;}
  		else if(PlayerPrefs.GetFloat("snacktemp") <= correcttemp1+10 && PlayerPrefs.GetFloat("snacktemp") >= correcttemp1-10 ){
  		justhot = true;
  		toohot = false;
  		lesshot = false;}
  // Example: with target salt 2.0, a salt above 3 is too salty, below 1 is too little, and 1 to 3
  // is right.
  if (PlayerPrefs.GetFloat("saltinsnack") > correctsalt1+1){
      		toosalty = true;
      		lesssalty = false;
      		justsalty = false;}
  		else if (PlayerPrefs.GetFloat("saltinsnack")  < correctsalt1-1){
  		lesssalty = true;
  		toosalty = false;
  		justsalty = false;}
  		else if(PlayerPrefs.GetFloat("saltinsnack") <= correctsalt1+1 && PlayerPrefs.GetFloat("saltinsnack") >= correctsalt1-1 ){
  		justsalty = true;
  		toosalty = false;
  		lesssalty = false;}

 

 // Any combination that is wrong on both counts takes 1 off rep and either lowers the streak by 1
 // or, above 5, sets it to 0. The comment colour turns badcolor.
 if(toohot == true && toosalty == true){
comments.renderer.material.color = badcolor;
PlayerPrefs.SetInt("rep", PlayerPrefs.GetInt("rep")-1);
		if(PlayerPrefs.GetInt("streak") > 5){
		PlayerPrefs.SetInt("streak", 0);}
			else{
			PlayerPrefs.SetInt("streak", PlayerPrefs.GetInt("streak")-1);}
ran = Random.Range(0, 12);
if(ran == 0){
		comments.text = "So freakin hot and salty!";}
		if(ran == 1){
		comments.text = "WHY IS IT SO HOT AND SO SALTY EW EW EW";}
		if(ran == 2){
		comments.text = "Welp, I'm not coming back. Hot and Salty.";}
		if(ran == 3){
		comments.text = "Need water, hot, salty. Help...";}
		if(ran == 4){
		comments.text = "I want colder, less salty snacks.";}
		if(ran == 5){
		comments.text = "Too hot, too salty. 10/10 Would not eat.";}
		if(ran == 6){
		comments.text = "Its so dry! And hot!";}
		if(ran == 7){
		comments.text = "Horrible, hot and salty, 0 Stars!";}
		if(ran == 8){
		comments.text = "Hot and Salty. #Neveragain";}
		if(ran == 9){
		comments.text = "On a day like this?? Steaming and Salty?";}
		if(ran == 10){
		comments.text = "This sucks...hot and salty at once...";}
		if(ran == 11){
		comments.text = "So freakin hot and salty!";}}
		
		
// A result that is right on one count and wrong on the other leaves rep alone and keeps the
// streak, unless it is above 5, which sets it to 0.
if(toohot == true && justsalty == true){
		if(PlayerPrefs.GetInt("streak") > 5){
			PlayerPrefs.SetInt("streak", 0);}
			else{
			PlayerPrefs.SetInt("streak", PlayerPrefs.GetInt("streak")-0);}
comments.renderer.material.color = ehcolor;
ran = Random.Range(0, 7);
if(ran == 0){
		comments.text = "Hot Hot Hot!";}
		if(ran == 1){
		comments.text = "Bit too hot for a day like this.";}
		if(ran == 2){
		comments.text = "I want something colder...";}
		if(ran == 3){
		comments.text = "Ehhh, 7/10, too hot.";}
		if(ran == 4){
		comments.text = "I wish they cooled the snacks down.";}
		if(ran == 5){
		comments.text = "It is too damn hot!";}
		if(ran == 6){
		comments.text = "TOO HOT!";}}
		
		
if(toohot == true && lesssalty == true){
		PlayerPrefs.SetInt("rep", PlayerPrefs.GetInt("rep")-1);
		if(PlayerPrefs.GetInt("streak") > 5){
			PlayerPrefs.SetInt("streak", 0);}
			else{
			PlayerPrefs.SetInt("streak", PlayerPrefs.GetInt("streak")-1);}
comments.renderer.material.color = badcolor;
ran = Random.Range(0, 7);
if(ran == 0){
		comments.text = "Add salt, keep it cooler. Please.";}
		if(ran == 1){
		comments.text = "So Tastless! More Salt! Too hot!";}
		if(ran == 2){
		comments.text = "Add a bit of salt, next time, and cool it down.";}
		if(ran == 3){
		comments.text = "Its not bad...just needs a little more salt, and ice.";}
		if(ran == 4){
		comments.text = "I want something saltier and colder.";}
		if(ran == 5){
		comments.text = "Get me some more salt on this burning hot thing!";}
		if(ran == 6){
		comments.text = "MORE SALT MORE ICE!";}}

if(lesshot == true && toosalty == true){
		PlayerPrefs.SetInt("rep", PlayerPrefs.GetInt("rep")-1);
		if(PlayerPrefs.GetInt("streak") > 5){
			PlayerPrefs.SetInt("streak", 0);}
			else{
			PlayerPrefs.SetInt("streak", PlayerPrefs.GetInt("streak")-1);}
comments.renderer.material.color = badcolor;
ran = Random.Range(0, 7);
if(ran == 0){
		comments.text = "Too cold annnd too salty, YUCK!";}
		if(ran == 1){
		comments.text = "What monster made this...so cold, so salty...";}
		if(ran == 2){
		comments.text = "Fre.fre.feezing...too salt...call help...";}
		if(ran == 3){
		comments.text = "Too cold, too salty, no thank you.";}
		if(ran == 4){
		comments.text = "I want hotter, less salty snacks.";}
		if(ran == 5){
		comments.text = "Too cold, too salty, not indie. 0/10 -Kataku.";}
		if(ran == 6){
		comments.text = "Too cold annnd too salty, YUCK!";}}
		
		
if(lesshot == true && justsalty == true){
		if(PlayerPrefs.GetInt("streak") > 5){
			PlayerPrefs.SetInt("streak", 0);}
			else{
			PlayerPrefs.SetInt("streak", PlayerPrefs.GetInt("streak")-0);}
comments.renderer.material.color = ehcolor;
ran = Random.Range(0, 7);
if(ran == 0){
		comments.text = "Insert Frozen reference here.";}
		if(ran == 1){
		comments.text = "Its alright, I just wish it were hotter!";}
		if(ran == 2){
		comments.text = "Too god damn cold!";}
		if(ran == 3){
		comments.text = "I want something warmer today!";}
		if(ran == 4){
		comments.text = "I wish it weren't so cold...";}
		if(ran == 5){
		comments.text = "It tastes frozen!";}
		if(ran == 6){
		comments.text = "LET IT GOOOO, LET IT GOOO!";}}

if(lesshot == true && lesssalty == true){
		PlayerPrefs.SetInt("rep", PlayerPrefs.GetInt("rep")-1);
		if(PlayerPrefs.GetInt("streak") > 5){
			PlayerPrefs.SetInt("streak", 0);}
			else{
			PlayerPrefs.SetInt("streak", PlayerPrefs.GetInt("streak")-1);}
comments.renderer.material.color = badcolor;
ran = Random.Range(0, 8);
if(ran == 0){
		comments.text = "Cold and needs more salt.";}
		if(ran == 1){
		comments.text = "Its cold and tasteless, more salt please.";}
		if(ran == 2){
		comments.text = "Thanks for nothing. Cold and Saltless.";}
		if(ran == 3){
		comments.text = "Need...more salt...so cold...why me...";}
		if(ran == 4){
		comments.text = "Cold and salty. Never again.";}
		if(ran == 5){
		comments.text = "0 stars, freezing and saltless.";}
		if(ran == 6){
		comments.text = "So cold and saltless, there is no god...";}
		if(ran == 7){
		comments.text = "So damn cold, AND add more salt!";}}
		
if(justhot == true && toosalty == true){
		if(PlayerPrefs.GetInt("streak") > 5){
			PlayerPrefs.SetInt("streak", 0);}
			else{
			PlayerPrefs.SetInt("streak", PlayerPrefs.GetInt("streak")-0);}
comments.renderer.material.color = ehcolor;
ran = Random.Range(0, 7);
if(ran == 0){
		comments.text = "Tone it down on the salt!";}
		if(ran == 1){
		comments.text = "Good temp, just too damn salty!";}
		if(ran == 2){
		comments.text = "I'm so dry! I mean my tongue, from uh, the salt...";}
		if(ran == 3){
		comments.text = "Need water, so salty...";}
		if(ran == 4){
		comments.text = "I want something with less salt please!";}
		if(ran == 5){
		comments.text = "Can you guys ease off on the salt?";}
		if(ran == 6){
		comments.text = "Woah woah woah, too much salt!";}}
	
if(justhot == true && lesssalty == true){
		if(PlayerPrefs.GetInt("streak") > 5){
			PlayerPrefs.SetInt("streak", 0);}
			else{
			PlayerPrefs.SetInt("streak", PlayerPrefs.GetInt("streak")-0);}
comments.renderer.material.color = ehcolor;
ran = Random.Range(0, 7);
if(ran == 0){
		comments.text = "hmmm, needs more salt.";}
		if(ran == 1){
		comments.text = "Guys, add some salt to this trash.";}
		if(ran == 2){
		comments.text = "I want more salt on my snacks!";}
		if(ran == 3){
		comments.text = "Please put some more salt on next time!";}
		if(ran == 4){
		comments.text = "Its god damn tasteless. More salt!";}
		if(ran == 5){
		comments.text = "I want some more salt next time please!";}
		if(ran == 6){
		comments.text = "Add more salt please!";}}

// A result that is right on both counts raises rep by 1. The streak is set to 0 if it was below
// -5, otherwise it rises by 1.
if(justhot == true && justsalty == true){
		PlayerPrefs.SetInt("rep", PlayerPrefs.GetInt("rep")+1);
		if(PlayerPrefs.GetInt("streak") < -5){
			PlayerPrefs.SetInt("streak", 0);}
			else{
			PlayerPrefs.SetInt("streak", PlayerPrefs.GetInt("streak")+1);}
comments.renderer.material.color = goodcolor;
ran = Random.Range(0, 12);
if(ran == 0){
		comments.text = "I'M GONNA TWETTER THIS!";}
		if(ran == 1){
		comments.text = "Seems about right.";}
		if(ran == 2){
		comments.text = "Good graphics. 10/10 -IGM";}
		if(ran == 3){
		comments.text = "This is literally, the best thing ever!";}
		if(ran == 4){
		comments.text = "I...I LOVE THIS!";}
		if(ran == 5){
		comments.text = "This is the best thing I've ever had!";}
		if(ran == 6){
		comments.text = "There is a god...";}
		if(ran == 7){
		comments.text = "yes...Yes.....YES!";}
		if(ran == 8){
		comments.text = "This is soooo good!";}
		if(ran == 9){
		comments.text = "I love this so much i'm going to take 35 Pictures of it!";}
		if(ran == 10){
		comments.text = "I want to eat it, but its too special to be eaten.";}
		if(ran == 11){
		comments.text = "This is the way food is meant to be!";}}
		
		// Since the flags are exclusive, this condition holds whenever the block above ran. A good
		// result therefore raises rep and the streak twice, and this comment replaces the one set
		// above. Example: a streak of -7 becomes 0 and then 1, and a streak of 3 becomes 5.
		if(toohot == false && lesshot == false && lesssalty == false && toosalty == false && justhot == true && justsalty == true){
		PlayerPrefs.SetInt("rep", PlayerPrefs.GetInt("rep")+1);
		if(PlayerPrefs.GetInt("streak") < -5){
			PlayerPrefs.SetInt("streak", 0);}
			else{
			PlayerPrefs.SetInt("streak", PlayerPrefs.GetInt("streak")+1);}
comments.renderer.material.color = goodcolor;
ran = Random.Range(0, 12);
if(ran == 0){
		comments.text = "I'M GONNA TWETTER THIS!";}
		if(ran == 1){
		comments.text = "Seems about right.";}
		if(ran == 2){
		comments.text = "Good graphics. 10/10 -IGM";}
		if(ran == 3){
		comments.text = "This is litterally, the best thing ever!";}
		if(ran == 4){
		comments.text = "I...I LOVE THIS!";}
		if(ran == 5){
		comments.text = "This is the best thing I've ever had!";}
		if(ran == 6){
		comments.text = "There is a god...";}
		if(ran == 7){
		comments.text = "yes...Yes.....YES!";}
		if(ran == 8){
		comments.text = "This is soooo good!";}
		if(ran == 9){
		comments.text = "I love this so much i'm going to take 35 Pictures of it!";}
		if(ran == 10){
		comments.text = "I want to eat it, but its too special to be eaten.";}
		if(ran == 11){
		comments.text = "This is the way food is meant to be!";}}}

/// <summary>
/// Called through Invoke from Purchase 0.4 scaled seconds after the car bonus, to hide the sold25
/// marker.
/// </summary>
void sold25off() 
{ 
      sold25.active = false; 
      }
	
  /// <summary>
  /// Unity does not call Main on a C# MonoBehaviour, so Start calls it to make the feedback colours
  /// opaque.
  /// </summary>
  void Main () {
  	badcolor.a = 1;
  	goodcolor.a = 1;
  	ehcolor.a = 1;
			}
}
