/*
 * Runs one hole of a touch-driven golf game and draws its entire IMGUI interface in an 800×1280
 * design space. Start resets the static flags, places the ball and the samaan rig for the current
 * Global.round, and works out the distance shown on the HUD. Update consumes static flags raised
 * on other scripts (ball stopped, holed, water, wall, bunker), handles drag-to-aim and plays the
 * swing animation. OnGUI charges power while the hit button is held, and action fires the shot
 * when it is released. regen or regen_now then re-arm the next stroke, and rchange records the
 * hole's result into Global and advances the round.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

[System.Serializable]
public class Controller : MonoBehaviour {
	
	/// <summary>
	/// Coroutine started from the score overlay: it initializes the advertisement service when
	/// supported, then polls every half second of scaled time until an ad is ready, and shows it
	/// once.
	/// </summary>
	public IEnumerator ShowAdWhenReady(){
		if (Advertisement.isSupported) Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID",false);
		while (!Advertisement.isInitialized || !Advertisement.IsReady())
			yield return new WaitForSeconds (0.5f);
		Advertisement.Show();
	}

	/// <summary>
	/// Touch position where the current drag began; force below is the vector from here to the
	/// latest touch position.
	/// </summary>
	private Vector2 startPos;
	private Vector2 endPos;
	private Vector2 force;
	private Vector3 danda_rot;
	private Vector3 putter_rot;
	private Vector3 iron_rot;
	private Vector3 sand_rot;
	private Vector3 samaan_rot;
	/// <summary>
	/// Ball position taken just before each shot, so a new ball can be spawned there after a water
	/// or out-of-bounds result.
	/// </summary>
	private Vector3 ballpos=new Vector3();
	/// <summary>
	/// Hole target in this object's local space; its x decides which side indicator OnGUI draws.
	/// </summary>
	private Vector3 relativePoint;
	RaycastHit[] hits;
	
	public GameObject ball_pre;
	GameObject ball;
	public GameObject samaan;
	public GameObject killi1;
	public GameObject killi2;
	public GameObject killi3;
	public GameObject hole1;
	public GameObject hole3;
	GameObject st;
	
	/// <summary>
	/// False only while the hit button is held down; aiming rotation is blocked until it is true
	/// again.
	/// </summary>
	bool hit_released = true;
	/// <summary>
	/// Set by action when a shot is fired and cleared when regen or regen_now re-arms the tee. It
	/// hides the HUD and stops aiming and another shot in the meantime.
	/// </summary>
	bool flik = false;
	/// <summary>
	/// True while the follow-through rotation in Update should run for the active child of samaan.
	/// </summary>
	bool for_anim = false;
	
	[System.NonSerialized]
	public static bool shot = false;
	[System.NonSerialized]
	public static bool paani =false;
	[System.NonSerialized]
	public static bool bunker =false;
	
	/// <summary>
	/// Shows the to-par overlay after the ball is holed; it is cleared when that overlay is tapped.
	/// </summary>
	bool score_message=false;
	/// <summary>
	/// Limits the ad calls in the score overlay to its first frame, because OnGUI runs that block
	/// every frame.
	/// </summary>
	bool ad_shown=false;
	/// <summary>
	/// True while the gaind repeat button is held; it blocks aiming and lets the touch's y set hp.
	/// </summary>
	bool hp_set=false;
	/// <summary>
	/// Shows the scorecard; it is set after the score overlay is tapped, or when a hole is ended
	/// for taking too many strokes.
	/// </summary>
	bool scr=false;
	/// <summary>
	/// Pending water banner, set by Update when paani is raised; the banner appears after the atime
	/// delay.
	/// </summary>
	bool pani_bank=false;
	/// <summary>
	/// Pending sand_bunker banner, set by Update when bunker is raised.
	/// </summary>
	bool khappa=false;
	/// <summary>
	/// Opens the full-screen selection of samaan's children and hides the HUD.
	/// </summary>
	bool sotti=false;
	[System.NonSerialized]
	public static bool splash=false;
	/// <summary>
	/// Pause state; when true, OnGUI draws only the pause menu.
	/// </summary>
	bool isgp=false;
	/// <summary>
	/// Set when the bunker banner is dismissed; it disables the hit button until the cc screen is
	/// tapped.
	/// </summary>
	bool rait=false;
	[System.NonSerialized]
	public static bool srait=false;
	[System.NonSerialized]
	public static bool deewar=false;
	bool deewar_bank=false;
	
	/// <summary>
	/// Every GUI rect in OnGUI is written in this 800×1280 space and scaled to the real screen by
	/// the GUI matrix.
	/// </summary>
	float native_width = 800;
	float native_height = 1280;
	/// <summary>
	/// Seconds the hit button has been held in the current half of the power cycle; it is the Lerp
	/// parameter for variable.
	/// </summary>
	float power_time=0;
	[System.NonSerialized]
	public static float variable=0;
	/// <summary>
	/// Remaining follow-through time. Update subtracts deltaTime*variable*2 each frame, so a shot
	/// of any nonzero power animates for about 0.5 s, for example 3/(2·3).
	/// </summary>
	float anim_time=0;
	[System.NonSerialized]
	public static float hp=200;
	/// <summary>
	/// Growth parameter of the to-par overlay. It rises by deltaTime/2, so the image reaches full
	/// size after 2 seconds because Lerp clamps at 1.
	/// </summary>
	float aam=0;
	float w_variable=0;
	float h_variable=0;
	/// <summary>
	/// Countdown before the water, out-of-bounds or bunker banner appears. It falls by deltaTime/2
	/// from 2, which takes about 4 seconds.
	/// </summary>
	float atime=2;
	
	/// <summary>
	/// Even while power rises from 0 to 5 and odd while it falls back, so holding the button makes
	/// the meter swing back and forth.
	/// </summary>
	int inc_dec=0;
	int shots=0;
	/// <summary>
	/// Straight-line distance from ball to hole, halved and shown with a Y suffix; for example 300
	/// units shows as 150 Y.
	/// </summary>
	int distance=0;
	int tscore;
	int to_par;
	
	public GUIStyle wood;
	public GUIStyle iron;
	public GUIStyle putter;
	public GUIStyle sand;
	public GUIStyle labelStyle;
	public GUIStyle scoreStyle;
	public GUIStyle hit_btn;
	public GUIStyle gaind;
	public GUIStyle dis;
	public GUIStyle stuck;
	public GUIStyle pause;
	public GUIStyle restart;
	public GUIStyle menu;
	public GUIStyle resume;
	public GUIStyle wood_btn;
	public GUIStyle iron_btn;
	public GUIStyle putter_btn;
	public GUIStyle sand_btn;
	public GUIStyle back_btn;
	
	public Texture pb_bg;
	public Texture pb;
	public Texture sajay;
	public Texture khabay;
	public Texture round;
	public Texture top;
	public Texture stroke;
	public Texture dot;
	public Texture flag;
	public Texture ind;
	public Texture foota;
	public Texture scard;
	public Texture water_bank;
	public Texture sand_bunker;
	public Texture dark;
	public Texture gamepaused;
	public Texture sboard;
	public Texture cc;
	public Texture oob;
	public Texture tick;
	public Texture ss;
	public Texture m3;
	public Texture m2;
	public Texture m1;
	public Texture ze;
	public Texture p1;
	public Texture p2;
	public Texture p3;
	public Texture p4;
	public Texture p5;
	public Texture p6;
	public Texture p7;
	
	public AudioClip stick_action;
	public AudioClip holes;
	public AudioClip hit_sound;
	public AudioClip normal_bg;
	
	// Use this for initialization
	void Start () {
		
		// Starts the ad SDKs and sends RequestInterstitial to the object named admob, so an
		// interstitial is already loaded when regen or the score overlay asks for one.
		Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS); 
		GameObject.Find("admob").SendMessage("RequestInterstitial");
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID",false);

		// stuck is the style of the button that opens club selection; it starts as wood to match
		// Global.sotti=1 and child 1 being active.
		stuck = wood;
		Time.timeScale = 1;
		splash = true;
		 
		// Static fields keep their values across scene loads, so the shared flags and power are
		// reset here before the hole begins.
		hp = 200;
		shots = 0;
		shot = false;
		variable=0;
		hit_released = true;
		paani = false;
		atime=2;
		rait=false;
		srait=false;
		deewar=false;
		
		
		// Start positions indexed by round-1; only entries 0, 1 and 6 are filled here, and those
		// are the rounds the hole and killi branches below handle.
		Global.ball_posv[0] = new Vector3(1440, 19, 923);
		Global.ball_posv[1] = new Vector3(1256, 21, 244);
		Global.ball_posv[6] = new Vector3(1205, 21, 325);

		Global.sotti =1;
		// Children 0, 1, 3 and 4 of samaan are the ones selected by Global.sotti; only child 1 is
		// left active, matching Global.sotti=1.
		samaan.transform.GetChild(0).gameObject.SetActive(false);
		samaan.transform.GetChild(1).gameObject.SetActive(true);
		samaan.transform.GetChild(3).gameObject.SetActive(false);
		samaan.transform.GetChild(4).gameObject.SetActive(false);
		
		// Round 1 uses hole1, while rounds 2 and 7 use hole3; the distance and direction code
		// further down follows the same mapping.
		if(Global.round-1==0){
			hole1.SetActive(true);
			hole3.SetActive(false);
		}
		else if(Global.round-1==1 || Global.round-1==6)
		{
			hole3.SetActive(true);
			hole1.SetActive(false);
		}
			
		if(Global.round-1==0){
			killi1.SetActive(true);
			killi2.SetActive(false);
			killi3.SetActive(false);
		}
		else if(Global.round-1==1)
		{
			killi1.SetActive(false);
			killi2.SetActive(true);
			killi3.SetActive(false);
		}
		else if(Global.round-1==6)
		{
			killi1.SetActive(false);
			killi2.SetActive(false);
			killi3.SetActive(true);
		}
			
		ball = (GameObject)Instantiate(ball_pre, Global.ball_posv[Global.round-1] , Quaternion.identity);
		// Records the rest rotations of the rig and its children so regen and regen_now can undo
		// the charge and swing rotations.
		danda_rot = samaan.transform.GetChild(0).transform.localEulerAngles;
		iron_rot = samaan.transform.GetChild(1).transform.localEulerAngles;
		putter_rot = samaan.transform.GetChild(3).transform.localEulerAngles;
		sand_rot = samaan.transform.GetChild(4).transform.localEulerAngles;
		samaan_rot = samaan.transform.eulerAngles;
		SmoothFollow.target = null;
		SmoothLookAt.target = null;
		// Puts the rig 6 units above the ball and 29 units along +z from it; regen and regen_now
		// repeat this same offset.
		samaan.transform.position = new Vector3(ball.transform.position.x,ball.transform.position.y+6,ball.transform.position.z+29);
		
		if(Global.round-1==0){
			distance = (int)Vector3.Distance(ball.transform.position,hole1.transform.GetChild(0).transform.position);
			distance/=2;
		}
		else if(Global.round-1==1 || Global.round-1==6)
		{
			distance = (int)Vector3.Distance(ball.transform.position,hole3.transform.GetChild(0).transform.position);
			distance/=2;
		}
		
		// A music value of 0 means play, and PlayerPrefs.GetInt returns 0 for a missing key, so
		// music plays unless it has been turned off.
		if(PlayerPrefs.GetInt("music")==0){
			audio.loop = true;
			audio.clip = normal_bg;
			audio.Play();
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Each flag is cleared before it is acted on, so its handling runs once per time it is
		// raised rather than on every frame.
		if(golf_ball.stopped)
		{
			golf_ball.stopped = false;
			StartCoroutine(regen());
		}
		
		if(golf_ball.hole)
		{
			golf_ball.hole = false;
			// Par is fixed at 4, matching the 4 drawn on the HUD; for example 3 shots gives -1,
			// which selects m1 in the score overlay.
			to_par = shots-4;
			score_message = true;
			ad_shown = false;
			
			if(PlayerPrefs.GetInt("sound")==0)
			 audio.PlayOneShot(holes);
			
			Destroy(ball);
			// The hole is marked and the ball destroyed before rchange, because rchange increments
			// Global.round and would move the index to the next hole.
			Global.hole[Global.round-1] = 1;
			rchange();
		}
		
		if(paani)
		{
			// The ball is destroyed at once, and the water banner in OnGUI later spawns a new ball
			// at ballpos.
			paani = false;
			pani_bank = true;
			Destroy(ball);

		}
		
		if(deewar)
		{
			deewar = false;
			deewar_bank = true;
			Destroy(ball);

		}
		
		// Unlike water and wall, the ball is kept; the bunker banner re-arms play from where the
		// ball lies.
		if(bunker)
		{
			bunker = false;
			khappa = true;
		}
		
		if(Input.touchCount>0){
			Touch touch = Input.GetTouch(0);
			TouchPhase phase = Input.GetTouch(0).phase;
			if(phase == TouchPhase.Began)
				startPos = touch.position;
			else if(phase == TouchPhase.Moved){
				endPos = touch.position;
				// force is the total drag since the touch began, so the turn rate grows with drag
				// length; a 200 px horizontal drag gives 200/4 = 50 degrees per second around the
				// ball.
				force = endPos - startPos;
				if(!flik&&hit_released&&!hp_set&&!sotti){
					samaan.transform.RotateAround(ball.transform.position,Vector3.up,force.x/4 * Time.deltaTime);
				}
			}
			
		}
		// In the editor, holding the mouse button turns the rig at a fixed 20 degrees per second,
		// since there are no touches.
		if(Application.isEditor){
			if(Input.GetMouseButton(0)){
				if(!flik&&hit_released&&!hp_set&&!sotti){
					samaan.transform.RotateAround(ball.transform.position,Vector3.up,20 * Time.deltaTime);
				}
			}
		}
		
		if(anim_time>0)
		{
	    	anim_time -= Time.deltaTime*variable*2;
			
			// Each frame turns the active child forward about the camera's left axis by a per-club
			// step, reversing the backswing applied while charging.
			if(for_anim)
			{
			  if(Global.sotti==0)
			  {
			  samaan.transform.GetChild(Global.sotti).transform.RotateAround(samaan.transform.GetChild(Global.sotti).transform.position, Camera.main.transform.TransformDirection(Vector3.left), 12);
			  }
			  else if(Global.sotti==1)
			  { 
			  samaan.transform.GetChild(Global.sotti).transform.RotateAround(samaan.transform.GetChild(Global.sotti).transform.position, Camera.main.transform.TransformDirection(Vector3.left), 15);
			  }
			  else if(Global.sotti==3)
			  {
			  samaan.transform.GetChild(Global.sotti).transform.RotateAround(samaan.transform.GetChild(Global.sotti).transform.position, Camera.main.transform.TransformDirection(Vector3.left), 3);
			  }
			  else if(Global.sotti==4)
			  {
			  samaan.transform.GetChild(Global.sotti).transform.RotateAround(samaan.transform.GetChild(Global.sotti).transform.position, Camera.main.transform.TransformDirection(Vector3.left), 15);
			  }
			}
		}
		else
		{
			// Once the timer runs out the follow-through stops until the next action call sets
			// for_anim again.
			for_anim = false;
		}
	}
 
	/// <summary>
	/// Fires the shot when the hit button is released. It stores the launch position, sets flik and
	/// the static shot flag, starts the follow-through and counts the stroke.
	/// </summary>
	void action()
	{
		Debug.Log(variable);
		if(PlayerPrefs.GetInt("sound")==0){
			if (Global.sotti==0 || Global.sotti==1) {
				audio.PlayOneShot(stick_action);
			}
		}
		ballpos = ball.transform.position;
		flik = true;
		shot = true;
		// Seeding anim_time with the power makes the follow-through last about half a second, as
		// worked out at anim_time.
		anim_time = variable;
		for_anim = true;
		shots++;
	}
	
	/// <summary>
	/// Re-arms the tee after the ball stops. If shots is above 9 the hole ends at once with the
	/// stroke count recorded; otherwise, after 2 seconds, the rig and camera are reset at the ball.
	/// </summary>
	IEnumerator regen()
	{
		hp = 200;
		
		if(shots > 9)
		{
			// The interstitial is shown and then another is requested, so one is loaded for the
			// next time.
			GameObject.Find("admob").SendMessage("ShowInterstitial");
			GameObject.Find("admob").SendMessage("RequestInterstitial");
			Destroy(ball);
			

			rchange();
			scr = true;
		}
		else{
			yield return new WaitForSeconds(2);
			SmoothLookAt.target = null;
			SmoothFollow.target = null;
			samaan.transform.GetChild(0).transform.localEulerAngles = danda_rot;
			samaan.transform.GetChild(1).transform.localEulerAngles = iron_rot;
			samaan.transform.GetChild(3).transform.localEulerAngles = putter_rot;
			samaan.transform.GetChild(4).transform.localEulerAngles = sand_rot;
			samaan.transform.eulerAngles = samaan_rot;
			// The ball must still exist here, as its position is read to re-place the rig.
			samaan.transform.position = new Vector3(ball.transform.position.x,ball.transform.position.y+6,ball.transform.position.z+29);
			// This object's own local pose is zeroed too, since the side indicator in OnGUI
			// measures in its space.
			transform.localEulerAngles =Vector3.zero;
			transform.localPosition=Vector3.zero;
			if(Global.round-1==0){
				hole1.SetActive(true);
				hole3.SetActive(false);
				distance = (int)Vector3.Distance(ball.transform.position,hole1.transform.GetChild(0).transform.position);
				distance/=2;
			}
			else if(Global.round-1==1 || Global.round-1==6)
			{
				hole3.SetActive(true);
				hole1.SetActive(false);
				distance = (int)Vector3.Distance(ball.transform.position,hole3.transform.GetChild(0).transform.position);
				distance/=2;
			}
			// Clearing power and flik is what lets OnGUI draw the HUD and accept the next shot.
			variable=0;
			power_time=0;
			inc_dec=0;
			flik = false;
			// The score overlay is also dismissed here, which is the difference from regen_now
			// apart from the delay.
			score_message=false;
		}
	}
	
	/// <summary>
	/// Same re-arm as regen with no wait, used right after a banner or scorecard is tapped and a
	/// ball is already in place.
	/// </summary>
	void regen_now()
	{
		hp = 200;
		
		if(shots > 9)
		{
			GameObject.Find("admob").SendMessage("ShowInterstitial");
			GameObject.Find("admob").SendMessage("RequestInterstitial");
			Destroy(ball);
			

			rchange();
			scr = true;
		}
		else{
			SmoothLookAt.target = null;
			SmoothFollow.target = null;
			samaan.transform.GetChild(0).transform.localEulerAngles = danda_rot;
			samaan.transform.GetChild(1).transform.localEulerAngles = iron_rot;
			samaan.transform.GetChild(3).transform.localEulerAngles = putter_rot;
			samaan.transform.GetChild(4).transform.localEulerAngles = sand_rot;
			samaan.transform.eulerAngles = samaan_rot;
			samaan.transform.position = new Vector3(ball.transform.position.x,ball.transform.position.y+6,ball.transform.position.z+29);
			transform.localEulerAngles =Vector3.zero;
			transform.localPosition=Vector3.zero;
			if(Global.round-1==0){
				hole1.SetActive(true);
				hole3.SetActive(false);
				distance = (int)Vector3.Distance(ball.transform.position,hole1.transform.GetChild(0).transform.position);
				distance/=2;
			}
			else if(Global.round-1==1 || Global.round-1==6)
			{
				hole3.SetActive(true);
				hole1.SetActive(false);
				distance = (int)Vector3.Distance(ball.transform.position,hole3.transform.GetChild(0).transform.position);
				distance/=2;
			}
			variable=0;
			power_time=0;
			inc_dec=0;
			flik = false;
		}
	}
	
	/// <summary>
	/// Writes the finished hole's strokes and to-par score into the Global arrays at index round-1,
	/// resets the stroke count and moves to the next round.
	/// </summary>
	void rchange()
	{
		Global.strokes[Global.round-1] = shots;
		Global.score[Global.round-1] = shots-4;
		aam=0;
		shots = 0;
		Global.round++;
	}
	
public void OnGUI ()
{
		// Scales the 800×1280 layout to the screen without keeping aspect; on 1080×1920, for
		// example, rx is 1.35 and ry is 1.5.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		
		if(isgp)
		{
			GUI.DrawTexture(new Rect(0,0,native_width,native_height), dark);
			GUI.DrawTexture(new Rect(native_width / 2 - gamepaused.width / 2, native_height / 2 - gamepaused.height / 2 - 60, gamepaused.width, gamepaused.height), gamepaused);
			
			// GUI.Button returns true on release, and OnGUI still runs while timeScale is 0, so
			// the pause menu stays usable.
			if(GUI.Button (new Rect (80,630, 190, 60), string.Empty,menu))
			{
				if(PlayerPrefs.GetInt("sound")==0)
			 	 	audio.PlayOneShot(hit_sound);
				Application.LoadLevel("main_menu");
			}
			
			if (GUI.Button (new Rect (290,630, 190, 65), string.Empty, restart))
			{
				if(PlayerPrefs.GetInt("sound")==0)
			 	 	audio.PlayOneShot(hit_sound);
				// The scene reload also re-runs Start, which resets the static state.
				Application.LoadLevel(Application.loadedLevelName);
				Advertisement.Show();
			}
			
			if(GUI.Button (new Rect (500,630, 190, 65), string.Empty, resume))
			{
				if(PlayerPrefs.GetInt("sound")==0)
			 	 	audio.PlayOneShot(hit_sound);
				isgp = false;
				// Resume restores the time scale that the pause button set to 0.
				Time.timeScale = 1;
			}
		}
		else
		{
			
			 // The HUD, aiming tools and hit button appear only between shots and while the club
			 // menu is closed.
			 if(!flik&&!sotti)
			 {
				GUI.DrawTexture(new Rect(0,50, 470, 70), round);
				GUI.DrawTexture(new Rect(0,150, 470, 70), top);
				GUI.DrawTexture(new Rect(370,50, 470, 70), stroke);
	
				GUI.Label(new Rect(730,60, 40, 20), shots.ToString(), labelStyle);
				GUI.Label(new Rect(170,60, 40, 20), Global.round.ToString(), labelStyle);
				GUI.Label(new Rect(170,160, 40, 20), 4.ToString(), labelStyle);
	
				GUI.DrawTexture(new Rect(10,250, 160, 120), flag);
				GUI.Label(new Rect(10,296, 160, 100), distance.ToString()+" Y", dis);
				
				if (GUI.Button (new Rect (690, 150, 100, 100), string.Empty, pause)) 
					{
						// Shows an Advertisement ad if one is ready, otherwise a Heyzap
						// interstitial, then freezes time.
						if(Advertisement.IsReady())
					       Advertisement.Show();
					    else
				           Heyzap.HZInterstitialAd.Show();
						Time.timeScale = 0;
						isgp = true;
				}
				if(Global.round-1==0){
					relativePoint = transform.InverseTransformPoint(hole1.transform.GetChild(0).position);
				// A hole more than 50 units to either side of this object's local x axis shows
				// khabay or sajay; within ±50 neither is drawn.
				if(relativePoint.x < -50)
				{
					GUI.DrawTexture(new Rect(40,370, 106, 34), khabay);
				}
				if(relativePoint.x > 50)
				{
					GUI.DrawTexture(new Rect(40,370, 106, 34), sajay);
				}
				}
				else if(Global.round-1==1 || Global.round-1==6)
				{
				relativePoint = transform.InverseTransformPoint(hole3.transform.GetChild(0).position);
				if(relativePoint.x < -50)
				{
					GUI.DrawTexture(new Rect(40,370, 106, 34), khabay);
				}
				if(relativePoint.x > 50)
				{
					GUI.DrawTexture(new Rect(40,370, 106, 34), sajay);
				}
				}
	
				GUI.DrawTexture(new Rect(720,280, 70, 720), pb_bg);
				// RepeatButton reports true on each GUI event while held; the flik and rait checks
				// come after it, so the button is still drawn when they block the charge.
				if (GUI.RepeatButton(new Rect(560,1000,180,180 ),string.Empty,hit_btn ) && !flik&&!rait) {
					 
					hit_released = false;
					
	            	// Power ramps over one second of holding. Lerp clamps, so once power_time
	            	// reaches 1 variable equals exactly 5, the direction flips, and the next
	            	// second ramps it back to 0.
	            	if(inc_dec%2==0)
					{
						power_time+= Time.deltaTime;
						variable = Mathf.Lerp(0,5,power_time);
						
						if(Global.sotti==0){
							// The backswing turns the active child backward each event by a
							// per-club step; the follow-through in Update turns it the other way.
							samaan.transform.GetChild(Global.sotti).transform.RotateAround(samaan.transform.GetChild(Global.sotti).transform.position, Camera.main.transform.TransformDirection(Vector3.right), 4);
						}
						else if(Global.sotti==1){
							samaan.transform.GetChild(Global.sotti).transform.RotateAround(samaan.transform.GetChild(Global.sotti).transform.position, Camera.main.transform.TransformDirection(Vector3.right), 5);
						}
						else if(Global.sotti==3){
							samaan.transform.GetChild(Global.sotti).transform.RotateAround(samaan.transform.GetChild(Global.sotti).transform.position, Camera.main.transform.TransformDirection(Vector3.right), 1);
						}
						else if(Global.sotti==4){
							samaan.transform.GetChild(Global.sotti).transform.RotateAround(samaan.transform.GetChild(Global.sotti).transform.position, Camera.main.transform.TransformDirection(Vector3.right), 5);
						}
						
						if(variable==5)
						{
							power_time=0;
							inc_dec++;
						}
					}
					
					else
					{
						power_time+= Time.deltaTime;
						variable = Mathf.Lerp(5,0,power_time);
						
						if(Global.sotti==0){
							samaan.transform.GetChild(Global.sotti).transform.RotateAround(samaan.transform.GetChild(Global.sotti).transform.position, Camera.main.transform.TransformDirection(Vector3.left), 4);
						}
						else if(Global.sotti==1){
							samaan.transform.GetChild(Global.sotti).transform.RotateAround(samaan.transform.GetChild(Global.sotti).transform.position, Camera.main.transform.TransformDirection(Vector3.left), 5);
						}
						else if(Global.sotti==3){
							samaan.transform.GetChild(Global.sotti).transform.RotateAround(samaan.transform.GetChild(Global.sotti).transform.position, Camera.main.transform.TransformDirection(Vector3.left), 1);
						}
						else if(Global.sotti==4){
							samaan.transform.GetChild(Global.sotti).transform.RotateAround(samaan.transform.GetChild(Global.sotti).transform.position, Camera.main.transform.TransformDirection(Vector3.left), 5);
						}
						
						if(variable==0)
						{
							power_time=0;
							inc_dec++;
						}
					}
					// The negative width and height draw the bar up and left from (783, 920); at
					// full power it is 114×5 = 570 units tall.
					GUI.DrawTexture(new Rect(783, 920,-50,-(114*variable)), pb);
				}
				else if(Event.current.type == EventType.MouseUp && !hit_released)
				{
					hit_released = true;
					power_time = 0;
					inc_dec=0;
					if(!flik)
					action();
				}
				GUI.DrawTexture(new Rect(727, 289,50, 700), foota);
				
				if(GUI.RepeatButton(new Rect(20,970,200,200),string.Empty, gaind ))
				{
					hp_set = true;
					// While gaind is held, a moving touch sets hp to the touch's y in screen
					// pixels, and the dot drawn below follows it.
					if(Input.touchCount>0){
						Touch touch = Input.GetTouch(0);
						TouchPhase phase = Input.GetTouch(0).phase;
						if(phase == TouchPhase.Began)
							startPos = touch.position;
						else if(phase == TouchPhase.Moved){
							endPos = touch.position;
							hp = endPos.y;
						}
					}
				}
				else if(Event.current.type == EventType.MouseUp && hp_set)
				{
					hp_set = false;
				}
	
				GUI.DrawTexture(new Rect(94,1150-(hp/2),44,44), dot );
				// Tapping the club button opens the selection screen through the sotti flag.
				if (GUI.Button (new Rect (10, 770, 200, 170), string.Empty, stuck)) sotti=true; 
			 }
			 
			 if(rait)
			 {
			 	GUI.DrawTexture(new Rect(0,0,native_width,native_height), dark);
				GUI.DrawTexture(new Rect(native_width / 2 - cc.width / 2, native_height / 2 - cc.height / 2, cc.width, cc.height), cc);
				// A tap anywhere on the cc screen sets the shared srait flag and lifts the hit
				// block set by the bunker banner.
				if(GUI.Button(new Rect(0f,0f,native_width,native_height),string.Empty,scoreStyle)) 
				{
				
				srait=true;
				rait=false;
			 	}
			 }
			 
			 if(sotti)
			 {
				 GUI.DrawTexture(new Rect(0,0, native_width, native_height) ,ss );
				 
				 if(GUI.Button (new Rect (0,0, 128, 128), string.Empty, back_btn)) sotti=false;
				 // Each choice sets Global.sotti, activates that child of samaan, deactivates the
				 // other three and swaps the style of the club button.
				 if(GUI.Button (new Rect (10, 150, 680, 222), string.Empty, wood_btn))
				 {
					 Global.sotti=1;
					
					samaan.transform.GetChild(Global.sotti).gameObject.SetActive(true);
					samaan.transform.GetChild(0).gameObject.SetActive(false);
					samaan.transform.GetChild(3).gameObject.SetActive(false);
					samaan.transform.GetChild(4).gameObject.SetActive(false);
					stuck = wood;
					sotti=false;
				 }
				 
				 if(GUI.Button (new Rect (10, 400, 740, 222), string.Empty, iron_btn))
				 {
					Global.sotti=0;
 
					samaan.transform.GetChild(Global.sotti).gameObject.SetActive(true);
					samaan.transform.GetChild(1).gameObject.SetActive(false);
					samaan.transform.GetChild(3).gameObject.SetActive(false);
					samaan.transform.GetChild(4).gameObject.SetActive(false);
					stuck = iron;
					sotti=false;
				 }
				 
				 if(GUI.Button (new Rect (10, 650, 744, 222), string.Empty, putter_btn))
				 {
					Global.sotti=3;
					 
					samaan.transform.GetChild(Global.sotti).gameObject.SetActive(true);
					samaan.transform.GetChild(0).gameObject.SetActive(false);
					samaan.transform.GetChild(1).gameObject.SetActive(false);
					samaan.transform.GetChild(4).gameObject.SetActive(false);
					stuck = putter;
					sotti=false;
				 }
				 
				 if(GUI.Button (new Rect (10, 900, 744, 222), string.Empty, sand_btn))
				 {
					Global.sotti=4;
					
					samaan.transform.GetChild(Global.sotti).gameObject.SetActive(true);
					stuck = sand;
					samaan.transform.GetChild(0).gameObject.SetActive(false);
					samaan.transform.GetChild(1).gameObject.SetActive(false);
					samaan.transform.GetChild(3).gameObject.SetActive(false);
					sotti=false;
				 }
				 
				 // The tick sits 10 units above the button for the chosen index.
				 if(Global.sotti==1) GUI.DrawTexture(new Rect(170 , 140, 96, 85 ), tick);
				 else if(Global.sotti==0) GUI.DrawTexture(new Rect(170 , 390, 96, 85 ), tick);
				 else if(Global.sotti==3) GUI.DrawTexture(new Rect(170 , 640, 96, 85 ), tick);
				 else if(Global.sotti==4) GUI.DrawTexture(new Rect(170 , 890, 96, 85 ), tick);
			 }
			 
			 if(score_message)
			 {
				// The branch is picked by to_par; each grows its image from zero to its own width
				// over 2 seconds, centred on (400, 640). Values outside -3 to 7 draw nothing but
				// still wait for a tap.
				if(to_par==-3)
			 	{
					aam +=  Time.deltaTime/2;
					w_variable = Mathf.Lerp(0,560,aam);
					h_variable = Mathf.Lerp(0,100,aam);
					Debug.Log("jeetny py adlagya hy ye wala ");
					// ad_shown becomes true at the end of the first frame of this block, so only
					// one ShowAdWhenReady coroutine starts per holed ball.
					if(!ad_shown) StartCoroutine(ShowAdWhenReady());
					GUI.DrawTexture(new Rect(400-w_variable/2,640-h_variable/2,w_variable,h_variable), m3);
				 }
			 	else if(to_par==-2)
			 	{
					aam +=  Time.deltaTime/2;
					w_variable = Mathf.Lerp(0,310,aam);
					h_variable = Mathf.Lerp(0,100,aam);
					Debug.Log("jeetny py adlagya hy ye wala ");
					if(!ad_shown)
					{
						StartCoroutine(ShowAdWhenReady());
						// For to_par -2 the admob interstitial is shown and another requested, in
						// addition to the coroutine.
						GameObject.Find("admob").SendMessage("ShowInterstitial");
						GameObject.Find("admob").SendMessage("RequestInterstitial");
					}
					GUI.DrawTexture(new Rect(400-w_variable/2,640-h_variable/2,w_variable,h_variable), m2);
				}
				else if(to_par==-1)
			 	{
					aam +=  Time.deltaTime/2;
					w_variable = Mathf.Lerp(0,310,aam);
					h_variable = Mathf.Lerp(0,100,aam);
					Debug.Log("jeetny py adlagya hy ye wala ");
					if(!ad_shown) StartCoroutine(ShowAdWhenReady());
					GUI.DrawTexture(new Rect(400-w_variable/2,640-h_variable/2,w_variable,h_variable), m1);
				}
				else if(to_par==0)
			 	{
					aam +=  Time.deltaTime/2;
					w_variable = Mathf.Lerp(0,220,aam);
					h_variable = Mathf.Lerp(0,100,aam);
					Debug.Log("jeetny py adlagya hy ye wala ");
					if(!ad_shown) StartCoroutine(ShowAdWhenReady());
					GUI.DrawTexture(new Rect(400-w_variable/2,640-h_variable/2,w_variable,h_variable), ze);
				}
				else if(to_par==1)
			 	{
					aam +=  Time.deltaTime/2;
					w_variable = Mathf.Lerp(0,240,aam);
					h_variable = Mathf.Lerp(0,100,aam);
					Debug.Log("jeetny py adlagya hy ye wala ");
					if(!ad_shown) StartCoroutine(ShowAdWhenReady());
					GUI.DrawTexture(new Rect(400-w_variable/2,640-h_variable/2,w_variable,h_variable), p1);
				}
				else if(to_par==2)
			 	{
					aam +=  Time.deltaTime/2;
					w_variable = Mathf.Lerp(0,660,aam);
					h_variable = Mathf.Lerp(0,100,aam);
					Debug.Log("jeetny py adlagya hy ye wala ");
					if(!ad_shown) StartCoroutine(ShowAdWhenReady());
					GUI.DrawTexture(new Rect(400-w_variable/2,640-h_variable/2,w_variable,h_variable), p2);
				}
				else if(to_par==3)
			 	{
					aam +=  Time.deltaTime/2;
					w_variable = Mathf.Lerp(0,600,aam);
					h_variable = Mathf.Lerp(0,100,aam);
					Debug.Log("jeetny py adlagya hy ye wala ");
					if(!ad_shown) StartCoroutine(ShowAdWhenReady());
					GUI.DrawTexture(new Rect(400-w_variable/2,640-h_variable/2,w_variable,h_variable), p3);
				}
				else if(to_par==4)
			 	{
					aam +=  Time.deltaTime/2;
					w_variable = Mathf.Lerp(0,112,aam);
					h_variable = Mathf.Lerp(0,100,aam);
					Debug.Log("jeetny py adlagya hy ye wala ");
					if(!ad_shown) StartCoroutine(ShowAdWhenReady());
					GUI.DrawTexture(new Rect(400-w_variable/2,640-h_variable/2,w_variable,h_variable), p4);
				}
				else if(to_par==5)
			 	{
					aam +=  Time.deltaTime/2;
					w_variable = Mathf.Lerp(0,112,aam);
					h_variable = Mathf.Lerp(0,100,aam);
					Debug.Log("jeetny py adlagya hy ye wala ");
					if(!ad_shown) StartCoroutine(ShowAdWhenReady());
					GUI.DrawTexture(new Rect(400-w_variable/2,640-h_variable/2,w_variable,h_variable), p5);
				}
				else if(to_par==6)
			 	{
					aam +=  Time.deltaTime/2;
					w_variable = Mathf.Lerp(0,112,aam);
					h_variable = Mathf.Lerp(0,100,aam);
					Debug.Log("jeetny py adlagya hy ye wala ");
					if(!ad_shown) StartCoroutine(ShowAdWhenReady());
					GUI.DrawTexture(new Rect(400-w_variable/2,640-h_variable/2,w_variable,h_variable), p6);
				}
				else if(to_par==7)
			 	{
					aam +=  Time.deltaTime/2;
					w_variable = Mathf.Lerp(0,112,aam);
					h_variable = Mathf.Lerp(0,100,aam);
					Debug.Log("jeetny py adlagya hy ye wala ");
					if(!ad_shown) StartCoroutine(ShowAdWhenReady());
					GUI.DrawTexture(new Rect(400-w_variable/2,640-h_variable/2,w_variable,h_variable), p7);
				}
				ad_shown = true;
			 	
			 	
			 	  
				// Tapping the transparent full-screen button dismisses the overlay and opens the
				// scorecard.
				if(GUI.Button(new Rect(0,0,native_width,native_height),string.Empty, scoreStyle)) 
				{
					aam=0;
					score_message=false;
					scr = true;
				}
			 }
			 
			 if(pani_bank)
			 {
				 // The banner only appears once atime has counted down, about 4 seconds; until
				 // then nothing is drawn for it.
				 if(atime>0)
				 {
					 atime -= Time.deltaTime/2;
				 }
				 else
				 {
			 		GUI.DrawTexture(new Rect(50,390, 700, 500), water_bank);
			 		if(GUI.Button(new Rect(0,0,native_width,native_height),string.Empty, scoreStyle)) 
					{
						pani_bank=false;
						atime = 2;
						// Respawns at the pre-shot position before regen_now, which needs a ball
						// to place the rig; the stroke already counted by action stays in shots.
						ball = (GameObject)Instantiate(ball_pre, ballpos , Quaternion.identity);
						regen_now();
				 	}
				 }
			 }
			 
			 if(deewar_bank)
			 {
				 if(atime>0)
				 {
					 atime -= Time.deltaTime/2;
				 }
				 else
				 {
			 		GUI.DrawTexture(new Rect(50,390, 700, 500), oob);
			 		if(GUI.Button(new Rect(0,0,native_width,native_height),string.Empty, scoreStyle)) 
					{
						deewar_bank=false;
						atime = 2;
						ball = (GameObject)Instantiate(ball_pre, ballpos , Quaternion.identity);
						regen_now();
				 	}
				 }
			 }
			 
			 if(khappa)
			 {
				 if(atime>0)
				 {
					 atime -= Time.deltaTime/2;
				 }
				 else
				 {
			 		GUI.DrawTexture(new Rect(50,390, 700, 500), sand_bunker);
			 		if(GUI.Button(new Rect(0,0,native_width,native_height),string.Empty, scoreStyle)) 
					{
						khappa=false;
						// The bunker banner respawns nothing, because the ball was never
						// destroyed; it arms the cc screen through rait.
						rait=true;
						atime = 2;
						regen_now();
				 	}
				 }
			 }
			 
			 if(scr)
			 {
				GUI.DrawTexture(new Rect(0,140, 800, 1000), scard);
				GUI.DrawTexture(new Rect(0,0, 800, 165), sboard);
				
				if(GUI.Button(new Rect(0,0,native_width,native_height),string.Empty, scoreStyle)) 
				{
					// Global.round has already been advanced by rchange, so 3 means the second
					// hole is done and 8 means the seventh; those load another scene, and any
					// other round sets up its next hole here.
					if(Global.round==3)
						Application.LoadLevel("Park 3");
					else if(Global.round==8)
						Application.LoadLevel("Park 2");
					else
					{
						if(Global.round-1==0){
							killi1.SetActive(true);
							killi2.SetActive(false);
							killi3.SetActive(false);
					   }
					else if(Global.round-1==1)
					{
						killi1.SetActive(false);
						killi2.SetActive(true);
						killi3.SetActive(false);
					}
					else if(Global.round-1==6)
					{
						killi1.SetActive(false);
						killi2.SetActive(false);
						killi3.SetActive(true);
					}
					
					scr=false;
					
					Global.sotti=1;
					samaan.transform.GetChild(0).gameObject.SetActive(false);
					samaan.transform.GetChild(1).gameObject.SetActive(true);
					samaan.transform.GetChild(3).gameObject.SetActive(false);
					samaan.transform.GetChild(4).gameObject.SetActive(false);
					// The new ball is placed at the start position for the new round before
					// regen_now, which reads its position.
					ball = (GameObject)Instantiate(ball_pre, Global.ball_posv[Global.round-1] , Quaternion.identity);
					regen_now();
					}
				}
				
				GUI.Label (new Rect (350, 255, 100, 50), Global.strokes[0].ToString(),scoreStyle);
				GUI.Label (new Rect (505, 255, 100, 50), Global.hole[0].ToString(),scoreStyle);
				// Positive scores get an explicit plus sign; zero and negative values print as
				// they are.
				if(Global.score[0]>0)
				GUI.Label (new Rect (670, 255, 100, 50),"+"+ Global.score[0].ToString(),scoreStyle);
				else
				GUI.Label (new Rect (670, 255, 100, 50), Global.score[0].ToString(),scoreStyle);
				
				GUI.Label (new Rect (350, 335, 100, 50), Global.strokes[1].ToString(),scoreStyle);
				GUI.Label (new Rect (505, 335, 100, 50), Global.hole[1].ToString(),scoreStyle);
				if(Global.score[1]>0)
				GUI.Label (new Rect (670, 335, 100, 50), "+"+Global.score[1].ToString(),scoreStyle);
				else
				GUI.Label (new Rect (670, 335, 100, 50), Global.score[1].ToString(),scoreStyle);
				
				
				GUI.Label (new Rect (350, 415, 100, 50), Global.strokes[2].ToString(),scoreStyle);
				GUI.Label (new Rect (505, 415, 100, 50), Global.hole[2].ToString(),scoreStyle);
				if(Global.score[2]>0)
				GUI.Label (new Rect (670, 415, 100, 50), "+"+Global.score[2].ToString(),scoreStyle);
				else
				GUI.Label (new Rect (670, 415, 100, 50), Global.score[2].ToString(),scoreStyle);
				
				
				GUI.Label (new Rect (350, 495, 100, 50), Global.strokes[3].ToString(),scoreStyle);
				GUI.Label (new Rect (505, 495, 100, 50), Global.hole[3].ToString(),scoreStyle);
				if(Global.score[3]>0)
				GUI.Label (new Rect (670, 495, 100, 50), "+"+Global.score[3].ToString(),scoreStyle);
				else
				GUI.Label (new Rect (670, 495, 100, 50), Global.score[3].ToString(),scoreStyle);
				
				
				GUI.Label (new Rect (350, 575, 100, 50), Global.strokes[4].ToString(),scoreStyle);
				GUI.Label (new Rect (505, 575, 100, 50), Global.hole[4].ToString(),scoreStyle);
				if(Global.score[4]>0)
				GUI.Label (new Rect (670, 575, 100, 50), "+"+Global.score[4].ToString(),scoreStyle);
				else
				GUI.Label (new Rect (670, 575, 100, 50), Global.score[4].ToString(),scoreStyle);
				
				
				GUI.Label (new Rect (350, 660, 100, 50), Global.strokes[5].ToString(),scoreStyle);
				GUI.Label (new Rect (505, 660, 100, 50), Global.hole[5].ToString(),scoreStyle);
				if(Global.score[5]>0)
				GUI.Label (new Rect (670, 660, 100, 50), "+"+Global.score[5].ToString(),scoreStyle);
				else
				GUI.Label (new Rect (670, 660, 100, 50), Global.score[5].ToString(),scoreStyle);
				
				
				GUI.Label (new Rect (350, 740, 100, 50), Global.strokes[6].ToString(),scoreStyle);
				GUI.Label (new Rect (505, 740, 100, 50), Global.hole[6].ToString(),scoreStyle);
				if(Global.score[6]>0)
				GUI.Label (new Rect (670, 740, 100, 50), "+"+Global.score[6].ToString(),scoreStyle);
				else
				GUI.Label (new Rect (670, 740, 100, 50), Global.score[6].ToString(),scoreStyle);
				
				
				GUI.Label (new Rect (350, 820, 100, 50), Global.strokes[7].ToString(),scoreStyle);
				GUI.Label (new Rect (505, 820, 100, 50), Global.hole[7].ToString(),scoreStyle);
				if(Global.score[7]>0)
				GUI.Label (new Rect (670, 820, 100, 50), "+"+Global.score[7].ToString(),scoreStyle);
				else
				GUI.Label (new Rect (670, 820, 100, 50), Global.score[7].ToString(),scoreStyle);
				
				
				GUI.Label (new Rect (350, 905, 100, 50), Global.strokes[8].ToString(),scoreStyle);
				GUI.Label (new Rect (505, 905, 100, 50), Global.hole[8].ToString(),scoreStyle);
				if(Global.score[8]>0)
				GUI.Label (new Rect (670, 900, 100, 50), "+"+Global.score[8].ToString(),scoreStyle);
				else
				GUI.Label (new Rect (670, 900, 100, 50), Global.score[8].ToString(),scoreStyle);
				
				
				GUI.Label (new Rect (350, 980, 100, 50), Global.strokes[9].ToString(),scoreStyle);
				GUI.Label (new Rect (505, 980, 100, 50), Global.hole[9].ToString(),scoreStyle);
				if(Global.score[9]>0)
				GUI.Label (new Rect (670, 980, 100, 50), "+"+Global.score[9].ToString(),scoreStyle);
				else
				GUI.Label (new Rect (670, 980, 100, 50), Global.score[9].ToString(),scoreStyle);
				
				
				// The totals row sums all ten entries of strokes, hole and score; tscore is given
				// a plus sign when it is positive.
				GUI.Label (new Rect (350, 1065, 100, 50), (Global.strokes[9]+Global.strokes[8]+Global.strokes[7]+Global.strokes[6]+Global.strokes[5]+Global.strokes[4]+Global.strokes[3]+Global.strokes[2]+Global.strokes[1]+Global.strokes[0]).ToString() ,scoreStyle);
				GUI.Label (new Rect (505, 1065, 100, 50), (Global.hole[9]+Global.hole[8]+Global.hole[7]+Global.hole[6]+Global.hole[5]+Global.hole[4]+Global.hole[3]+Global.hole[2]+Global.hole[1]+Global.hole[0]).ToString(),scoreStyle);
				tscore = Global.score[9]+Global.score[8]+Global.score[7]+Global.score[6]+Global.score[5]+Global.score[4]+Global.score[3]+Global.score[2]+Global.score[1]+Global.score[0];
				if(tscore > 0)
				GUI.Label (new Rect (670, 1065, 100, 50), "+"+tscore.ToString(),scoreStyle);
				else
				GUI.Label (new Rect (670, 1065, 100, 50), tscore.ToString(),scoreStyle);
			 }
		}
    }
}
