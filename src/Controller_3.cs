/*
 * Runs one golf hole scene in Unity. Start spawns the ball for the current Global.round. Update
 * consumes one-shot flags raised by golf_ball and by the static hazard fields, and turns the club
 * rig around the ball from touch drags. OnGUI draws the HUD, power meter, club picker, hazard
 * notices, par message and scorecard on a fixed 800x1280 layout. Holding the hit button charges a
 * shot, action fires it on release, and regen (after a delay) or regen_now (at once) rebuilds the
 * rig. rchange records strokes and score into Global's arrays and advances Global.round, after
 * which tapping the scorecard loads another scene or respawns the ball for the next hole; the
 * per-hole setup branches only on round indices 2, 3 and 8.
 */
using System;

[Serializable]
public class Controller_3 : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Touch position recorded when a touch begins. Both the rig rotation in Update and the height
    /// slider in OnGUI overwrite it.
    /// </summary>
    private UnityEngine.Vector2 startPos;

    private UnityEngine.Vector2 endPos;

    /// <summary>
    /// Total drag since the touch began, not a per-frame delta, so holding a finger still after
    /// dragging keeps the rig turning at the same rate.
    /// </summary>
    private UnityEngine.Vector2 force;

    /// <summary>
    /// Local rotations of the four club children and the rig's world rotation, captured in Start
    /// before any swing so regen and regen_now can undo the charge and follow-through rotations.
    /// </summary>
    private UnityEngine.Vector3 danda_rot;

    private UnityEngine.Vector3 putter_rot;

    private UnityEngine.Vector3 iron_rot;

    private UnityEngine.Vector3 sand_rot;

    private UnityEngine.Vector3 samaan_rot;

    /// <summary>
    /// Ball position at the moment a shot fires. The water and out-of-bounds notices respawn the
    /// ball here, so the lost shot counts but the lie is restored.
    /// </summary>
    private UnityEngine.Vector3 ballpos;

    /// <summary>
    /// Pin position expressed in this object's local space; OnGUI uses only its x to pick which
    /// indicator texture to draw.
    /// </summary>
    private UnityEngine.Vector3 relativePoint;

    private UnityEngine.RaycastHit[] hits;

    /// <summary>
    /// Prefab instantiated for every new ball: in Start, after a hazard notice and when the next
    /// hole begins.
    /// </summary>
    public UnityEngine.GameObject ball_pre;

    /// <summary>
    /// Current ball instance. It is destroyed on holing, water, out of bounds or the tenth shot, so
    /// code that reads ball.transform runs only after a fresh Instantiate.
    /// </summary>
    private UnityEngine.GameObject ball;

    /// <summary>
    /// Club rig. Children 0, 1, 3 and 4 are the selectable clubs, and Global.sotti holds the index
    /// of the active one; child 2 is never toggled here.
    /// </summary>
    public UnityEngine.GameObject samaan;

    /// <summary>
    /// Pin objects: exactly one of the three is activated for round index 2, 3 or 8 respectively.
    /// </summary>
    public UnityEngine.GameObject killi1;

    public UnityEngine.GameObject killi2;

    public UnityEngine.GameObject killi3;

    /// <summary>
    /// hole1 serves round indices 2 and 3, and hole3 serves index 8. Child 0 of each is the target
    /// for both the distance readout and the direction indicator.
    /// </summary>
    public UnityEngine.GameObject hole1;

    public UnityEngine.GameObject hole3;

    private UnityEngine.GameObject st;

    /// <summary>
    /// False while the hit button is held. The first Repaint after release sees it false, sets it
    /// back and fires the shot, so a release produces exactly one action call.
    /// </summary>
    private bool hit_released;

    [System.NonSerialized]
    public static bool shot;

    /// <summary>
    /// True from the moment a shot fires until regen or regen_now clears it. While set, the HUD is
    /// hidden, rig rotation is blocked and no new shot can be charged.
    /// </summary>
    private bool flik;

    /// <summary>
    /// Enables the follow-through rotation in Update. It is cleared once anim_time runs out.
    /// </summary>
    private bool for_anim;

    [System.NonSerialized]
    public static bool paani;

    [System.NonSerialized]
    public static bool bunker;

    /// <summary>
    /// score_message shows the par message after holing. ad_shown lets each notice start the ad
    /// coroutine only on its first OnGUI pass.
    /// </summary>
    private bool score_message;
    private bool ad_shown;

    /// <summary>
    /// True while the height button is held. It blocks rig rotation so the same touch does not also
    /// turn the club.
    /// </summary>
    private bool hp_set;

    /// <summary>
    /// Shows the scorecard overlay. It is set after the par message is tapped, or directly when a
    /// hole ends on the tenth shot.
    /// </summary>
    private bool scr;

    private bool pani_bank;

    private bool khappa;

    /// <summary>
    /// True while the club picker is open. This is separate from the integer Global.sotti, which
    /// stores the chosen club index.
    /// </summary>
    private bool sotti;

    [System.NonSerialized]
    public static bool splash;

    /// <summary>
    /// Pause overlay flag. While set, OnGUI draws only the pause screen and Time.timeScale is 0.
    /// </summary>
    private bool isgp;

    /// <summary>
    /// Set when the khappa notice is dismissed. It blocks the hit button until its overlay is
    /// tapped, which clears it and raises srait.
    /// </summary>
    private bool rait;

    [System.NonSerialized]
    public static bool srait;

    [System.NonSerialized]
    public static bool deewar;

    /// <summary>
    /// Out-of-bounds notice flag, opened by Update when deewar is raised.
    /// </summary>
    private bool deewar_bank;

    /// <summary>
    /// Reference resolution for all GUI rects. OnGUI scales the GUI matrix from these to the real
    /// screen.
    /// </summary>
    private float native_width;

    private float native_height;

    /// <summary>
    /// Lerp parameter for the power meter. It is reset to 0 each time the meter reaches an end, so
    /// each sweep starts fresh.
    /// </summary>
    private float power_time;

    [System.NonSerialized]
    public static float variable;

    /// <summary>
    /// Follow-through countdown. action starts it at variable, and Update subtracts
    /// deltaTime*variable*2 each frame, so any nonzero power lasts about half a second.
    /// </summary>
    private float anim_time;

    [System.NonSerialized]
    public static float hp;

    /// <summary>
    /// Growth parameter for the par message. It is reset by rchange and by the dismiss tap so the
    /// next message grows from zero.
    /// </summary>
    private float aam;

    private float w_variable;

    private float h_variable;

    /// <summary>
    /// Countdown before a hazard notice appears. It starts at 2, drops by deltaTime/2 on each OnGUI
    /// pass, and is restored to 2 when the notice is dismissed.
    /// </summary>
    private float atime;

    /// <summary>
    /// Parity selects the meter direction: even values sweep 0 to 5, odd values sweep 5 to 0.
    /// </summary>
    private int inc_dec;

    /// <summary>
    /// Strokes on the current hole. It is incremented in action and zeroed by rchange.
    /// </summary>
    private int shots;

    /// <summary>
    /// Half the world distance from ball to pin, truncated to an integer and shown as the yard
    /// readout.
    /// </summary>
    private int distance;

    private int tscore;

    /// <summary>
    /// Strokes minus the fixed par of 3, computed on holing; it selects which message texture OnGUI
    /// grows.
    /// </summary>
    private int to_par;

    /// <summary>
    /// Club-specific button styles. stuck is repointed to whichever one matches the chosen club and
    /// is used for the picker-opening button.
    /// </summary>
    public UnityEngine.GUIStyle wood;

    public UnityEngine.GUIStyle iron;

    public UnityEngine.GUIStyle putter;

    public UnityEngine.GUIStyle sand;

    public UnityEngine.GUIStyle labelStyle;

    public UnityEngine.GUIStyle scoreStyle;

    public UnityEngine.GUIStyle hit_btn;

    public UnityEngine.GUIStyle gaind;

    public UnityEngine.GUIStyle dis;

    public UnityEngine.GUIStyle stuck;

    public UnityEngine.GUIStyle pause;

    public UnityEngine.GUIStyle restart;

    public UnityEngine.GUIStyle menu;

    public UnityEngine.GUIStyle resume;

    public UnityEngine.GUIStyle wood_btn;

    public UnityEngine.GUIStyle iron_btn;

    public UnityEngine.GUIStyle putter_btn;

    public UnityEngine.GUIStyle sand_btn;

    public UnityEngine.GUIStyle back_btn;

    /// <summary>
    /// pb_bg, pb and foota together draw the power meter column on the right edge.
    /// </summary>
    public UnityEngine.Texture pb_bg;

    public UnityEngine.Texture pb;

    public UnityEngine.Texture sajay;

    public UnityEngine.Texture khabay;

    public UnityEngine.Texture top;

    public UnityEngine.Texture dot;

    public UnityEngine.Texture flag;

    public UnityEngine.Texture ind;

    public UnityEngine.Texture foota;

    public UnityEngine.Texture scard;

    public UnityEngine.Texture water_bank;

    public UnityEngine.Texture sand_bunker;

    public UnityEngine.Texture dark;

    public UnityEngine.Texture gamepaused;

    public UnityEngine.Texture congrats;

    public UnityEngine.Texture sboard;

    public UnityEngine.Texture cc;

    public UnityEngine.Texture oob;

    public UnityEngine.Texture tick;

    public UnityEngine.Texture ss;

    public UnityEngine.Texture m3;

    public UnityEngine.Texture m2;

    public UnityEngine.Texture m1;

    public UnityEngine.Texture ze;

    public UnityEngine.Texture p1;

    public UnityEngine.Texture p2;

    public UnityEngine.Texture p3;

    public UnityEngine.Texture p4;

    public UnityEngine.Texture p5;

    public UnityEngine.Texture p6;

    public UnityEngine.Texture p7;

    /// <summary>
    /// stick_action plays on shots with club children 0 or 1, holes plays on holing, and hit_sound
    /// plays on pause-menu buttons.
    /// </summary>
    public UnityEngine.AudioClip stick_action;

    public UnityEngine.AudioClip holes;

    public UnityEngine.AudioClip hit_sound;

    public UnityEngine.AudioClip normal_bg;

    public Controller_3()
    {
        // Set in the constructor so OnGUI's scaling has its reference size before the first frame.
        native_width = 800;
        native_height = 1280;
    }

    public virtual void Start()
    {
        // Starts the ad SDKs and asks the scene object found by that name to request an
        // interstitial, so one is ready when regen shows it.
        Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
        UnityEngine.GameObject.Find("admob").SendMessage("RequestInterstitial");
        UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
        // Matches the default club chosen below (Global.sotti 1).
        stuck = wood;
        // The pause button sets timeScale to 0, and that value carries across LoadLevel from the
        // pause menu, so it is restored here.
        UnityEngine.Time.timeScale = 1;
        splash = true;
        // With hp at 200, the height dot is drawn at y = 1150 - 100 = 1050.
        hp = 200;
        shots = 0;
        shot = false;
        variable = 0;
        // Starting as released means a Repaint with no press cannot fire a shot.
        hit_released = true;
        paani = false;
        atime = 2;
        rait = false;
        srait = false;
        deewar = false;
        // Tee positions for round indices 2, 3 and 8. Other entries of ball_posv are left as they
        // are.
        Global.ball_posv[2] = new UnityEngine.Vector3(322.2687f, 9.1f, 96.03321f);
        Global.ball_posv[3] = new UnityEngine.Vector3(309.1524f, 9.1f, 233.3663f);
        Global.ball_posv[8] = new UnityEngine.Vector3(80.52026f, 9.1f, 296.952f);
        // Default club is child 1. Children 0, 3 and 4 are hidden below to match, and child 2 is
        // left untouched.
        Global.sotti = 1;
        samaan.transform.GetChild(0).gameObject.SetActive(false);
        samaan.transform.GetChild(1).gameObject.SetActive(true);
        samaan.transform.GetChild(3).gameObject.SetActive(false);
        samaan.transform.GetChild(4).gameObject.SetActive(false);
        // Global.round is 1-based, so round - 1 is the array index; rounds 3 and 4 use hole1 and
        // round 9 uses hole3.
        if (Global.round - 1 == 2 || Global.round - 1 == 3)
        {
            hole1.SetActive(true);
            hole3.SetActive(false);
        }
        else
        {
            if (Global.round - 1 == 8)
            {
                hole3.SetActive(true);
                hole1.SetActive(false);
            }
        }
        if (Global.round - 1 == 2)
        {
            killi1.SetActive(true);
            killi2.SetActive(false);
            killi3.SetActive(false);
        }
        else
        {
            if (Global.round - 1 == 3)
            {
                killi1.SetActive(false);
                killi2.SetActive(true);
                killi3.SetActive(false);
            }
            else
            {
                if (Global.round - 1 == 8)
                {
                    killi1.SetActive(false);
                    killi2.SetActive(false);
                    killi3.SetActive(true);
                }
            }
        }
        // The tee comes from ball_posv for this round, so the entry must have been filled above.
        ball = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ball_pre, Global.ball_posv[Global.round - 1], UnityEngine.Quaternion.identity);
        // Captured before any swing; regen writes these back to undo the charge and follow-through
        // rotations.
        danda_rot = samaan.transform.GetChild(0).transform.localEulerAngles;
        iron_rot = samaan.transform.GetChild(1).transform.localEulerAngles;
        putter_rot = samaan.transform.GetChild(3).transform.localEulerAngles;
        sand_rot = samaan.transform.GetChild(4).transform.localEulerAngles;
        samaan_rot = samaan.transform.eulerAngles;
        // Clears the follow targets.
        SmoothFollow.target = null;
        SmoothLookAt.target = null;
        // Places the rig 6 units above and 29 units behind the ball along world z.
        samaan.transform.position = new UnityEngine.Vector3(ball.transform.position.x, ball.transform.position.y + 6, ball.transform.position.z - 29);
        if (Global.round - 1 == 2 || Global.round - 1 == 3)
        {
            // Example: a ball-to-pin distance of 130.7 truncates to 130, then halves to 65, which
            // the HUD shows as "65 Y".
            distance = (int)UnityEngine.Vector3.Distance(ball.transform.position, hole1.transform.GetChild(0).transform.position);
            distance /= 2;
        }
        else
        {
            if (Global.round - 1 == 8)
            {
                distance = (int)UnityEngine.Vector3.Distance(ball.transform.position, hole3.transform.GetChild(0).transform.position);
                distance /= 2;
            }
        }
        // A music preference of 0 means background music is on, and it loops.
        if (UnityEngine.PlayerPrefs.GetInt("music") == 0)
        {
            audio.loop = true;
            audio.clip = normal_bg;
            audio.Play();
        }
    }

    public virtual void Update()
    {
        // One-shot flag from golf_ball. It is cleared before regen starts so the coroutine
        // launches only once per stop.
        if (golf_ball.stopped)
        {
            golf_ball.stopped = false;
            StartCoroutine(regen());
        }
        // Example: holing in 4 gives a to_par of 1. Global.hole must be written before rchange,
        // because rchange increments Global.round.
        if (golf_ball.hole)
        {
            golf_ball.hole = false;
            to_par = shots - 3;
            score_message = true;
            ad_shown = false;
            if (UnityEngine.PlayerPrefs.GetInt("sound") == 0)
            {
                audio.PlayOneShot(holes);
            }
            UnityEngine.Object.Destroy(ball);
            Global.hole[Global.round - 1] = 1;
            rchange();
        }
        // The ball is destroyed, but shots is not decremented, so the lost shot still counts. The
        // notice later respawns the ball at ballpos.
        if (paani)
        {
            paani = false;
            pani_bank = true;
            ad_shown = false;
            UnityEngine.Object.Destroy(ball);
        }
        // Handled like water, except that no ad is queued.
        if (deewar)
        {
            deewar = false;
            deewar_bank = true;
            UnityEngine.Object.Destroy(ball);
        }
        // The ball stays where it stopped, and only the notice flag is raised.
        if (bunker)
        {
            bunker = false;
            khappa = true;
        }
        // Example: a 200-pixel rightward drag gives 200/4 = 50 degrees per second around the
        // ball's vertical axis.
        if (UnityEngine.Input.touchCount > 0)
        {
            UnityEngine.Touch t = UnityEngine.Input.GetTouch(0);
            switch (UnityEngine.Input.GetTouch(0).phase)
            {
                case UnityEngine.TouchPhase.Began:
                    startPos = t.position;
                    break;
                case UnityEngine.TouchPhase.Moved:
                    endPos = t.position;
                    force = endPos - startPos;
                    // Rotation is blocked mid-shot, while charging, while setting height and while
                    // the picker is open.
                    if (!flik && hit_released && !hp_set && !sotti)
                    {
                        samaan.transform.RotateAround(ball.transform.position, UnityEngine.Vector3.up, force.x / 4 * UnityEngine.Time.deltaTime);
                    }
                    break;
            }
        }
        // In the editor, holding the mouse turns the rig at a fixed 20 degrees per second in one
        // direction only.
        if (UnityEngine.Application.isEditor && UnityEngine.Input.GetMouseButton(0) && !flik && hit_released && !hp_set && !sotti)
        {
            samaan.transform.RotateAround(ball.transform.position, UnityEngine.Vector3.up, 20 * UnityEngine.Time.deltaTime);
        }
        // Follow-through. The club turns 12, 15, 3 or 15 degrees per frame about the camera's left
        // axis, opposite to the charge rotation. If power is zero, anim_time starts at 0 and no
        // follow-through runs.
        if (!(anim_time <= 0))
        {
            anim_time -= UnityEngine.Time.deltaTime * variable * 2;
            if (for_anim)
            {
                if (Global.sotti == 0)
                {
                    samaan.transform.GetChild(Global.sotti).transform.RotateAround(samaan.transform.GetChild(Global.sotti).transform.position, UnityEngine.Camera.main.transform.TransformDirection(UnityEngine.Vector3.left), 12);
                }
                else
                {
                    if (Global.sotti == 1)
                    {
                        samaan.transform.GetChild(Global.sotti).transform.RotateAround(samaan.transform.GetChild(Global.sotti).transform.position, UnityEngine.Camera.main.transform.TransformDirection(UnityEngine.Vector3.left), 15);
                    }
                    else
                    {
                        if (Global.sotti == 3)
                        {
                            samaan.transform.GetChild(Global.sotti).transform.RotateAround(samaan.transform.GetChild(Global.sotti).transform.position, UnityEngine.Camera.main.transform.TransformDirection(UnityEngine.Vector3.left), 3);
                        }
                        else
                        {
                            if (Global.sotti == 4)
                            {
                                samaan.transform.GetChild(Global.sotti).transform.RotateAround(samaan.transform.GetChild(Global.sotti).transform.position, UnityEngine.Camera.main.transform.TransformDirection(UnityEngine.Vector3.left), 15);
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // Stops the follow-through once the countdown reaches zero, so later frames do not
            // keep rotating the club.
            for_anim = false;
        }
    }

    private void action()
    {
        UnityEngine.Debug.Log(variable);
        if (UnityEngine.PlayerPrefs.GetInt("sound") == 0)
        {
            // The swing sound plays only for clubs 0 and 1.
            if (Global.sotti == 0 || Global.sotti == 1)
            {
                audio.PlayOneShot(stick_action);
            }
        }
        // Saved before the ball moves so the water and out-of-bounds notices can put it back.
        ballpos = ball.transform.position;
        // Hides the HUD and blocks further shots until regen clears it.
        flik = true;
        shot = true;
        // The follow-through duration is tied to this shot's power.
        anim_time = variable;
        for_anim = true;
        ++shots;
    }

    private System.Collections.IEnumerator regen()
    {
        // Resets height so the dot returns to its start position.
        hp = 200;
        // The tenth shot stopped without holing, so the hole ends: rchange records 10 strokes and
        // a score of 7, and the scorecard opens. An interstitial is shown and the next one
        // requested.
        if (shots > 9)
        {
            UnityEngine.GameObject.Find("admob").SendMessage("ShowInterstitial");
            UnityEngine.GameObject.Find("admob").SendMessage("RequestInterstitial");
            UnityEngine.Object.Destroy(ball);
            rchange();
            scr = true;
        }
        else
        {
            // The wait uses scaled time, so pausing stretches it.
            yield return new UnityEngine.WaitForSeconds(2);
            SmoothLookAt.target = null;
            SmoothFollow.target = null;
            samaan.transform.GetChild(0).transform.localEulerAngles = danda_rot;
            samaan.transform.GetChild(1).transform.localEulerAngles = iron_rot;
            samaan.transform.GetChild(3).transform.localEulerAngles = putter_rot;
            samaan.transform.GetChild(4).transform.localEulerAngles = sand_rot;
            samaan.transform.eulerAngles = samaan_rot;
            // The rig is rebuilt behind the ball's new resting position, using the same offset as
            // Start.
            samaan.transform.position = new UnityEngine.Vector3(ball.transform.position.x, ball.transform.position.y + 6, ball.transform.position.z - 29);
            // Returns this component's own transform to its parent's origin with no rotation.
            transform.localEulerAngles = UnityEngine.Vector3.zero;
            transform.localPosition = UnityEngine.Vector3.zero;
            if (Global.round - 1 == 2 || Global.round - 1 == 3)
            {
                hole1.SetActive(true);
                hole3.SetActive(false);
                // Distance is recomputed from the new lie, with the same halving as in Start.
                distance = (int)UnityEngine.Vector3.Distance(ball.transform.position, hole1.transform.GetChild(0).transform.position);
                distance /= 2;
            }
            else
            {
                if (Global.round - 1 == 8)
                {
                    hole3.SetActive(true);
                    hole1.SetActive(false);
                    distance = (int)UnityEngine.Vector3.Distance(ball.transform.position, hole3.transform.GetChild(0).transform.position);
                    distance /= 2;
                }
            }
            // Clearing the power state and flik makes the HUD reappear, ready for the next shot.
            variable = 0;
            power_time = 0;
            inc_dec = 0;
            flik = false;
            score_message = false;
        }
    }

    /// <summary>
    /// Same reset as regen, but without the wait or the interstitial, and it leaves score_message
    /// alone. Callers must create the ball first because it reads ball.transform.
    /// </summary>
    private void regen_now()
    {
        hp = 200;
        if (shots > 9)
        {
            UnityEngine.Object.Destroy(ball);
            rchange();
            scr = true;
        }
        else
        {
            SmoothLookAt.target = null;
            SmoothFollow.target = null;
            samaan.transform.GetChild(0).transform.localEulerAngles = danda_rot;
            samaan.transform.GetChild(1).transform.localEulerAngles = iron_rot;
            samaan.transform.GetChild(3).transform.localEulerAngles = putter_rot;
            samaan.transform.GetChild(4).transform.localEulerAngles = sand_rot;
            samaan.transform.eulerAngles = samaan_rot;
            samaan.transform.position = new UnityEngine.Vector3(ball.transform.position.x, ball.transform.position.y + 6, ball.transform.position.z - 29);
            transform.localEulerAngles = UnityEngine.Vector3.zero;
            transform.localPosition = UnityEngine.Vector3.zero;
            if (Global.round - 1 == 2 || Global.round - 1 == 3)
            {
                hole1.SetActive(true);
                hole3.SetActive(false);
                distance = (int)UnityEngine.Vector3.Distance(ball.transform.position, hole1.transform.GetChild(0).transform.position);
                distance /= 2;
            }
            else
            {
                if (Global.round - 1 == 8)
                {
                    hole3.SetActive(true);
                    hole1.SetActive(false);
                    distance = (int)UnityEngine.Vector3.Distance(ball.transform.position, hole3.transform.GetChild(0).transform.position);
                    distance /= 2;
                }
            }
            variable = 0;
            power_time = 0;
            inc_dec = 0;
            flik = false;
        }
    }

    /// <summary>
    /// Example: finishing round 3 in 5 shots writes strokes[2] = 5 and score[2] = 2, then sets
    /// Global.round to 4.
    /// </summary>
    private void rchange()
    {
        Global.strokes[Global.round - 1] = shots;
        Global.score[Global.round - 1] = shots - 3;
        aam = 0;
        shots = 0;
        ++Global.round;
    }

    /// <summary>
    /// Polls once per frame until ads are initialised and ready, then shows one. A null yield still
    /// resumes while timeScale is 0, so this also runs under the pause overlay.
    /// </summary>
    public virtual System.Collections.IEnumerator ShowAdWhenReady()
    {
        if (UnityEngine.Advertisements.Advertisement.isSupported)
        {
            UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
        }
        while (!UnityEngine.Advertisements.Advertisement.isInitialized || !UnityEngine.Advertisements.Advertisement.IsReady())
            yield return null;
        UnityEngine.Advertisements.Advertisement.Show();
    }

    public virtual void OnGUI()
    {
        // Example: on a 1080x1920 screen, rx is 1.35 and ry is 1.5. Every rect below is written in
        // 800x1280 units.
        float rx = UnityEngine.Screen.width / native_width;
        float ry = UnityEngine.Screen.height / native_height;
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity, new UnityEngine.Vector3(rx, ry, 1));
        // While paused, only this overlay is drawn, and the HUD and notices are skipped.
        if (isgp)
        {
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, native_width, native_height), dark);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(native_width / 2 - gamepaused.width / 2, native_height / 2 - gamepaused.height / 2 - 60, gamepaused.width, gamepaused.height), gamepaused);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(90, 675, 136, 55), string.Empty, menu))
            {
                if (UnityEngine.PlayerPrefs.GetInt("sound") == 0)
                {
                    audio.PlayOneShot(hit_sound);
                }
                // timeScale is still 0 when this scene loads; Start resets it when this
                // controller's scene reloads.
                UnityEngine.Application.LoadLevel("main_menu");
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(native_width / 2 - 94, 675, 188, 55), string.Empty, restart))
            {
                if (UnityEngine.PlayerPrefs.GetInt("sound") == 0)
                {
                    audio.PlayOneShot(hit_sound);
                }
                UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevelName);
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(native_width / 2 + 150, 675, 174, 55), string.Empty, resume))
            {
                if (UnityEngine.PlayerPrefs.GetInt("sound") == 0)
                {
                    audio.PlayOneShot(hit_sound);
                }
                // Resuming restores normal time, so Update's deltaTime-based motion continues.
                isgp = false;
                UnityEngine.Time.timeScale = 1;
            }
        }
        else
        {
            // The HUD is hidden from the moment a shot fires until regen, and while the picker is
            // open.
            if (!flik && !sotti)
            {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 800, 130), top);
                UnityEngine.GUI.Label(new UnityEngine.Rect(760, 30, 40, 20), shots.ToString(), labelStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(160, 30, 40, 20), Global.round.ToString(), labelStyle);
                // The par shown is the constant 3, matching to_par = shots - 3.
                UnityEngine.GUI.Label(new UnityEngine.Rect(420, 30, 40, 20), "3", labelStyle);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(320, 130, 160, 120), flag);
                // Concatenates through the Boo runtime helper to produce text such as "65 Y".
                UnityEngine.GUI.Label(new UnityEngine.Rect(0, 176, 800, 100), Boo.Lang.Runtime.RuntimeServices.op_Addition(distance.ToString(), " Y"), dis);
                // Starts the ad wait before freezing time. The coroutine keeps polling because
                // null yields are unscaled.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(690, 150, 100, 100), string.Empty, pause))
                {
                    StartCoroutine(ShowAdWhenReady());
                    UnityEngine.Time.timeScale = 0;
                    isgp = true;
                }
                // Example: a pin x of -80 draws khabay, 80 draws sajay, and 30 draws nothing, so
                // there is a 100-unit dead zone.
                if (Global.round - 1 == 2 || Global.round - 1 == 3)
                {
                    relativePoint = transform.InverseTransformPoint(hole1.transform.GetChild(0).transform.position);
                    if (!(relativePoint.x >= -50))
                    {
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(347, 260, 106, 34), khabay);
                    }
                    else
                    {
                        if (!(relativePoint.x <= 50))
                        {
                            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(347, 260, 106, 34), sajay);
                        }
                    }
                }
                else
                {
                    if (Global.round - 1 == 8)
                    {
                        relativePoint = transform.InverseTransformPoint(hole3.transform.GetChild(0).transform.position);
                        if (!(relativePoint.x >= -50))
                        {
                            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(347, 260, 106, 34), khabay);
                        }
                        else
                        {
                            if (!(relativePoint.x <= 50))
                            {
                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(347, 260, 106, 34), sajay);
                            }
                        }
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(720, 280, 70, 720), pb_bg);
                // RepeatButton returns true while held. Charging is refused mid-shot and while
                // rait is set.
                if (UnityEngine.GUI.RepeatButton(new UnityEngine.Rect(600, 980, 180, 180), string.Empty, hit_btn) && !flik && !rait)
                {
                    hit_released = false;
                    // Lerp clamps its parameter at 1, so once power_time reaches 1 the meter sits
                    // exactly at its end value, which triggers the direction flip. Each pass also
                    // turns the club 4, 5, 1 or 5 degrees about the camera's right axis.
                    if (inc_dec % 2 == 0)
                    {
                        power_time += UnityEngine.Time.deltaTime;
                        variable = UnityEngine.Mathf.Lerp(0, 5, power_time);
                        if (Global.sotti == 0)
                        {
                            samaan.transform.GetChild(Global.sotti).transform.RotateAround(samaan.transform.GetChild(Global.sotti).transform.position, UnityEngine.Camera.main.transform.TransformDirection(UnityEngine.Vector3.right), 4);
                        }
                        else
                        {
                            if (Global.sotti == 1)
                            {
                                samaan.transform.GetChild(Global.sotti).transform.RotateAround(samaan.transform.GetChild(Global.sotti).transform.position, UnityEngine.Camera.main.transform.TransformDirection(UnityEngine.Vector3.right), 5);
                            }
                            else
                            {
                                if (Global.sotti == 3)
                                {
                                    samaan.transform.GetChild(Global.sotti).transform.RotateAround(samaan.transform.GetChild(Global.sotti).transform.position, UnityEngine.Camera.main.transform.TransformDirection(UnityEngine.Vector3.right), 1);
                                }
                                else
                                {
                                    if (Global.sotti == 4)
                                    {
                                        samaan.transform.GetChild(Global.sotti).transform.RotateAround(samaan.transform.GetChild(Global.sotti).transform.position, UnityEngine.Camera.main.transform.TransformDirection(UnityEngine.Vector3.right), 5);
                                    }
                                }
                            }
                        }
                        // Exact equality works here because the clamped Lerp returns exactly 5.
                        if (variable == 5)
                        {
                            power_time = 0;
                            ++inc_dec;
                        }
                    }
                    else
                    {
                        power_time += UnityEngine.Time.deltaTime;
                        // Falling sweep. The club turns back about the left axis by the same
                        // amounts, so a full up-and-down sweep returns it.
                        variable = UnityEngine.Mathf.Lerp(5, 0, power_time);
                        if (Global.sotti == 0)
                        {
                            samaan.transform.GetChild(Global.sotti).transform.RotateAround(samaan.transform.GetChild(Global.sotti).transform.position, UnityEngine.Camera.main.transform.TransformDirection(UnityEngine.Vector3.left), 4);
                        }
                        else
                        {
                            if (Global.sotti == 1)
                            {
                                samaan.transform.GetChild(Global.sotti).transform.RotateAround(samaan.transform.GetChild(Global.sotti).transform.position, UnityEngine.Camera.main.transform.TransformDirection(UnityEngine.Vector3.left), 5);
                            }
                            else
                            {
                                if (Global.sotti == 3)
                                {
                                    samaan.transform.GetChild(Global.sotti).transform.RotateAround(samaan.transform.GetChild(Global.sotti).transform.position, UnityEngine.Camera.main.transform.TransformDirection(UnityEngine.Vector3.left), 1);
                                }
                                else
                                {
                                    if (Global.sotti == 4)
                                    {
                                        samaan.transform.GetChild(Global.sotti).transform.RotateAround(samaan.transform.GetChild(Global.sotti).transform.position, UnityEngine.Camera.main.transform.TransformDirection(UnityEngine.Vector3.left), 5);
                                    }
                                }
                            }
                        }
                        if (variable == 0)
                        {
                            power_time = 0;
                            ++inc_dec;
                        }
                    }
                    // The negative width and height draw the bar leftward and upward from (783,
                    // 920). Example: a power of 2.5 gives a bar 285 units tall, and a full power
                    // of 5 gives 570.
                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(783, 920, -50, -(114 * variable)), pb);
                }
                else
                {
                    // Release is detected on the Repaint pass after the button stops reporting
                    // held. The meter state is reset before firing.
                    if (UnityEngine.Event.current.type == UnityEngine.EventType.Repaint && !hit_released)
                    {
                        hit_released = true;
                        power_time = 0;
                        inc_dec = 0;
                        if (!flik)
                        {
                            action();
                        }
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(727, 289, 50, 700), foota);
                // While held, hp takes the touch's raw screen-pixel y, which is not scaled by the
                // GUI matrix.
                if (UnityEngine.GUI.RepeatButton(new UnityEngine.Rect(10, 970, 200, 200), string.Empty, gaind))
                {
                    hp_set = true;
                    if (UnityEngine.Input.touchCount > 0)
                    {
                        UnityEngine.Touch t = UnityEngine.Input.GetTouch(0);
                        switch (UnityEngine.Input.GetTouch(0).phase)
                        {
                            case UnityEngine.TouchPhase.Began:
                                startPos = t.position;
                                break;
                            case UnityEngine.TouchPhase.Moved:
                                endPos = t.position;
                                hp = endPos.y;
                                break;
                        }
                    }
                }
                else
                {
                    // Clearing the flag on the first Repaint after release re-enables rig
                    // rotation.
                    if (UnityEngine.Event.current.type == UnityEngine.EventType.Repaint && hp_set)
                    {
                        hp_set = false;
                    }
                }
                // Example: an hp of 400 puts the dot at y = 1150 - 200 = 950.
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(88, 1150 - hp / 2, 44, 44), dot);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, 770, 180, 170), string.Empty, stuck))
                {
                    sotti = true;
                }
            }
            // Full-screen overlay after the khappa notice. Tapping anywhere clears rait and raises
            // srait.
            if (rait)
            {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, native_width, native_height), dark);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(native_width / 2 - cc.width / 2, native_height / 2 - cc.height / 2, cc.width, cc.height), cc);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, native_width, native_height), string.Empty, scoreStyle))
                {
                    rait = false;
                    srait = true;
                }
            }
            // In the club picker, each button sets Global.sotti to a child index, activates that
            // child, hides the other three and swaps the opener style. wood_btn selects 1,
            // iron_btn 0, putter_btn 3 and sand_btn 4.
            if (sotti)
            {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, native_width, native_height), ss);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, 128, 128), string.Empty, back_btn))
                {
                    sotti = false;
                }
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, 150, 680, 222), string.Empty, wood_btn))
                {
                    Global.sotti = 1;
                    samaan.transform.GetChild(Global.sotti).gameObject.SetActive(true);
                    samaan.transform.GetChild(0).gameObject.SetActive(false);
                    samaan.transform.GetChild(3).gameObject.SetActive(false);
                    samaan.transform.GetChild(4).gameObject.SetActive(false);
                    stuck = wood;
                    sotti = false;
                }
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, 400, 740, 222), string.Empty, iron_btn))
                {
                    Global.sotti = 0;
                    samaan.transform.GetChild(Global.sotti).gameObject.SetActive(true);
                    samaan.transform.GetChild(1).gameObject.SetActive(false);
                    samaan.transform.GetChild(3).gameObject.SetActive(false);
                    samaan.transform.GetChild(4).gameObject.SetActive(false);
                    stuck = iron;
                    sotti = false;
                }
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, 650, 744, 222), string.Empty, putter_btn))
                {
                    Global.sotti = 3;
                    samaan.transform.GetChild(Global.sotti).gameObject.SetActive(true);
                    samaan.transform.GetChild(0).gameObject.SetActive(false);
                    samaan.transform.GetChild(1).gameObject.SetActive(false);
                    samaan.transform.GetChild(4).gameObject.SetActive(false);
                    stuck = putter;
                    sotti = false;
                }
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, 900, 744, 222), string.Empty, sand_btn))
                {
                    Global.sotti = 4;
                    samaan.transform.GetChild(Global.sotti).gameObject.SetActive(true);
                    samaan.transform.GetChild(0).gameObject.SetActive(false);
                    samaan.transform.GetChild(1).gameObject.SetActive(false);
                    samaan.transform.GetChild(3).gameObject.SetActive(false);
                    stuck = sand;
                    sotti = false;
                }
                // The tick marks the current club's row; each row is 250 units below the previous
                // one.
                if (Global.sotti == 1)
                {
                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(170, 140, 96, 85), tick);
                }
                else
                {
                    if (Global.sotti == 0)
                    {
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(170, 390, 96, 85), tick);
                    }
                    else
                    {
                        if (Global.sotti == 3)
                        {
                            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(170, 640, 96, 85), tick);
                        }
                        else
                        {
                            if (Global.sotti == 4)
                            {
                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(170, 890, 96, 85), tick);
                            }
                        }
                    }
                }
            }
            // Each to_par from -3 to 7 has its own texture and target width, and all grow to a
            // height of 100. Example: at an aam of 0.5 with to_par 0, the image is 110 by 50 and
            // centred at (400, 640). Other values draw nothing, but the tap still works.
            if (score_message)
            {
                if (to_par == -3)
                {
                    if (!ad_shown)
                    {
                        StartCoroutine(ShowAdWhenReady());
                    }
                    aam += UnityEngine.Time.deltaTime / 2;
                    w_variable = UnityEngine.Mathf.Lerp(0, 560, aam);
                    h_variable = UnityEngine.Mathf.Lerp(0, 100, aam);
                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(400 - w_variable / 2, 640 - h_variable / 2, w_variable, h_variable), m3);
                }
                else
                {
                    if (to_par == -2)
                    {
                        if (!ad_shown)
                        {
                            StartCoroutine(ShowAdWhenReady());
                        }
                        aam += UnityEngine.Time.deltaTime / 2;
                        w_variable = UnityEngine.Mathf.Lerp(0, 310, aam);
                        h_variable = UnityEngine.Mathf.Lerp(0, 100, aam);
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(400 - w_variable / 2, 640 - h_variable / 2, w_variable, h_variable), m2);
                    }
                    else
                    {
                        if (to_par == -1)
                        {
                            if (!ad_shown)
                            {
                                StartCoroutine(ShowAdWhenReady());
                            }
                            aam += UnityEngine.Time.deltaTime / 2;
                            w_variable = UnityEngine.Mathf.Lerp(0, 310, aam);
                            h_variable = UnityEngine.Mathf.Lerp(0, 100, aam);
                            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(400 - w_variable / 2, 640 - h_variable / 2, w_variable, h_variable), m1);
                        }
                        else
                        {
                            if (to_par == 0)
                            {
                                if (!ad_shown)
                                {
                                    StartCoroutine(ShowAdWhenReady());
                                }
                                aam += UnityEngine.Time.deltaTime / 2;
                                w_variable = UnityEngine.Mathf.Lerp(0, 220, aam);
                                h_variable = UnityEngine.Mathf.Lerp(0, 100, aam);
                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(400 - w_variable / 2, 640 - h_variable / 2, w_variable, h_variable), ze);
                            }
                            else
                            {
                                if (to_par == 1)
                                {
                                    if (!ad_shown)
                                    {
                                        StartCoroutine(ShowAdWhenReady());
                                    }
                                    aam += UnityEngine.Time.deltaTime / 2;
                                    w_variable = UnityEngine.Mathf.Lerp(0, 240, aam);
                                    h_variable = UnityEngine.Mathf.Lerp(0, 100, aam);
                                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(400 - w_variable / 2, 640 - h_variable / 2, w_variable, h_variable), p1);
                                }
                                else
                                {
                                    if (to_par == 2)
                                    {
                                        if (!ad_shown)
                                        {
                                            StartCoroutine(ShowAdWhenReady());
                                        }
                                        aam += UnityEngine.Time.deltaTime / 2;
                                        w_variable = UnityEngine.Mathf.Lerp(0, 660, aam);
                                        h_variable = UnityEngine.Mathf.Lerp(0, 100, aam);
                                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(400 - w_variable / 2, 640 - h_variable / 2, w_variable, h_variable), p2);
                                    }
                                    else
                                    {
                                        if (to_par == 3)
                                        {
                                            if (!ad_shown)
                                            {
                                                StartCoroutine(ShowAdWhenReady());
                                            }
                                            aam += UnityEngine.Time.deltaTime / 2;
                                            w_variable = UnityEngine.Mathf.Lerp(0, 600, aam);
                                            h_variable = UnityEngine.Mathf.Lerp(0, 100, aam);
                                            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(400 - w_variable / 2, 640 - h_variable / 2, w_variable, h_variable), p3);
                                        }
                                        else
                                        {
                                            if (to_par == 4)
                                            {
                                                if (!ad_shown)
                                                {
                                                    StartCoroutine(ShowAdWhenReady());
                                                }
                                                aam += UnityEngine.Time.deltaTime / 2;
                                                w_variable = UnityEngine.Mathf.Lerp(0, 112, aam);
                                                h_variable = UnityEngine.Mathf.Lerp(0, 100, aam);
                                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(400 - w_variable / 2, 640 - h_variable / 2, w_variable, h_variable), p4);
                                            }
                                            else
                                            {
                                                if (to_par == 5)
                                                {
                                                    if (!ad_shown)
                                                    {
                                                        StartCoroutine(ShowAdWhenReady());
                                                    }
                                                    aam += UnityEngine.Time.deltaTime / 2;
                                                    w_variable = UnityEngine.Mathf.Lerp(0, 112, aam);
                                                    h_variable = UnityEngine.Mathf.Lerp(0, 100, aam);
                                                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(400 - w_variable / 2, 640 - h_variable / 2, w_variable, h_variable), p5);
                                                }
                                                else
                                                {
                                                    if (to_par == 6)
                                                    {
                                                        if (!ad_shown)
                                                        {
                                                            StartCoroutine(ShowAdWhenReady());
                                                        }
                                                        aam += UnityEngine.Time.deltaTime / 2;
                                                        w_variable = UnityEngine.Mathf.Lerp(0, 112, aam);
                                                        h_variable = UnityEngine.Mathf.Lerp(0, 100, aam);
                                                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(400 - w_variable / 2, 640 - h_variable / 2, w_variable, h_variable), p6);
                                                    }
                                                    else
                                                    {
                                                        if (to_par == 7)
                                                        {
                                                            if (!ad_shown)
                                                            {
                                                                StartCoroutine(ShowAdWhenReady());
                                                            }
                                                            aam += UnityEngine.Time.deltaTime / 2;
                                                            w_variable = UnityEngine.Mathf.Lerp(0, 112, aam);
                                                            h_variable = UnityEngine.Mathf.Lerp(0, 100, aam);
                                                            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(400 - w_variable / 2, 640 - h_variable / 2, w_variable, h_variable), p7);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Set after the first pass, so the branch above starts the ad coroutine only once
                // per message.
                ad_shown = true;
                // Tapping anywhere starts another ad wait and switches from the message to the
                // scorecard.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, native_width, native_height), string.Empty, scoreStyle))
                {
                    StartCoroutine(ShowAdWhenReady());
                    aam = 0;
                    score_message = false;
                    scr = true;
                }
            }
            if (pani_bank)
            {
                if (!ad_shown)
                {
                    StartCoroutine(ShowAdWhenReady());
                }
                // The notice waits for the countdown to expire before it draws.
                if (!(atime <= 0))
                {
                    atime -= UnityEngine.Time.deltaTime / 2;
                }
                else
                {
                    if (!ad_shown)
                    {
                        StartCoroutine(ShowAdWhenReady());
                    }
                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(50, 390, 700, 500), water_bank);
                    if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, native_width, native_height), string.Empty, scoreStyle))
                    {
                        pani_bank = false;
                        atime = 2;
                        // The ball is recreated at the pre-shot position before regen_now, which
                        // reads ball.transform.
                        ball = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ball_pre, ballpos, UnityEngine.Quaternion.identity);
                        regen_now();
                    }
                }
                ad_shown = true;
            }
            // Same flow as the water notice, using the oob texture and without ads.
            if (deewar_bank)
            {
                if (!(atime <= 0))
                {
                    atime -= UnityEngine.Time.deltaTime / 2;
                }
                else
                {
                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(50, 390, 700, 500), oob);
                    if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, native_width, native_height), string.Empty, scoreStyle))
                    {
                        deewar_bank = false;
                        atime = 2;
                        ball = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ball_pre, ballpos, UnityEngine.Quaternion.identity);
                        regen_now();
                    }
                }
            }
            // The ball was not destroyed, so it is not recreated. Dismissing raises rait, which
            // blocks the next shot until its overlay is tapped.
            if (khappa)
            {
                if (!(atime <= 0))
                {
                    atime -= UnityEngine.Time.deltaTime / 2;
                }
                else
                {
                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(50, 390, 700, 500), sand_bunker);
                    if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, native_width, native_height), string.Empty, scoreStyle))
                    {
                        khappa = false;
                        rait = true;
                        atime = 2;
                        regen_now();
                    }
                }
            }
            if (scr)
            {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(native_width / 2 - scard.width / 2, native_height / 2 - scard.height / 2, scard.width, scard.height), scard);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 800, 165), sboard);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, native_width, native_height), string.Empty, scoreStyle))
                {
                    // rchange has already advanced the round, so these checks see the next round.
                    // Reaching round 5 or 10 loads "Park 2"; otherwise the next hole is set up
                    // here.
                    if (Global.round == 5 || Global.round == 10)
                    {
                        UnityEngine.Application.LoadLevel("Park 2");
                    }
                    else
                    {
                        // Example: finishing round 3 makes the round 4, so index 3 activates
                        // killi2, and the ball spawns at ball_posv[3].
                        if (Global.round - 1 == 2)
                        {
                            killi1.SetActive(true);
                            killi2.SetActive(false);
                            killi3.SetActive(false);
                        }
                        else
                        {
                            if (Global.round - 1 == 3)
                            {
                                killi1.SetActive(false);
                                killi2.SetActive(true);
                                killi3.SetActive(false);
                            }
                            else
                            {
                                if (Global.round - 1 == 8)
                                {
                                    killi1.SetActive(false);
                                    killi2.SetActive(false);
                                    killi3.SetActive(true);
                                }
                            }
                        }
                        scr = false;
                        Global.sotti = 1;
                        samaan.transform.GetChild(0).gameObject.SetActive(false);
                        samaan.transform.GetChild(1).gameObject.SetActive(true);
                        samaan.transform.GetChild(3).gameObject.SetActive(false);
                        samaan.transform.GetChild(4).gameObject.SetActive(false);
                        // The new ball must exist before regen_now reads its position.
                        ball = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ball_pre, Global.ball_posv[Global.round - 1], UnityEngine.Quaternion.identity);
                        regen_now();
                    }
                }
                // There are ten scorecard rows, each with strokes, the holed flag and the score.
                // Positive scores get a "+" prefix and zero or negative scores print as they are.
                UnityEngine.GUI.Label(new UnityEngine.Rect(350, 255, 100, 50), Global.strokes[0].ToString(), scoreStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(505, 255, 100, 50), Global.hole[0].ToString(), scoreStyle);
                if (Global.score[0] > 0)
                {
                    UnityEngine.GUI.Label(new UnityEngine.Rect(670, 255, 100, 50), Boo.Lang.Runtime.RuntimeServices.op_Addition("+", Global.score[0].ToString()), scoreStyle);
                }
                else
                {
                    UnityEngine.GUI.Label(new UnityEngine.Rect(670, 255, 100, 50), Global.score[0].ToString(), scoreStyle);
                }
                UnityEngine.GUI.Label(new UnityEngine.Rect(350, 335, 100, 50), Global.strokes[1].ToString(), scoreStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(505, 335, 100, 50), Global.hole[1].ToString(), scoreStyle);
                if (Global.score[1] > 0)
                {
                    UnityEngine.GUI.Label(new UnityEngine.Rect(670, 335, 100, 50), Boo.Lang.Runtime.RuntimeServices.op_Addition("+", Global.score[1].ToString()), scoreStyle);
                }
                else
                {
                    UnityEngine.GUI.Label(new UnityEngine.Rect(670, 335, 100, 50), Global.score[1].ToString(), scoreStyle);
                }
                UnityEngine.GUI.Label(new UnityEngine.Rect(350, 415, 100, 50), Global.strokes[2].ToString(), scoreStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(505, 415, 100, 50), Global.hole[2].ToString(), scoreStyle);
                if (Global.score[2] > 0)
                {
                    UnityEngine.GUI.Label(new UnityEngine.Rect(670, 415, 100, 50), Boo.Lang.Runtime.RuntimeServices.op_Addition("+", Global.score[2].ToString()), scoreStyle);
                }
                else
                {
                    UnityEngine.GUI.Label(new UnityEngine.Rect(670, 415, 100, 50), Global.score[2].ToString(), scoreStyle);
                }
                UnityEngine.GUI.Label(new UnityEngine.Rect(350, 495, 100, 50), Global.strokes[3].ToString(), scoreStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(505, 495, 100, 50), Global.hole[3].ToString(), scoreStyle);
                if (Global.score[3] > 0)
                {
                    UnityEngine.GUI.Label(new UnityEngine.Rect(670, 495, 100, 50), Boo.Lang.Runtime.RuntimeServices.op_Addition("+", Global.score[3].ToString()), scoreStyle);
                }
                else
                {
                    UnityEngine.GUI.Label(new UnityEngine.Rect(670, 495, 100, 50), Global.score[3].ToString(), scoreStyle);
                }
                UnityEngine.GUI.Label(new UnityEngine.Rect(350, 575, 100, 50), Global.strokes[4].ToString(), scoreStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(505, 575, 100, 50), Global.hole[4].ToString(), scoreStyle);
                if (Global.score[4] > 0)
                {
                    UnityEngine.GUI.Label(new UnityEngine.Rect(670, 575, 100, 50), Boo.Lang.Runtime.RuntimeServices.op_Addition("+", Global.score[4].ToString()), scoreStyle);
                }
                else
                {
                    UnityEngine.GUI.Label(new UnityEngine.Rect(670, 575, 100, 50), Global.score[4].ToString(), scoreStyle);
                }
                UnityEngine.GUI.Label(new UnityEngine.Rect(350, 660, 100, 50), Global.strokes[5].ToString(), scoreStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(505, 660, 100, 50), Global.hole[5].ToString(), scoreStyle);
                if (Global.score[5] > 0)
                {
                    UnityEngine.GUI.Label(new UnityEngine.Rect(670, 660, 100, 50), Boo.Lang.Runtime.RuntimeServices.op_Addition("+", Global.score[5].ToString()), scoreStyle);
                }
                else
                {
                    UnityEngine.GUI.Label(new UnityEngine.Rect(670, 660, 100, 50), Global.score[5].ToString(), scoreStyle);
                }
                UnityEngine.GUI.Label(new UnityEngine.Rect(350, 740, 100, 50), Global.strokes[6].ToString(), scoreStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(505, 740, 100, 50), Global.hole[6].ToString(), scoreStyle);
                if (Global.score[6] > 0)
                {
                    UnityEngine.GUI.Label(new UnityEngine.Rect(670, 740, 100, 50), Boo.Lang.Runtime.RuntimeServices.op_Addition("+", Global.score[6].ToString()), scoreStyle);
                }
                else
                {
                    UnityEngine.GUI.Label(new UnityEngine.Rect(670, 740, 100, 50), Global.score[6].ToString(), scoreStyle);
                }
                UnityEngine.GUI.Label(new UnityEngine.Rect(350, 820, 100, 50), Global.strokes[7].ToString(), scoreStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(505, 820, 100, 50), Global.hole[7].ToString(), scoreStyle);
                if (Global.score[7] > 0)
                {
                    UnityEngine.GUI.Label(new UnityEngine.Rect(670, 820, 100, 50), Boo.Lang.Runtime.RuntimeServices.op_Addition("+", Global.score[7].ToString()), scoreStyle);
                }
                else
                {
                    UnityEngine.GUI.Label(new UnityEngine.Rect(670, 820, 100, 50), Global.score[7].ToString(), scoreStyle);
                }
                UnityEngine.GUI.Label(new UnityEngine.Rect(350, 905, 100, 50), Global.strokes[8].ToString(), scoreStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(505, 905, 100, 50), Global.hole[8].ToString(), scoreStyle);
                if (Global.score[8] > 0)
                {
                    UnityEngine.GUI.Label(new UnityEngine.Rect(670, 900, 100, 50), Boo.Lang.Runtime.RuntimeServices.op_Addition("+", Global.score[8].ToString()), scoreStyle);
                }
                else
                {
                    UnityEngine.GUI.Label(new UnityEngine.Rect(670, 900, 100, 50), Global.score[8].ToString(), scoreStyle);
                }
                UnityEngine.GUI.Label(new UnityEngine.Rect(350, 980, 100, 50), Global.strokes[9].ToString(), scoreStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(505, 980, 100, 50), Global.hole[9].ToString(), scoreStyle);
                if (Global.score[9] > 0)
                {
                    UnityEngine.GUI.Label(new UnityEngine.Rect(670, 980, 100, 50), Boo.Lang.Runtime.RuntimeServices.op_Addition("+", Global.score[9].ToString()), scoreStyle);
                }
                else
                {
                    UnityEngine.GUI.Label(new UnityEngine.Rect(670, 980, 100, 50), Global.score[9].ToString(), scoreStyle);
                }
                // The totals row sums strokes, holed flags and scores over all ten holes. The
                // score total gets the same "+" rule.
                UnityEngine.GUI.Label(new UnityEngine.Rect(350, 1065, 100, 50), (Global.strokes[9] + Global.strokes[8] + Global.strokes[7] + Global.strokes[6] + Global.strokes[5] + Global.strokes[4] + Global.strokes[3] + Global.strokes[2] + Global.strokes[1] + Global.strokes[0]).ToString(), scoreStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(505, 1065, 100, 50), (Global.hole[9] + Global.hole[8] + Global.hole[7] + Global.hole[6] + Global.hole[5] + Global.hole[4] + Global.hole[3] + Global.hole[2] + Global.hole[1] + Global.hole[0]).ToString(), scoreStyle);
                tscore = Global.score[9] + Global.score[8] + Global.score[7] + Global.score[6] + Global.score[5] + Global.score[4] + Global.score[3] + Global.score[2] + Global.score[1] + Global.score[0];
                if (tscore > 0)
                {
                    UnityEngine.GUI.Label(new UnityEngine.Rect(670, 1065, 100, 50), Boo.Lang.Runtime.RuntimeServices.op_Addition("+", tscore.ToString()), scoreStyle);
                }
                else
                {
                    UnityEngine.GUI.Label(new UnityEngine.Rect(670, 1065, 100, 50), tscore.ToString(), scoreStyle);
                }
            }
        }
    }

    public virtual void Main()
    {
    } 
}
