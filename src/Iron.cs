/*
 * Same strike flow as the other swing clubs, with larger coefficients, so the same slider gives a
 * longer and higher shot. A hit needs a controller shot flag set and no srait flag set; it clears
 * the flags, enables gravity with zero drag, and applies the force. Afterwards the look-at camera
 * follows the ball at once, and the follow camera takes over 1.5 s later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Iron : MonoBehaviour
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
				if (PlayerPrefs.GetInt("sound") == 0)
				GetComponent<AudioSource>().PlayOneShot(hit);
				dir=Camera.main.transform.forward;
				ball=GameObject.Find("Ball(Clone)");
				ball.GetComponent<Rigidbody>().drag=0;
				ball.GetComponent<Rigidbody>().angularDrag=0.05f;
				ball.GetComponent<Rigidbody>().useGravity=true;
				
				// The clamp keeps power in 1..5, so variable 7 acts as 5. Example: variable 2,
				// dir.z 0.8 and hp 200 give a z force of 0.8*700*2 = 1120 and a y force of 8*200 =
				// 1600.
				if (Global.round == 1 || Global.round == 2 || Global.round == 7)
				{
					power=Mathf.Clamp(Controller.variable, 1f, 5f);
					
					ball.GetComponent<Rigidbody>().AddForce(dir.x*700*power,8*(400-Controller.hp),dir.z*power*700);
				}
				
				else if (Global.round == 3 || Global.round == 4 || Global.round == 9)
				{
					power=Mathf.Clamp(Controller_3.variable, 1f, 5f);
					
					ball.GetComponent<Rigidbody>().AddForce(dir.x*550*power,7*(400-Controller_3.hp),dir.z*power*550);
				}
				else if (Global.round == 5 || Global.round == 6 || Global.round == 8 || Global.round == 10)
				{
					power=Mathf.Clamp(Controller_5.variable, 1f, 5f);
					
					ball.GetComponent<Rigidbody>().AddForce(dir.x*650*power,7*(400-Controller_5.hp),dir.z*power*650);
				}
				
				Debug.Log(power);

				SmoothLookAt.target=ball.transform;
				// The follow camera starts at distance 150; on landing, golf_ball sets thapa and
				// SmoothFollow eases that distance down to 50.
				yield return new WaitForSeconds(1.5f);
				SmoothFollow.distance = 150;
				SmoothFollow.target=ball.transform;
				
			}
		}
	}
}
