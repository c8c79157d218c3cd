/*
 * Tracks the ball from the stroke to its rest using its own private flags and the club struck
 * flags. A set struck starts a 1 s timer in Update. When the timer ends, or when the ball first
 * touches terrain, drag is raised and stop_armed arms the stop check. Once speed falls below 1, the
 * ball is frozen with gravity off and stopped is set. Triggers for water, bunker and cup set their
 * own flags and controller flags, and clear struck. While the ball is in the cup or water, the stop
 * check is not applied.
 */
using UnityEngine;

[System.Serializable]
public class golf_ball : MonoBehaviour
{
	public static bool stopped = false;
	private bool stop_armed=false;
	private bool left_ground=false;
	private bool pan=false;
	private bool dhlan=false;
	public static bool thapa = false;
	private float rem_time;
	public static bool hole;
	public GameObject fwara;
	
	void Start ()
	{
		GetComponent<Rigidbody>().useGravity=false;
		hole=false;
		stopped=false;
		stop_armed=false;
		left_ground=false;
		rem_time=1;
		thapa = false;
	}
	
	void Update ()
	{
	
	// The stop check runs only after a landing or the timer has set stop_armed. It never runs while
	// the ball is in the cup (hole) or in water (pan).
	if ((GetComponent<Rigidbody>().velocity.magnitude<1) && stop_armed==true && hole==false && pan==false)
	{
		GetComponent<Rigidbody>().velocity = Vector3.zero;	
		GetComponent<Rigidbody>().angularVelocity= Vector3.zero;
		GetComponent<Rigidbody>().useGravity=false;
		stopped=true;
		stop_armed=false;
		left_ground=false;
		rem_time=1;
	}
	
	
	// The dangling else belongs to the timer check, so rem_time counts down only while some struck
	// is set.
	if (Danda.struck || Putter.struck || Iron.struck || Sand.struck)
	if (rem_time<=0)
	{
		// Once the ball has left the terrain (left_ground), the timer does not arm the stop; the
		// next terrain contact in OnCollisionEnter does.
		if (left_ground==false)
		if (Danda.struck || Putter.struck || Iron.struck || Sand.struck)
		if (hole==false && pan==false)
		{
			GetComponent<Rigidbody>().drag=0.5f;
			GetComponent<Rigidbody>().angularDrag=5;
			
			Danda.struck=false;
			Putter.struck=false;
			Iron.struck=false;
			Sand.struck=false;
			rem_time=1;
			stop_armed=true;
		}
	}
	else
	rem_time-=Time.deltaTime;
}

	void OnCollisionEnter (Collision collision)
	{
		if (collision.gameObject.name=="Terrain")
		{
			if (Danda.struck || Putter.struck || Iron.struck || Sand.struck)
			{
				// The terrain landing is ignored in water, and while dhlan marks bunker contact.
				// thapa starts the camera zoom-in in SmoothFollow.
				if (pan==false && dhlan==false)
				{
					GetComponent<Rigidbody>().drag=0.5f;
					GetComponent<Rigidbody>().angularDrag=5;
					
					Danda.struck=false;
					Putter.struck=false;
					Iron.struck=false;
					Sand.struck=false;
					stop_armed=true;
					thapa=true;
					
					Controller.srait=false;
					Controller_3.srait=false;
					Controller_5.srait=false;
					
				}
			}
		}

		if (collision.gameObject.name=="deewar")
		{
			Controller.deewar=true;
			Controller_3.deewar=true;
			Controller_5.deewar=true;
		}
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.name=="paani" && hole==false)
		{
			Debug.Log("Paani Oye");
			pan=true;
			Instantiate(fwara, transform.position, Quaternion.identity);
			Controller.paani=true;
			Controller_3.paani=true;
			Controller_5.paani=true;
			
			Danda.struck=false;
			Putter.struck=false;
			Iron.struck=false;
			Sand.struck=false;
		}
		if (other.gameObject.name=="khappa")
		{
			// The velocity check skips a ball that already rests in the bunker, so the bunker
			// flags are raised only on entry.
			if (GetComponent<Rigidbody>().velocity.magnitude!=0)
			{
				Debug.Log("Khappa Oye");
				dhlan=true;
				Controller.bunker=true;
				Controller_3.bunker=true;
				Controller_5.bunker=true;
				
				Danda.struck=false;
				Putter.struck=false;
				Iron.struck=false;
				Sand.struck=false;
				GetComponent<Rigidbody>().velocity = Vector3.zero;	
				GetComponent<Rigidbody>().angularVelocity= Vector3.zero;
			}
		}
		if (other.gameObject.name=="circle plane")
		{
			hole=true;
			Danda.struck=false;
			Putter.struck=false;
			Iron.struck=false;
			Sand.struck=false;
		}
	}

	void OnCollisionExit (Collision collision)
	{
		// Leaving any collider clears dhlan and all srait flags; only leaving the terrain sets
		// left_ground.
		dhlan=false;
		Controller.srait=false;
		Controller_3.srait=false;
		Controller_5.srait=false;
		
		if (collision.gameObject.name=="Terrain")
			left_ground=true;
	}
}
