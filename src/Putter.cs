/*
 * Putting club that pushes the ball only horizontally, with a vertical force of 0, so the ball
 * rolls. It uses the same guard as the other clubs: a controller shot flag must be set, every shot
 * flag is cleared, and a set srait flag skips the strike. Only the look-at camera is retargeted;
 * the follow camera is left unchanged.
 */
using UnityEngine;

[System.Serializable]
public class Putter : MonoBehaviour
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
	
	void OnTriggerEnter (Collider collision)
	{
		if (collision.gameObject.name=="Ball(Clone)")
		if (Controller.shot || Controller_5.shot || Controller_3.shot)
		{
			Controller.shot=false;
			Controller_3.shot=false;
			Controller_5.shot=false;
			
			if (!Controller.srait && !Controller_3.srait && !Controller_5.srait )
			{
				if (PlayerPrefs.GetInt("sound") == 0)
				GetComponent<AudioSource>().PlayOneShot(hit);
				
				dir=Camera.main.transform.forward;
				ball=GameObject.Find("Ball(Clone)");
				ball.GetComponent<Rigidbody>().drag=0;
				ball.GetComponent<Rigidbody>().angularDrag=0.05f;
				ball.GetComponent<Rigidbody>().useGravity=true;
				
				// For a round outside the listed sets, power keeps this club's previous value, and
				// it starts at 0, so such a hit then adds no force. Example: power 5 and dir.x 1
				// give an x force of 2500.
				if (Global.round == 1 || Global.round == 2 || Global.round == 7)
				power=Mathf.Clamp(Controller.variable, 1f, 5f); 
					
				else if (Global.round == 3 || Global.round == 4 || Global.round == 9)
				power=Mathf.Clamp(Controller_3.variable, 1f, 5f);
					
				else if (Global.round == 5 || Global.round == 6 || Global.round == 8 || Global.round == 10)
				power=Mathf.Clamp(Controller_5.variable, 1f, 5f);
				
				ball.GetComponent<Rigidbody>().AddForce(dir.x*500*power,(0),dir.z*power*500);
				Debug.Log(power);

				SmoothLookAt.target=ball.transform;
			}
			
			struck=true;
		}
	}
}
