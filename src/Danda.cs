/*
 * Launches the ball when this club's trigger touches it during a shot. It clears the shot flag on
 * Controller, Controller_3 and Controller_5 so one swing can hit only once. When no srait flag is
 * set, it pushes the ball along the main camera's forward with a force picked by Global.round. It
 * then aims the look-at camera at the ball and, 1.5 s later, sets the follow camera to the ball at
 * distance 150. The static struck tells golf_ball that the ball has been hit.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class Danda : MonoBehaviour
{
	
	public GameObject ball;
	
	private Vector3 dir;
	
	public static bool struck;
	
	private float power;
	
	public AudioClip hit;
	
	void Start ()
	{
		struck=false;
	}
	
	void Update ()
	{
	}
	
	/// <summary>
	/// This is a coroutine so that the follow camera can switch 1.5 s after the hit without
	/// blocking the frame.
	/// </summary>
	IEnumerator OnTriggerEnter (Collider collision)
	{
		if (collision.gameObject.name=="Ball(Clone)")
		if (Controller.shot || Controller_5.shot || Controller_3.shot)
		{
			Controller.shot=false;
			Controller_3.shot=false;
			Controller_5.shot=false;
			struck=true;
			
			if (!Controller.srait && !Controller_3.srait && !Controller_5.srait )
			{
				dir=Camera.main.transform.forward;
				ball=GameObject.Find("Ball(Clone)");
				if (PlayerPrefs.GetInt("sound") == 0)
				GetComponent<AudioSource>().PlayOneShot(hit);
				
				ball.GetComponent<Rigidbody>().drag=0;
				ball.GetComponent<Rigidbody>().angularDrag=0.05f;
				ball.GetComponent<Rigidbody>().useGravity=true;
				
				// Rounds 1, 2 and 7 use Controller, rounds 3, 4 and 9 use Controller_3, and rounds
				// 5, 6, 8 and 10 use Controller_5; any other round adds no force. Example:
				// variable 3, dir.x 0.6 and hp 100 give an x force of 0.6*500*3 = 900 and a y
				// force of 5*300 = 1500.
				if (Global.round == 1 || Global.round == 2 || Global.round == 7)
				{
					power=Mathf.Clamp(Controller.variable, 1f, 5f);
					ball.GetComponent<Rigidbody>().AddForce(dir.x*500*power,5*(400-Controller.hp),dir.z*power*500);
				}
				
				else if (Global.round == 3 || Global.round == 4 || Global.round == 9)
				{
					power=Mathf.Clamp(Controller_3.variable, 1f, 5f);
					ball.GetComponent<Rigidbody>().AddForce(dir.x*450*power,4*(400-Controller_3.hp),dir.z*power*450);
				}
				
				else if (Global.round == 5 || Global.round == 6 || Global.round == 8 || Global.round == 10)
				{
					power=Mathf.Clamp(Controller_5.variable, 1f, 5f);
					ball.GetComponent<Rigidbody>().AddForce(dir.x*500*power,5*(400-Controller_5.hp),dir.z*power*500);
				}

				Debug.Log(power);

				SmoothLookAt.target=ball.transform;
				yield return new WaitForSeconds(1.5f);
				SmoothFollow.distance = 150;
				SmoothFollow.target=ball.transform;
				
			}
		}
	}

}
