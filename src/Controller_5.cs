/*
 * Runs one hole of a par-5 golf round as a single Unity component, covering ad setup, ball
 * spawning, aiming, a charge-and-release power bar, club selection, hazard recovery, per-hole
 * scoring and the scorecard. Start places the ball for round index Global.round - 1 and turns on
 * the matching killi and hole objects. Update reads flags that other scripts set
 * (golf_ball.stopped, golf_ball.hole, paani, deewar, bunker) and turns them into local state.
 * OnGUI shows the matching overlay for that state and handles the taps. Between shots, regen or
 * regen_now move samaan back behind the ball and re-enable input. rchange stores the finished hole
 * in Global and advances the round.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;

[System.Serializable]
public class Controller_5 : MonoBehaviour
{
	/// <summary>
	/// Touch position when the drag began and the latest touch position. Their difference (force)
	/// sets the aim rotation rate.
	/// </summary>
	private Vector2 startPos;
	private Vector2 endPos;
	private Vector2 force;
	/// <summary>
	/// Local rotations of the four club children (indices 0, 1, 3, 4) and samaan's world rotation,
	/// taken once in Start. regen and regen_now restore them after each swing animation.
	/// </summary>
	private Vector3 danda_rot;
	private Vector3 putter_rot;
	private Vector3 iron_rot;
	private Vector3 sand_rot;
	private Vector3 samaan_rot;
	/// <summary>
	/// Ball position captured at the moment of each shot, so a ball lost to water or out of bounds
	/// can be re-spawned there.
	/// </summary>
	private Vector3 ballpos;
	private Vector3 relativePoint;
	private RaycastHit[] hits;
	public GameObject ball_pre;
	private GameObject ball;
	public GameObject samaan;
	public GameObject killi1;
	public GameObject killi2;
	public GameObject killi3;
	public GameObject killi4;
	public GameObject hole1;
	public GameObject hole2;
	public GameObject hole3;
	private GameObject st;
	/// <summary>
	/// False while the hit button is held down. OnGUI uses its return to true as the release edge
	/// that fires action().
	/// </summary>
	private bool hit_released;
	[System.NonSerialized]
	public static bool shot;
	/// <summary>
	/// True from the shot until regen or regen_now. While set, the HUD is hidden and aiming and
	/// charging are blocked.
	/// </summary>
	private bool flik;
	private bool for_anim;
	[System.NonSerialized]
	public static bool paani;
	[System.NonSerialized]
	public static bool bunker;
	private bool score_message;
	private bool ad_shown;
	private bool hp_set;
	private bool scr;
	/// <summary>
	/// Local overlay states for water, bunker and wall. Each waits atime before showing its panel.
	/// </summary>
	private bool pani_bank;
	private bool khappa;
	/// <summary>
	/// True while the club picker screen is open. This is separate from the static Global.sotti,
	/// which holds the chosen club's child index.
	/// </summary>
	private bool sotti;
	[System.NonSerialized]
	public static bool splash;
	/// <summary>
	/// isgo shows the round-complete screen and isgp the pause screen. OnGUI checks them before any
	/// other state.
	/// </summary>
	private bool isgo;
	private bool isgp;
	private bool rait;
	[System.NonSerialized]
	public static bool srait;
	[System.NonSerialized]
	public static bool deewar;
	private bool deewar_bank;
	/// <summary>
	/// Reference GUI resolution. OnGUI scales every rect from 800x1280 to the real screen.
	/// </summary>
	private float native_width;
	private float native_height;
	/// <summary>
	/// Seconds spent in the current rising or falling half of the power oscillation. It is the Lerp
	/// parameter and is reset at each turn.
	/// </summary>
	private float power_time;
	[System.NonSerialized]
	public static float variable;
	/// <summary>
	/// Swing follow-through timer. action() sets it to variable, and Update drains it at 2*variable
	/// per second, so it always lasts about 0.5 s.
	/// </summary>
	private float anim_time;
	[System.NonSerialized]
	public static float hp;
	/// <summary>
	/// Grow-in progress for the score-message image. It goes up by deltaTime/2, so the image
	/// reaches full size after about 2 s.
	/// </summary>
	private float aam;
	private float w_variable;
	private float h_variable;
	/// <summary>
	/// Countdown before a hazard panel appears. It starts at 2, is shared by all three hazards and
	/// is reset to 2 when each panel is dismissed.
	/// </summary>
	private float atime;
	/// <summary>
	/// Even means the power bar is rising and odd means it is falling. Each turn at 5 or 0 adds
	/// one.
	/// </summary>
	private int inc_dec;
	/// <summary>
	/// Strokes on the current hole. rchange copies it into Global and zeroes it.
	/// </summary>
	private int shots;
	private int distance;
	private int tscore;
	/// <summary>
	/// Strokes relative to par 5, e.g. 4 shots gives -1. It picks which score image OnGUI grows in.
	/// </summary>
	private int to_par;
	public GUIStyle wood;
	public GUIStyle iron;
	public GUIStyle putter;
	public GUIStyle sand;
	public GUIStyle labelStyle;
	public GUIStyle scoreStyle;
	public GUIStyle hit_btn;
	public GUIStyle gaind;
	public GUIStyle dis;
	/// <summary>
	/// Style of the club-picker button. It shows the selected club and is set to wood together with
	/// Global.sotti = 1.
	/// </summary>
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
	public Texture top;
	public Texture dot;
	public Texture flag;
	public Texture ind;
	public Texture foota;
	public Texture scard;
	public Texture water_bank;
	public Texture sand_bunker;
	public Texture dark;
	public Texture gamepaused;
	public Texture congrats;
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
	public AudioClip fw;
	/// <summary>
	/// Fixes the 800x1280 layout space that OnGUI scales from.
	/// </summary>
	public Controller_5()
	{
		native_width = 800;
		native_height = 1280;
	}

	// Use this for initialization
	public virtual void Start()
	{
		// Starts both ad SDKs and asks the admob object to preload an interstitial, which regen
		// shows when a hole is abandoned.
		Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		GameObject.Find("admob").SendMessage("RequestInterstitial");
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		// Default club is wood (child 1). stuck, Global.sotti and the child activations below must
		// agree.
		stuck = wood;
		// Time.timeScale persists across scene loads, and pause and game over set it to 0, so a
		// freshly loaded scene must restore it.
		Time.timeScale = 1.0f;
		splash = true;
		hp = 200;
		shots = 0;
		shot = false;
		variable = 0;
		hit_released = true;
		paani = false;
		atime = 2;
		rait = false;
		srait = false;
		deewar = false;
		// Mode 0 always plays round 5 of this scene. The hole branch in Update reloads the scene
		// instead of advancing.
		if (Global.mode == 0)
			Global.round = 5;

		// Tee positions for the round indices this scene hosts (4, 5, 7, 9). Indices 4 and 7 share
		// a tee.
		Global.ball_posv [4] = new Vector3 (425.2861f, 6.1f, 135.3793f);
		Global.ball_posv [5] = new Vector3 (725.2621f, 6.1f, 803.1136f);
		Global.ball_posv [7] = new Vector3 (425.2861f, 6.1f, 135.3793f);
		Global.ball_posv [9] = new Vector3 (243.082f, 6.1f, 802.0184f);
		
		// Chooses the killi object per round index: 4 or 7 uses killi1, 5 uses killi2, 9 uses
		// killi3. For any other index none are changed.
		if (Global.round - 1 == 4 || Global.round - 1 == 7) {
			killi1.SetActive (true);
			killi2.SetActive (false);
			killi3.SetActive (false);
		} else if (Global.round - 1 == 5) {
			killi1.SetActive (false);
			killi2.SetActive (true);
			killi3.SetActive (false);
		} else if (Global.round - 1 == 9) {
			killi1.SetActive (false);
			killi2.SetActive (false);
			killi3.SetActive (true);
		}
		
		// Selects child 1 (wood) as the active club and hides the other club children. Child 2 is
		// never toggled here.
		Global.sotti = 1;
		
		samaan.transform.GetChild (0).gameObject.SetActive (false);
		samaan.transform.GetChild (1).gameObject.SetActive (true);
		samaan.transform.GetChild (3).gameObject.SetActive (false);
		samaan.transform.GetChild (4).gameObject.SetActive (false);
		
		// Chooses the hole per round index: 4 uses hole2, 7 uses hole3, 5 or 9 uses hole1. The
		// same mapping is repeated in the distance code, regen, regen_now and OnGUI, so they must
		// stay in step.
		if (Global.round - 1 == 4) {
			hole1.SetActive (false);
			hole2.SetActive (true);
			hole3.SetActive (false);
		} else if (Global.round - 1 == 7) {
			hole2.SetActive (false);
			hole1.SetActive (false);
			hole3.SetActive (true);
		} else if (Global.round - 1 == 5 || Global.round - 1 == 9) {
			hole3.SetActive (false);
			hole1.SetActive (true);
			hole2.SetActive (false);
		}
		
		// Round is 1-based and ball_posv is indexed by round - 1.
		ball = (GameObject) Instantiate (ball_pre, Global.ball_posv [Global.round - 1], Quaternion.identity);
		// Capture the resting club rotations before any swing rotates them.
		danda_rot = samaan.transform.GetChild (0).transform.localEulerAngles;
		iron_rot = samaan.transform.GetChild (1).transform.localEulerAngles;
		putter_rot = samaan.transform.GetChild (3).transform.localEulerAngles;
		sand_rot = samaan.transform.GetChild (4).transform.localEulerAngles;
		samaan_rot = samaan.transform.eulerAngles;
		SmoothFollow.target = null;
		SmoothLookAt.target = null;
		// Places samaan 6 units above and 29 units behind the ball on -z. The same offset is used
		// after every shot.
		samaan.transform.position = new Vector3 (ball.transform.position.x, ball.transform.position.y + 6.0f, ball.transform.position.z - 29.0f);
		
		// Distance shown to the player is the ball-to-cup distance truncated, then divided by 1.5
		// and truncated again. For example, 301.7 becomes 301, then 200.67, then 200.
		if (Global.round - 1 == 4) {
			distance = (int)Vector3.Distance (ball.transform.position, hole2.transform.GetChild (0).transform.position);
			distance = (int)(distance / 1.5f);
		} else if (Global.round - 1 == 7) {
			distance = (int)Vector3.Distance (ball.transform.position, hole3.transform.GetChild (0).transform.position);
			distance = (int)(distance / 1.5f);
		} else if (Global.round - 1 == 5 || Global.round - 1 == 9) {
			distance = (int)Vector3.Distance (ball.transform.position, hole1.transform.GetChild (0).transform.position);
			distance = (int)(distance / 1.5f);
		}

		// A PlayerPrefs value of 0 means on. GetInt returns 0 for a missing key, so music plays by
		// default. The "sound" checks work the same way.
		if (PlayerPrefs.GetInt ("music") == 0) {
			audio.loop = true;
			audio.clip = normal_bg;
			audio.Play ();
		}
	}

	// Update is called once per frame
	public virtual void Update()
	{
		// Clear the flag first so regen starts only once per stop.
		if (golf_ball.stopped == true) {
			golf_ball.stopped = false;
			StartCoroutine (regen ());
		}
		// The if-else below is the whole body of this if. When the ball is holed, mode 0 reloads
		// the scene and other modes score the hole.
		if (golf_ball.hole == true)
		if (Global.mode == 0) {
			golf_ball.hole = false;

			if(PlayerPrefs.GetInt("sound") == 0)
				audio.PlayOneShot(holes);

			Destroy (ball);
			Application.LoadLevel (Application.loadedLevelName);
		} else {
			golf_ball.hole = false;
			// to_par must be taken before rchange zeroes shots.
			to_par = shots - 5;
			score_message = true;
			ad_shown = false;

			if(PlayerPrefs.GetInt("sound") == 0)
				audio.PlayOneShot(holes);

			Destroy (ball);
			// Marks this hole as holed. A hole abandoned after too many shots (regen) never gets
			// this mark, so the scorecard's hole column counts only holes completed by holing out.
			Global.hole [Global.round - 1] = 1;
			rchange ();
		}
		// Water and wall hazards remove the ball at once. OnGUI re-creates it at ballpos when the
		// panel is tapped.
		if (paani == true) {
			paani = false;
			pani_bank = true;
			Destroy (ball);
		}
		if (deewar == true) {
			deewar = false;
			deewar_bank = true;
			Destroy (ball);
		}
		// A bunker keeps the ball where it lies. Only the overlay flag is raised.
		if (bunker == true) {
			bunker = false;
			khappa = true;
		}
		
		// Aiming: while a touch is held, samaan orbits the ball's vertical axis at force.x/4
		// degrees per second. Dragging 200 px right turns it about 50° per second until the finger
		// moves back.
		if (Input.touchCount > 0) {
			Touch touch = Input.GetTouch (0);
			switch (Input.GetTouch (0).phase) {
			case TouchPhase.Began :
				startPos = touch.position;
				break;
				
			case TouchPhase.Moved :
				endPos = touch.position;
				force = endPos - startPos;
				
				// Aiming is blocked during a shot, while the hit button is charging, while gaind
				// is held and while the club picker is open.
				if (flik == false && hit_released == true && hp_set == false && sotti == false) {
					samaan.transform.RotateAround (ball.transform.position, Vector3.up, (force.x / 4) * Time.deltaTime);
				}
				break;
			}
		}
		
		// In the editor, holding the mouse button turns samaan at a fixed 20° per second, since
		// there is no touch input.
		if (Application.isEditor) {
			if (Input.GetMouseButton (0)) {
				if (flik == false && hit_released == true && hp_set == false && sotti == false) {
					samaan.transform.RotateAround (ball.transform.position, Vector3.up, (20.0f) * Time.deltaTime);	
				}
			}
		}
		
		// Follow-through animation: each frame the active club turns a fixed angle about the
		// camera's left axis while anim_time lasts. The angle is 12° for child 0, 15° for child 1,
		// 3° for child 3 and 15° for child 4.
		if (anim_time <= 0) {
			for_anim = false;	
		} else {
			// The drain rate is proportional to variable. With variable 3, anim_time starts at 3
			// and falls by 6 per second, so the swing lasts 0.5 s whatever the power.
			anim_time -= (Time.deltaTime * variable * 2);
			if (for_anim == true) {
				if (Global.sotti == 0) {
					samaan.transform.GetChild (Global.sotti).transform.RotateAround (samaan.transform.GetChild (Global.sotti).transform.position, Camera.main.transform.TransformDirection (Vector3.left), 12);
				} else if (Global.sotti == 1) {
					samaan.transform.GetChild (Global.sotti).transform.RotateAround (samaan.transform.GetChild (Global.sotti).transform.position, Camera.main.transform.TransformDirection (Vector3.left), 15);
				} else if (Global.sotti == 3) {
					samaan.transform.GetChild (Global.sotti).transform.RotateAround (samaan.transform.GetChild (Global.sotti).transform.position, Camera.main.transform.TransformDirection (Vector3.left), 3); 
				} else if (Global.sotti == 4) {
					samaan.transform.GetChild (Global.sotti).transform.RotateAround (samaan.transform.GetChild (Global.sotti).transform.position, Camera.main.transform.TransformDirection (Vector3.left), 15); 
				}
			}
		}
	}

	/// <summary>
	/// Fires the shot when the hit button is released. It saves the ball position for hazard
	/// re-spawn, locks input with flik, publishes shot and starts the follow-through. The swing
	/// sound plays only for clubs 0 and 1.
	/// </summary>
	private void action()
	{
		Debug.Log (variable);

		if(PlayerPrefs.GetInt("sound") == 0)
		if (Global.sotti == 0 || Global.sotti == 1)
			audio.PlayOneShot(stick_action);

		ballpos = ball.transform.position;
		flik = true;
		shot = true;
		// A zero-power release gives anim_time 0, so Update ends the animation at once.
		anim_time = variable;
		for_anim = true;
		shots++;
	}
	
	// Ads on transition Page

	public virtual IEnumerator ShowAdWhenReady()
	{ 
		// Waits each frame until the ad service reports it is initialized and ready, then shows
		// one ad. If it never becomes ready, the coroutine keeps polling.
		if (Advertisement.isSupported) {
			Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		}
		
		while(!Advertisement.isInitialized || !Advertisement.IsReady())
			yield return null;
		
		Advertisement.Show();
	}



	//Coroutines
	
	IEnumerator regen()
	{
		// Runs after the ball stops. With more than 9 shots, the hole is abandoned, the
		// interstitial is shown and re-requested, and the scorecard opens. Otherwise, after a 2 s
		// scaled wait (which a pause holds back), the setup for the next shot is restored.
		hp = 200;

		if (shots > 9) {
			GameObject.Find("admob").SendMessage("ShowInterstitial");
			GameObject.Find("admob").SendMessage("RequestInterstitial");
			Destroy (ball);
			rchange ();
			scr=true;
		} else {
			yield return new WaitForSeconds (2.0f);
			SmoothLookAt.target = null;
			SmoothFollow.target = null;
			// Undo the charge and follow-through rotations using the snapshots from Start.
			samaan.transform.GetChild (0).transform.localEulerAngles = danda_rot;
			samaan.transform.GetChild (1).transform.localEulerAngles = iron_rot;
			samaan.transform.GetChild (3).transform.localEulerAngles = putter_rot;
			samaan.transform.GetChild (4).transform.localEulerAngles = sand_rot;
			samaan.transform.eulerAngles = samaan_rot;
			samaan.transform.position = new Vector3 (ball.transform.position.x, ball.transform.position.y + 6.0f, ball.transform.position.z - 29.0f);
			// Zeroes the local transform of this component's own object.
			transform.localEulerAngles = Vector3.zero;
			transform.localPosition = Vector3.zero;
			
			if (Global.round - 1 == 4) {
				hole1.SetActive (false);
				hole2.SetActive (true);
				hole3.SetActive (false);
				distance = (int)Vector3.Distance (ball.transform.position, hole2.transform.GetChild (0).transform.position);
				distance = (int)(distance / 1.5f);
			} else if (Global.round - 1 == 7) {
				hole2.SetActive (false);
				hole1.SetActive (false);
				hole3.SetActive (true);
				distance = (int)Vector3.Distance (ball.transform.position, hole3.transform.GetChild (0).transform.position);
				distance = (int)(distance / 1.5f);
			} else if (Global.round - 1 == 5 || Global.round - 1 == 9) {
				hole3.SetActive (false);
				hole1.SetActive (true);
				hole2.SetActive (false);
				distance = (int)Vector3.Distance (ball.transform.position, hole1.transform.GetChild (0).transform.position);
				distance = (int)(distance / 1.5f);
			}
			
			// Clearing the power state and flik re-enables charging, aiming and the HUD.
			variable = 0;
			power_time = 0;
			inc_dec = 0;
			flik = false;
			score_message = false;
		}
	}

	/// <summary>
	/// Same reset as regen, but synchronous and without the ads. It is used after a hazard panel or
	/// the scorecard is tapped, when the ball already exists again. Unlike regen, it leaves
	/// score_message as it is.
	/// </summary>
	private void regen_now()
	{
		hp = 200;

		if (shots > 9) {
			Destroy (ball);
			rchange ();
			scr=true;
		} else {
			SmoothLookAt.target = null;
			SmoothFollow.target = null;
			samaan.transform.GetChild (0).transform.localEulerAngles = danda_rot;
			samaan.transform.GetChild (1).transform.localEulerAngles = iron_rot;
			samaan.transform.GetChild (3).transform.localEulerAngles = putter_rot;
			samaan.transform.GetChild (4).transform.localEulerAngles = sand_rot;
			samaan.transform.eulerAngles = samaan_rot;
			samaan.transform.position = new Vector3 (ball.transform.position.x, ball.transform.position.y + 6.0f, ball.transform.position.z - 29.0f);
			transform.localEulerAngles = Vector3.zero;
			transform.localPosition = Vector3.zero;
			
			if (Global.round - 1 == 4) {
				hole1.SetActive (false);
				hole2.SetActive (true);
				hole3.SetActive (false);
				distance = (int)Vector3.Distance (ball.transform.position, hole2.transform.GetChild (0).transform.position);
				distance = (int)(distance / 1.5f);
			} else if (Global.round - 1 == 7) {
				hole2.SetActive (false);
				hole1.SetActive (false);
				hole3.SetActive (true);
				distance = (int)Vector3.Distance (ball.transform.position, hole3.transform.GetChild (0).transform.position);
				distance = (int)(distance / 1.5f);
			} else if (Global.round - 1 == 5 || Global.round - 1 == 9) {
				hole3.SetActive (false);
				hole1.SetActive (true);
				hole2.SetActive (false);
				distance = (int)Vector3.Distance (ball.transform.position, hole1.transform.GetChild (0).transform.position);
				distance = (int)(distance / 1.5f);
			}
			
			variable = 0;
			power_time = 0;
			inc_dec = 0;
			flik = false;
		}
	}

	/// <summary>
	/// Records the finished hole at index round - 1. Strokes go in as they are and score as strokes
	/// minus par 5, e.g. 7 strokes scores +2. Then shots and aam are cleared and the round
	/// advances, so ball_posv[round - 1] afterwards names the next hole.
	/// </summary>
	private void rchange()
	{
		Global.strokes [Global.round - 1] = shots;
		Global.score [Global.round - 1] = shots - 5;
		aam = 0;
		shots = 0;
		Global.round++;	
	}
	
	// Ondraw starts here 
	public virtual void OnGUI()
	{
		// Scale factors from the 800x1280 layout to the real screen, e.g. 1080x1920 gives 1.35 and
		// 1.5. All rects below use layout units.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1)); 
		// Screen priority: the round-complete screen, then the pause screen, then the in-play HUD
		// and overlays.
		if (isgo) {
			GUI.DrawTexture (new Rect (0, 0, native_width, native_height), dark);
			GUI.DrawTexture (new Rect ((native_width / 2 - congrats.width / 2), 50, congrats.width, congrats.height), congrats);
			if (GUI.Button (new Rect (332, 1100, 136, 55), string.Empty, menu)) {

				if(PlayerPrefs.GetInt("sound") == 0)
					audio.PlayOneShot(hit_sound);

				Application.LoadLevel ("main_menu");
			}
		} else if (isgp) {
			GUI.DrawTexture (new Rect (0, 0, native_width, native_height), dark);
			
			GUI.DrawTexture (new Rect ((native_width / 2 - gamepaused.width / 2), (native_height / 2 - gamepaused.height / 2) - 60, gamepaused.width, gamepaused.height), gamepaused);
			if (GUI.Button (new Rect (90, 675, 136, 55), string.Empty, menu)) {

				if(PlayerPrefs.GetInt("sound") == 0)
					audio.PlayOneShot(hit_sound);

				Application.LoadLevel ("main_menu");
			}
			if (GUI.Button (new Rect ((native_width / 2 - 94), 675, 188, 55), string.Empty, restart)) {

				if(PlayerPrefs.GetInt("sound") == 0)
					audio.PlayOneShot(hit_sound);

				Application.LoadLevel (Application.loadedLevelName);
			}
			if (GUI.Button (new Rect ((native_width / 2 + 150), 675, 174, 55), string.Empty, resume)) {
				
				if(PlayerPrefs.GetInt("sound") == 0)
					audio.PlayOneShot(hit_sound);

				isgp = false;
				Time.timeScale = 1.0f;
			}
		} else {
			// The HUD, hit button, gaind control and club button exist only between shots with the
			// picker closed. This is what stops a second shot while the ball is moving.
			if (flik == false && sotti == false) {
				
				GUI.DrawTexture (new Rect (0, 0, 800, 130), top);
				GUI.Label (new Rect (760, 30, 40, 20), shots.ToString (), labelStyle);
				GUI.Label (new Rect (160, 30, 40, 20), Global.round.ToString (), labelStyle);
				// Par is always 5, matching the shots - 5 used in Update and rchange.
				GUI.Label (new Rect (420, 30, 40, 20), "5", labelStyle);
				GUI.DrawTexture (new Rect (320, 130, 160, 120), flag);
				GUI.Label (new Rect (0, 176, 800, 100), distance.ToString () + " Y", dis);
				
				// Pausing starts an ad and freezes scaled time. The regen wait and Update's
				// deltaTime-based motion stop until Resume.
				if (GUI.Button (new Rect (690, 150, 100, 100), string.Empty, pause)) {
					StartCoroutine (ShowAdWhenReady ());
					Time.timeScale = 0.0f;
					isgp = true;
				}
				// Aim hint: the cup is converted into this object's local space. x below -50 shows
				// khabay, x above 50 shows sajay, and within ±50 no hint is drawn.
				if (Global.round - 1 == 4) {
					relativePoint = transform.InverseTransformPoint (hole2.transform.GetChild (0).transform.position);
					if (relativePoint.x < -50) {
						
						GUI.DrawTexture (new Rect ((347), (260), 106, 34), khabay);
					} else if (relativePoint.x > 50) {
						
						GUI.DrawTexture (new Rect ((347), (260), 106, 34), sajay);
					}
				} else if (Global.round - 1 == 7) {
					relativePoint = transform.InverseTransformPoint (hole3.transform.GetChild (0).transform.position);
					if (relativePoint.x < -50) {
						
						GUI.DrawTexture (new Rect ((347), (260), 106, 34), khabay);
					} else if (relativePoint.x > 50) {
						
						GUI.DrawTexture (new Rect ((347), (260), 106, 34), sajay);
					}
				} else if (Global.round - 1 == 5 || Global.round - 1 == 9) {
					relativePoint = transform.InverseTransformPoint (hole1.transform.GetChild (0).transform.position);
					if (relativePoint.x < -50) {
						
						GUI.DrawTexture (new Rect ((347), (260), 106, 34), khabay);
					} else if (relativePoint.x > 50) {
						
						GUI.DrawTexture (new Rect ((347), (260), 106, 34), sajay);
					}
				}
				
				GUI.DrawTexture (new Rect (720, 280, 70, 720), pb_bg);
			
				// RepeatButton is true on every GUI pass while pressed, so charging advances once
				// per OnGUI call, not once per frame.
				if (GUI.RepeatButton (new Rect (600, 980, 180, 180), string.Empty, hit_btn) && flik == false && rait == false) {
					hit_released = false;
					// Power oscillates: Lerp clamps its parameter at 1, so after about 1 s of
					// rising, variable is exactly 5. Then power_time resets and the bar falls back
					// to 0, and so on while held. The club tilts back on the way up and forward on
					// the way down.
					if (inc_dec % 2 == 0) {
					
						power_time += Time.deltaTime;
						variable = Mathf.Lerp (0, 5, power_time);
					
						if (Global.sotti == 0) {
							samaan.transform.GetChild (Global.sotti).transform.RotateAround (samaan.transform.GetChild (Global.sotti).transform.position, Camera.main.transform.TransformDirection (Vector3.right), 4);
						} else if (Global.sotti == 1) {
							samaan.transform.GetChild (Global.sotti).transform.RotateAround (samaan.transform.GetChild (Global.sotti).transform.position, Camera.main.transform.TransformDirection (Vector3.right), 5);
						} else if (Global.sotti == 3) {
							samaan.transform.GetChild (Global.sotti).transform.RotateAround (samaan.transform.GetChild (Global.sotti).transform.position, Camera.main.transform.TransformDirection (Vector3.right), 1);
						} else if (Global.sotti == 4) {
							samaan.transform.GetChild (Global.sotti).transform.RotateAround (samaan.transform.GetChild (Global.sotti).transform.position, Camera.main.transform.TransformDirection (Vector3.right), 5);
						}

						if (variable == 5) { 
							power_time = 0; 
							inc_dec++; 
						}
					} else {
						power_time += Time.deltaTime;
						variable = Mathf.Lerp (5, 0, power_time);
						if (Global.sotti == 0) {
							samaan.transform.GetChild (Global.sotti).transform.RotateAround (samaan.transform.GetChild (Global.sotti).transform.position, Camera.main.transform.TransformDirection (Vector3.left), 4);
						} else if (Global.sotti == 1) {
							samaan.transform.GetChild (Global.sotti).transform.RotateAround (samaan.transform.GetChild (Global.sotti).transform.position, Camera.main.transform.TransformDirection (Vector3.left), 5);
						} else if (Global.sotti == 3) {
							samaan.transform.GetChild (Global.sotti).transform.RotateAround (samaan.transform.GetChild (Global.sotti).transform.position, Camera.main.transform.TransformDirection (Vector3.left), 1);
						} else if (Global.sotti == 4) {
							samaan.transform.GetChild (Global.sotti).transform.RotateAround (samaan.transform.GetChild (Global.sotti).transform.position, Camera.main.transform.TransformDirection (Vector3.left), 5);
						}

						if (variable == 0) { 
							power_time = 0; 
							inc_dec++; 
						}
					}
					// A negative width and height make the fill grow left and up from (783, 920).
					// At full power (5) it is 570 units tall.
					GUI.DrawTexture (new Rect (783, 920, -50, -114.0f * variable), pb);
				} else if (Event.current.type == EventType.Repaint && hit_released == false) {
					
					// First Repaint after the hold ends: reset the oscillation and take the shot
					// with the current variable.
					hit_released = true;
					power_time = 0;
					inc_dec = 0;
					if (flik == false)
						action ();
				}
				GUI.DrawTexture (new Rect (727, 289, 50, 700), foota);
				// While gaind is held, hp follows the raw touch y in screen pixels (origin at the
				// bottom). The dot is then drawn at 1150 - hp/2 in layout units.
				if (GUI.RepeatButton (new Rect (10,970, 200,200), string.Empty, gaind)) {
					hp_set = true;
					if (Input.touchCount > 0) {
						Touch touch = Input.GetTouch (0);
						switch (Input.GetTouch (0).phase) {
						case TouchPhase.Began :
							startPos = touch.position;
							break;
							
						case TouchPhase.Moved :
							endPos = touch.position;
							hp = endPos.y;
							break;
						}
					}
				} else if (Event.current.type == EventType.Repaint && hp_set == true) {
					hp_set = false;
				}
				GUI.DrawTexture (new Rect (88, 1150 - (hp / 2), 44, 44), dot);
				// The club button opens the picker. Its style shows the selected club.
				if (GUI.Button (new Rect (10, 770, 180, 170), string.Empty, stuck))
					sotti = true;
			}
			// Overlay shown after a bunker panel is dismissed. Tapping anywhere clears rait, which
			// the hit button requires, and raises the static srait for other scripts.
			if (rait == true) {
				GUI.DrawTexture (new Rect (0, 0, native_width, native_height), dark);
				GUI.DrawTexture (new Rect ((native_width / 2) - (cc.width / 2), (native_height / 2) - (cc.height / 2), cc.width, cc.height), cc);
				
				if (GUI.Button (new Rect (0, 0, native_width, native_height), string.Empty, scoreStyle)) {
					rait = false;
					srait = true;
				}
			}
			if (sotti == true) {
				GUI.DrawTexture (new Rect (0, 0, native_width, native_height), ss);
				if (GUI.Button (new Rect (0, 0, 128, 128), string.Empty, back_btn))
					sotti = false;
				// Each picker button selects one club child (wood 1, iron 0, putter 3, sand 4). It
				// turns that child on and the other three off, sets the matching style and closes
				// the picker.
				if (GUI.Button (new Rect (10, 150, 680, 222), string.Empty, wood_btn)) {
					Global.sotti = 1;
					samaan.transform.GetChild (Global.sotti).gameObject.SetActive (true);
					stuck = wood;
					samaan.transform.GetChild (0).gameObject.SetActive (false);
					samaan.transform.GetChild (3).gameObject.SetActive (false);
					samaan.transform.GetChild (4).gameObject.SetActive (false);
					sotti = false;
				}
				if (GUI.Button (new Rect (10, 400, 740, 222), string.Empty, iron_btn)) {
					Global.sotti = 0;
					samaan.transform.GetChild (Global.sotti).gameObject.SetActive (true);
					samaan.transform.GetChild (1).gameObject.SetActive (false);
					samaan.transform.GetChild (3).gameObject.SetActive (false);
					samaan.transform.GetChild (4).gameObject.SetActive (false);
					stuck = iron;
					sotti = false;
				}
				if (GUI.Button (new Rect (10, 650, 744, 222), string.Empty, putter_btn)) {
					Global.sotti = 3;
					samaan.transform.GetChild (Global.sotti).gameObject.SetActive (true);
					samaan.transform.GetChild (0).gameObject.SetActive (false);
					samaan.transform.GetChild (1).gameObject.SetActive (false);
					samaan.transform.GetChild (4).gameObject.SetActive (false);
					stuck = putter;
					sotti = false;
				}
				if (GUI.Button (new Rect (10, 900, 744, 222), string.Empty, sand_btn)) {
					Global.sotti = 4;
					samaan.transform.GetChild (Global.sotti).gameObject.SetActive (true);
					samaan.transform.GetChild (0).gameObject.SetActive (false);
					samaan.transform.GetChild (1).gameObject.SetActive (false);
					samaan.transform.GetChild (3).gameObject.SetActive (false);
					stuck = sand;
					sotti = false;
				}
				// The tick marks the currently selected club's row.
				if (Global.sotti == 1)
					GUI.DrawTexture (new Rect (170, 140, 96, 85), tick);
				else if (Global.sotti == 0)
					GUI.DrawTexture (new Rect (170, 390, 96, 85), tick);
				else if (Global.sotti == 3)
					GUI.DrawTexture (new Rect (170, 640, 96, 85), tick);
				else if (Global.sotti == 4)
					GUI.DrawTexture (new Rect (170, 890, 96, 85), tick);
			}
			// The score message for to_par
			if (score_message == true) {
				// Grows the image for the hole's result from zero to its full width and 100 units
				// high over about 2 s. A to_par outside -3..7 draws no image, but the tap still
				// leads to the scorecard.
				if (to_par == -3) {
					aam += Time.deltaTime / 2;
					w_variable = Mathf.Lerp (0, 560, aam);
					h_variable = Mathf.Lerp (0, 100, aam);
					GUI.DrawTexture (new Rect ((400 - w_variable / 2), 640 - (h_variable / 2), w_variable, h_variable), m3);
					if (!ad_shown)
						StartCoroutine (ShowAdWhenReady ());
				} else if (to_par == -2) {
					aam += Time.deltaTime / 2;
					w_variable = Mathf.Lerp (0, 310, aam);
					h_variable = Mathf.Lerp (0, 100, aam);
					GUI.DrawTexture (new Rect ((400 - w_variable / 2), 640 - (h_variable / 2), w_variable, h_variable), m2);
					if (!ad_shown)
						StartCoroutine (ShowAdWhenReady ());
				} else if (to_par == -1) {
					aam += Time.deltaTime / 2;
					w_variable = Mathf.Lerp (0, 310, aam);
					h_variable = Mathf.Lerp (0, 100, aam);
					GUI.DrawTexture (new Rect ((400 - w_variable / 2), 640 - (h_variable / 2), w_variable, h_variable), m1);
					if (!ad_shown)
						StartCoroutine (ShowAdWhenReady ());
				} 
				
				// Zero
				
				else if (to_par == 0) {
					aam += Time.deltaTime / 2;
					w_variable = Mathf.Lerp (0, 220, aam);
					h_variable = Mathf.Lerp (0, 100, aam);
					GUI.DrawTexture (new Rect ((400 - w_variable / 2), 640 - (h_variable / 2), w_variable, h_variable), ze);
					if (!ad_shown)
						StartCoroutine (ShowAdWhenReady ());
				}
				
				// Over par
				
				else if (to_par == 1) {
					aam += Time.deltaTime / 2;
					w_variable = Mathf.Lerp (0, 240, aam);
					h_variable = Mathf.Lerp (0, 100, aam);
					GUI.DrawTexture (new Rect ((400 - w_variable / 2), 640 - (h_variable / 2), w_variable, h_variable), p1);
					if (!ad_shown)
						StartCoroutine (ShowAdWhenReady ());
				} else if (to_par == 2) {
					aam += Time.deltaTime / 2;
					w_variable = Mathf.Lerp (0, 660, aam);
					h_variable = Mathf.Lerp (0, 100, aam);
					GUI.DrawTexture (new Rect ((400 - w_variable / 2), 640 - (h_variable / 2), w_variable, h_variable), p2);
					if (!ad_shown)
						StartCoroutine (ShowAdWhenReady ());
				} else if (to_par == 3) {
					aam += Time.deltaTime / 2;
					w_variable = Mathf.Lerp (0, 600, aam);
					h_variable = Mathf.Lerp (0, 100, aam);
					GUI.DrawTexture (new Rect ((400 - w_variable / 2), 640 - (h_variable / 2), w_variable, h_variable), p3);
					if (!ad_shown)
						StartCoroutine (ShowAdWhenReady ());
				} else if (to_par == 4) {
					aam += Time.deltaTime / 2;
					w_variable = Mathf.Lerp (0, 112, aam);
					h_variable = Mathf.Lerp (0, 100, aam);
					GUI.DrawTexture (new Rect ((400 - w_variable / 2), 640 - (h_variable / 2), w_variable, h_variable), p4);
					if (!ad_shown)
						StartCoroutine (ShowAdWhenReady ());
				} else if (to_par == 5) {
					aam += Time.deltaTime / 2;
					w_variable = Mathf.Lerp (0, 112, aam);
					h_variable = Mathf.Lerp (0, 100, aam);
					GUI.DrawTexture (new Rect ((400 - w_variable / 2), 640 - (h_variable / 2), w_variable, h_variable), p5);
					if (!ad_shown)
						StartCoroutine (ShowAdWhenReady ());
				} else if (to_par == 6) {
					aam += Time.deltaTime / 2;
					w_variable = Mathf.Lerp (0, 112, aam);
					h_variable = Mathf.Lerp (0, 100, aam);
					GUI.DrawTexture (new Rect ((400 - w_variable / 2), 640 - (h_variable / 2), w_variable, h_variable), p6);
					if (!ad_shown)
						StartCoroutine (ShowAdWhenReady ());
				} else if (to_par == 7) {
					aam += Time.deltaTime / 2;
					w_variable = Mathf.Lerp (0, 112, aam);
					h_variable = Mathf.Lerp (0, 100, aam);
					GUI.DrawTexture (new Rect ((400 - w_variable / 2), 640 - (h_variable / 2), w_variable, h_variable), p7);
					if (!ad_shown)
						StartCoroutine (ShowAdWhenReady ());
				}
				// Setting ad_shown after the first pass means the ad coroutine above starts only
				// once per message, though OnGUI runs several times per frame.
				ad_shown = true;
				
				// A full-screen transparent button means any tap dismisses the message and opens
				// the scorecard.
				if (GUI.Button (new Rect (0, 0, native_width, native_height), string.Empty, scoreStyle)) {
					aam = 0;
					score_message = false;
					scr = true;
				}
			}
			// paani starts
			if (pani_bank == true) {
				// Delay before the water panel appears. atime drops by half the frame time on each
				// OnGUI call.
				if (atime > 0) {
					atime -= Time.deltaTime / 2;
				} else {
					GUI.DrawTexture (new Rect (50, 390, 700, 500), water_bank);
					if (GUI.Button (new Rect (0, 0, native_width, native_height), string.Empty, scoreStyle)) {
						pani_bank = false;
						atime = 2;
						// Re-create the ball where the last shot was taken and reset the setup
						// around it.
						ball = (GameObject) Instantiate (ball_pre, ballpos, Quaternion.identity);
						regen_now ();
					}
				}
			}
			if (deewar_bank == true) {
				if (atime > 0) {
					atime -= Time.deltaTime / 2;
				} else {
					GUI.DrawTexture (new Rect (50, 390, 700, 500), oob);
					if (GUI.Button (new Rect (0, 0, native_width, native_height), string.Empty, scoreStyle)) {
						deewar_bank = false;
						atime = 2;
						ball = (GameObject) Instantiate (ball_pre, ballpos, Quaternion.identity);
						regen_now ();
					}
				}
			}
			
			// Khappa starts
			
			if (khappa == true) {
				if (atime > 0) {
					atime -= Time.deltaTime / 2;
				} else {
					GUI.DrawTexture (new Rect (50, 390, 700, 500), sand_bunker);
					if (GUI.Button (new Rect (0, 0, native_width, native_height), string.Empty, scoreStyle)) {
						khappa = false;
						// Bunker recovery keeps the existing ball and sets rait, so the cc overlay
						// must be dismissed before the next charge.
						rait = true;
						atime = 2;
						regen_now ();
					}
				}
			}
			// Khappa ends
			
			if (scr == true) {
				// Scorecard. A tap either ends the game (round 11), loads another scene (rounds 7
				// and 9) or sets up the next hole in this scene. For example, after round 5 the
				// round is 6, so killi2 and hole1 are used here.
				GUI.DrawTexture (new Rect (((native_width / 2) - (scard.width / 2)), ((native_height / 2) - (scard.height / 2)), scard.width, scard.height), scard);
				GUI.DrawTexture (new Rect (0, 0, 800, 165), sboard);
				
				if (GUI.Button (new Rect (0, 0, native_width, native_height), string.Empty, scoreStyle)) {
					
					// Round 11 means ten holes are recorded. Time is frozen and the round-complete
					// screen takes over.
					if (Global.round == 11) {
						Time.timeScale = 0.0f;
						isgo = true;
						if(PlayerPrefs.GetInt("sound") == 0)
							audio.PlayOneShot(fw);
					} else if (Global.round == 7)
						Application.LoadLevel ("Real Golf-01");
					else if (Global.round == 9)
						Application.LoadLevel ("Park 3");
					else {
						// Same killi mapping as Start, applied for the new round index.
						if (Global.round - 1 == 4 || Global.round - 1 == 7) {
							killi1.SetActive (true);
							killi2.SetActive (false);
							killi3.SetActive (false);
						} else if (Global.round - 1 == 5) {
							killi1.SetActive (false);
							killi2.SetActive (true);
							killi3.SetActive (false);
						} else if (Global.round - 1 == 9) {
							killi1.SetActive (false);
							killi2.SetActive (false);
							killi3.SetActive (true);
						}
						
						// Club is reset to wood for the new hole, as in Start.
						scr = false;
						Global.sotti = 1;
						samaan.transform.GetChild (0).gameObject.SetActive (false);
						samaan.transform.GetChild (1).gameObject.SetActive (true);
						samaan.transform.GetChild (3).gameObject.SetActive (false);
						samaan.transform.GetChild (4).gameObject.SetActive (false);
						// Spawn the next hole's ball before regen_now, which positions samaan and
						// computes distance from it.
						ball = (GameObject) Instantiate (ball_pre, Global.ball_posv [Global.round - 1], Quaternion.identity);
						regen_now ();
					}
				}
				
				// Hole's
				
				GUI.Label (new Rect (350, 255, 100, 50), Global.strokes [0].ToString (), scoreStyle);
				// Each row shows strokes (x 350), the holed flag (x 505) and to-par (x 670) for
				// one hole index. Positive to-par values get a "+" prefix.
				GUI.Label (new Rect (505, 255, 100, 50), Global.hole [0].ToString (), scoreStyle);
				
				if (Global.score [0] > 0)
					GUI.Label (new Rect (670, 255, 100, 50), "+" + Global.score [0].ToString (), scoreStyle);
				else
					GUI.Label (new Rect (670, 255, 100, 50), Global.score [0].ToString (), scoreStyle);
				
				
				GUI.Label (new Rect (350, 335, 100, 50), Global.strokes [1].ToString (), scoreStyle);
				GUI.Label (new Rect (505, 335, 100, 50), Global.hole [1].ToString (), scoreStyle);
				
				if (Global.score [1] > 0)
					GUI.Label (new Rect (670, 335, 100, 50), "+" + Global.score [1].ToString (), scoreStyle);
				else
					GUI.Label (new Rect (670, 335, 100, 50), Global.score [1].ToString (), scoreStyle);
				
				
				GUI.Label (new Rect (350, 415, 100, 50), Global.strokes [2].ToString (), scoreStyle);
				GUI.Label (new Rect (505, 415, 100, 50), Global.hole [2].ToString (), scoreStyle);
				
				if (Global.score [2] > 0)
					GUI.Label (new Rect (670, 415, 100, 50), "+" + Global.score [2].ToString (), scoreStyle);
				else
					GUI.Label (new Rect (670, 415, 100, 50), Global.score [2].ToString (), scoreStyle);
				
				
				GUI.Label (new Rect (350, 495, 100, 50), Global.strokes [3].ToString (), scoreStyle);
				GUI.Label (new Rect (505, 495, 100, 50), Global.hole [3].ToString (), scoreStyle);
				
				if (Global.score [3] > 0)
					GUI.Label (new Rect (670, 495, 100, 50), "+" + Global.score [3].ToString (), scoreStyle);
				else
					GUI.Label (new Rect (670, 495, 100, 50), Global.score [3].ToString (), scoreStyle);
				
				
				
				GUI.Label (new Rect (350, 575, 100, 50), Global.strokes [4].ToString (), scoreStyle);
				GUI.Label (new Rect (505, 575, 100, 50), Global.hole [4].ToString (), scoreStyle);
				
				if (Global.score [4] > 0)
					GUI.Label (new Rect (670, 575, 100, 50), "+" + Global.score [4].ToString (), scoreStyle);
				else
					GUI.Label (new Rect (670, 575, 100, 50), Global.score [4].ToString (), scoreStyle);
				
				
				
				GUI.Label (new Rect (350, 660, 100, 50), Global.strokes [5].ToString (), scoreStyle);
				GUI.Label (new Rect (505, 660, 100, 50), Global.hole [5].ToString (), scoreStyle);
				
				if (Global.score [5] > 0)
					GUI.Label (new Rect (670, 660, 100, 50), "+" + Global.score [5].ToString (), scoreStyle);
				else
					GUI.Label (new Rect (670, 660, 100, 50), Global.score [5].ToString (), scoreStyle);
				
				
				
				
				GUI.Label (new Rect (350, 740, 100, 50), Global.strokes [6].ToString (), scoreStyle);
				GUI.Label (new Rect (505, 740, 100, 50), Global.hole [6].ToString (), scoreStyle);
				
				if (Global.score [6] > 0)
					GUI.Label (new Rect (670, 740, 100, 50), "+" + Global.score [6].ToString (), scoreStyle);
				else
					GUI.Label (new Rect (670, 740, 100, 50), Global.score [6].ToString (), scoreStyle);
				
				
				
				GUI.Label (new Rect (350, 820, 100, 50), Global.strokes [7].ToString (), scoreStyle);
				GUI.Label (new Rect (505, 820, 100, 50), Global.hole [7].ToString (), scoreStyle);
				
				if (Global.score [7] > 0)
					GUI.Label (new Rect (670, 820, 100, 50), "+" + Global.score [7].ToString (), scoreStyle);
				else
					GUI.Label (new Rect (670, 820, 100, 50), Global.score [7].ToString (), scoreStyle);
				
				
				
				GUI.Label (new Rect (350, 905, 100, 50), Global.strokes [8].ToString (), scoreStyle);
				GUI.Label (new Rect (505, 905, 100, 50), Global.hole [8].ToString (), scoreStyle);
				
				if (Global.score [8] > 0)
					GUI.Label (new Rect (670, 900, 100, 50), "+" + Global.score [8].ToString (), scoreStyle);
				else
					GUI.Label (new Rect (670, 900, 100, 50), Global.score [8].ToString (), scoreStyle);
				
				
				
				GUI.Label (new Rect (350, 980, 100, 50), Global.strokes [9].ToString (), scoreStyle);
				GUI.Label (new Rect (505, 980, 100, 50), Global.hole [9].ToString (), scoreStyle);
				
				if (Global.score [9] > 0)
					GUI.Label (new Rect (670, 980, 100, 50), "+" + Global.score [9].ToString (), scoreStyle);
				else
					GUI.Label (new Rect (670, 980, 100, 50), Global.score [9].ToString (), scoreStyle);
				
				
				// Totals row: the sum of strokes, the number of holes holed out, and the summed
				// to-par.
				GUI.Label (new Rect (350, 1065, 100, 50), (Global.strokes [9] + Global.strokes [8] + Global.strokes [7] + Global.strokes [6] + Global.strokes [5] + Global.strokes [4] + Global.strokes [3] + Global.strokes [2] + Global.strokes [1] + Global.strokes [0]).ToString (), scoreStyle);
				GUI.Label (new Rect (505, 1065, 100, 50), (Global.hole [9] + Global.hole [8] + Global.hole [7] + Global.hole [6] + Global.hole [5] + Global.hole [4] + Global.hole [3] + Global.hole [2] + Global.hole [1] + Global.hole [0]).ToString (), scoreStyle);
				
				// A negative or zero total prints as it is. Only a positive total gets the "+".
				tscore = Global.score [9] + Global.score [8] + Global.score [7] + Global.score [6] + Global.score [5] + Global.score [4] + Global.score [3] + Global.score [2] + Global.score [1] + Global.score [0];
				
				if (tscore > 0)
					GUI.Label (new Rect (670, 1065, 100, 50), "+" + tscore.ToString (), scoreStyle);
				else
					GUI.Label (new Rect (670, 1065, 100, 50), tscore.ToString (), scoreStyle);
				
				// Hole's ends
			}
		}
	}
}
