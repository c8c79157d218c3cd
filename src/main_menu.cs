/*
 * Drives the start screen through OnGUI on a fixed 800x1280 canvas. Exactly one of issplash,
 * ishelp, isplay and isquit picks the panel, while scr1 and scr2 draw full-screen overlays above
 * it. Start may show the splash; end_splash then waits 5 s, starts music and switches to the play
 * panel. Escape and the buttons move between panels. Sound and music are PlayerPrefs ints in which
 * 0 means on. Tapping an overlay sets Global.mode, and Global.round for the tournament, and then
 * loads that scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
[System.Serializable]

public class main_menu : MonoBehaviour
{

/// <summary>
/// All GUI rectangles are laid out in this virtual size and scaled to the screen in OnGUI.
/// </summary>
private float native_width = 800;
private float native_height = 1280;

public GUIStyle policy;
public GUIStyle aiwen;
public GUIStyle sound_on;
public GUIStyle sound_off;
public GUIStyle music_on;
public GUIStyle music_off;
public GUIStyle help;
public GUIStyle btn_practice;
public GUIStyle btn_play;
public GUIStyle tryme;
public GUIStyle yes;
public GUIStyle no;
public GUIStyle close;

public Texture bg;
public Texture logo;
public Texture quit_bg;
public Texture help_bg;
public Texture lod;
public Texture splash;
public Texture dark;
public Texture sc1;
public Texture sc2;

private float mango;
private float variable;

private bool ishelp;
private bool isplay;
private bool isquit;

private bool issplash;
private bool kala;
private bool scr1;
private bool scr2;
private bool loading;
private bool ad_shown;

public AudioClip bg_music;

public AudioClip click_sound;

void Start ()
{
	Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
	
	GameObject.Find("admob").SendMessage("RequestInterstitial");
	
	Time.timeScale=1;
	scr1 = false;
	scr2 = false;
	
	// The splash shows only while both Controller.splash and Controller_5.splash are false.
	// Otherwise the menu opens straight on the play panel.
	if (Controller.splash==false && Controller_5.splash==false)
	{
		issplash = true;
		isplay=false;
		ishelp=false;
		isquit=false;
	}
	
	StartCoroutine(end_splash());
}

IEnumerator end_splash ()
{
	// The 5 s wait applies only in the splash case. Otherwise the play panel and the music start
	// at once.
	if (Controller.splash==false && Controller_5.splash==false)
	yield return new WaitForSeconds (5);
	
	// PlayerPrefs.GetInt returns 0 for a missing key, so music and sound are on by default.
	if ( PlayerPrefs.GetInt ("music") == 0 )
	{
		GetComponent<AudioSource>().loop=true;
		GetComponent<AudioSource>().clip=bg_music;
		GetComponent<AudioSource>().Play();
	}
	issplash = false;
	isplay=true;
	ishelp=false;
	isquit=false;
}

void Update ()
{
	// Escape opens the quit panel from the play panel, and returns to the play panel from the quit
	// or help panels. It does nothing on the splash.
	if (Input.GetKeyDown(KeyCode.Escape))
	{
		if ( PlayerPrefs.GetInt ("sound") == 0 )
		GetComponent<AudioSource>().PlayOneShot(click_sound);
		if (isplay)
		{
			isplay=false;
			ishelp=false;
			isquit=true;
		}
		else if (isquit)
        {
        	isplay=true;
        	ishelp=false;
        	isquit=false;
        }
        else if (ishelp)
        {
        	isplay=true;
        	ishelp=false;
        	isquit=false;
        }
	}
	
	
}

/// <summary>
/// Polls every 0.5 s until Unity Ads is initialized and ready, then shows an ad.
/// </summary>
IEnumerator ShowAdWhenReady()
{
	if (Advertisement.isSupported)
	Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
 	
 	while (!Advertisement.isInitialized || !Advertisement.IsReady ())
 	yield return new WaitForSeconds(0.5f);
 	Advertisement.Show();
 }
 
 void OnGUI ()
{
	// Example: on a 1080x1920 screen, rx is 1.35 and ry is 1.5, so a button at x 300 is drawn at
	// pixel 405.
	float rx = Screen.width / native_width;
    float ry = Screen.height / native_height;
    
    GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
	
	if (issplash)
	{
		GUI.DrawTexture(new Rect (0, 0, native_width, native_height), splash);
	}
	else if (ishelp)
	{
		if (!ad_shown)
		{
			GameObject.Find("admob").SendMessage("ShowInterstitial");
				
			GameObject.Find("admob").SendMessage("RequestInterstitial");
		}
		ad_shown=true;
		GUI.DrawTexture(new Rect (0, 0, native_width, native_height), bg);
		GUI.DrawTexture(new Rect (0, 0, native_width, native_height), help_bg);
		// GUI.Button returns true only on the event that completes the click, although OnGUI runs
		// several times per frame.
		if (GUI.Button (new Rect (300, 1070, 100, 100), "", close))
		{
			if ( PlayerPrefs.GetInt ("sound") == 0 )
			GetComponent<AudioSource>().PlayOneShot(click_sound);
			isplay=true;
			ishelp=false;
			isquit=false;
		}
	}
	else if (isplay)
	{
		GUI.DrawTexture(new Rect (0, 0, native_width, native_height), bg);
		GUI.DrawTexture(new Rect (10, 60, 600, 500), logo);
	
	
		if (GUI.Button (new Rect (native_width/2 - 400, 780, 460, 70), "", btn_practice))
		{
			if ( PlayerPrefs.GetInt ("sound") == 0 )
			GetComponent<AudioSource>().PlayOneShot(click_sound);
			scr1 = true;
			isplay=false;
		}
	
		if (GUI.Button (new Rect (native_width/2 - 400, 688, 460, 70), "", btn_play))
		{
			if ( PlayerPrefs.GetInt ("sound") == 0 )
			GetComponent<AudioSource>().PlayOneShot(click_sound);
			scr2 = true;
			isplay=false;
		}
	
		// Both music buttons use the same rectangle, so one tap toggles the setting. Turning music
		// on sets the looping clip and restarts it.
		if ( PlayerPrefs.GetInt ("music") == 0)
		{
			if (GUI.Button (new Rect (50, 1035, 100, 100), "", music_on))
			{
				if ( PlayerPrefs.GetInt ("sound") == 0 )
				GetComponent<AudioSource>().PlayOneShot(click_sound);
				PlayerPrefs.SetInt("music", 1);
				GetComponent<AudioSource>().Stop();
			}
		}
		else
		{
			if (GUI.Button (new Rect (50, 1035, 100, 100), "", music_off))
			{
				if ( PlayerPrefs.GetInt ("sound") == 0 )
				GetComponent<AudioSource>().PlayOneShot(click_sound);
				PlayerPrefs.SetInt("music", 0);
				GetComponent<AudioSource>().loop=true;
				GetComponent<AudioSource>().clip=bg_music;
				GetComponent<AudioSource>().Play();
			}
		}
	
		// With sound on, the button only sets the preference, so no click is played when sound is
		// turned off.
		if ( PlayerPrefs.GetInt ("sound") == 0 )
		{
			if (GUI.Button (new Rect (170, 1035, 100, 100), "", sound_on))
			{
				PlayerPrefs.SetInt("sound", 1);
			}
		}
		else
		{
			if (GUI.Button (new Rect (170, 1035, 100, 100), "", sound_off))
			{
				if ( PlayerPrefs.GetInt ("sound") == 0 )
				GetComponent<AudioSource>().PlayOneShot(click_sound);
				PlayerPrefs.SetInt("sound", 0);
			}
		}
		if (GUI.Button (new Rect (0, 875, 460, 70), "", help))
		{
			if ( PlayerPrefs.GetInt ("sound") == 0 )
			GetComponent<AudioSource>().PlayOneShot(click_sound);
			issplash = false;
			isplay=false;
			ishelp=true;
			ad_shown=false;
			isquit=false;
		}

		if (GUI.Button (new Rect (native_width/2+235, 5, 160, 35), "", policy))
		{
			if ( PlayerPrefs.GetInt ("sound") == 0 )
			GetComponent<AudioSource>().PlayOneShot(click_sound);
			Application.OpenURL("http://www.studio.example/privacy-policy.html");
		}

	}
	else if (isquit)
	{
		GUI.DrawTexture(new Rect (0, 0, native_width, native_height), bg);
		GUI.DrawTexture(new Rect (0, 0, native_width, native_height), dark);
		// The quit dialog is centred using its texture's own width and height.
		GUI.DrawTexture(new Rect (native_width/2-quit_bg.width/2, native_height/2-quit_bg.height/2, quit_bg.width, quit_bg.height), quit_bg);
	
	
		if (GUI.Button (new Rect (native_width/2-180, 650, 116, 60), "", yes))
		{
			Application.Quit();
		}
		if (GUI.Button (new Rect (native_width/2+20, 650, 116, 60), "", no))
		{
			if ( PlayerPrefs.GetInt ("sound") == 0 )
			GetComponent<AudioSource>().PlayOneShot(click_sound);
			isplay=true;
			ishelp=false;
			isquit=false;
		}
	}
	
	// The loading screen is drawn after the panels, so it covers them once an overlay has started
	// a scene load.
	if (loading)
	{
		GUI.DrawTexture(new Rect (0, 0, native_width, native_height), bg);
		GUI.DrawTexture(new Rect (0, 0, native_width, native_height), dark);
		GUI.DrawTexture(new Rect (0, 0, native_width, native_height), lod);
	}
	
	// Each overlay is a full-canvas button, so a tap anywhere on it proceeds.
	if (scr1)
	{
		GUI.DrawTexture(new Rect (0, 0, native_width, native_height), bg);
		GUI.DrawTexture(new Rect (0, 0, native_width, native_height), dark);
		GUI.DrawTexture(new Rect (0, 0, native_width, native_height), sc1);
		if (GUI.Button (new Rect (0, 0, native_width, native_height), "", aiwen))
		{
			// Mode 0 is the practice course, and it leaves Global.round unchanged.
			Global.mode=0;
			loading=true;
			scr1=false;
			GameObject.Find("admob").SendMessage("ShowInterstitial");
			
			GameObject.Find("admob").SendMessage("RequestInterstitial");
			Application.LoadLevel("Park 2");
		}
	}
	else if (scr2)
	{
		GUI.DrawTexture(new Rect (0, 0, native_width, native_height), bg);
		GUI.DrawTexture(new Rect (0, 0, native_width, native_height), dark);
		GUI.DrawTexture(new Rect (0, 0, native_width, native_height), sc2);
		if (GUI.Button (new Rect (0, 0, native_width, native_height), "", aiwen))
		{
			// The tournament sets mode 1 and restarts at round 1, which the clubs use to pick a
			// controller.
			Global.mode=1;
			Global.round=1;
			loading=true;
			scr2=false;
			Advertisement.Show();
			Application.LoadLevel("Real Golf-01");
		}
	}
	
}
}
