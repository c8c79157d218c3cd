/*
 * Tracks the ball from the stroke to its rest using its own private flags and the club stap flags.
 * A set stap starts a 1 s timer in Update. When the timer ends, or when the ball first touches
 * terrain, drag is raised and amb arms the stop check. Once speed falls below 1, the ball is
 * frozen with gravity off and sss is set. Triggers for water, bunker and cup set their own flags
 * and controller flags, and clear stap. While the ball is in the cup or water, the stop check is
 * not applied.
 */
using UnityEngine;

[System.Serializable]
public class golf_ball : MonoBehaviour
{
	public static bool sss = false;
	private bool amb=false;
	private bool xit=false;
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
		sss=false;
		amb=false;
		xit=false;
		rem_time=1;
		thapa = false;
	}
	
	void Update ()
	{
	
	// The stop check runs only after a landing or the timer has armed amb. It never runs while the
	// ball is in the cup (hole) or in water (pan).
	if ((GetComponent<Rigidbody>().velocity.magnitude<1) && amb==true && hole==false && pan==false)
	{
		GetComponent<Rigidbody>().velocity = Vector3.zero;	
		GetComponent<Rigidbody>().angularVelocity= Vector3.zero;
		GetComponent<Rigidbody>().useGravity=false;
		sss=true;
		amb=false;
		xit=false;
		rem_time=1;
	}
	
	
	// The dangling else belongs to the timer check, so rem_time counts down only while some stap
	// is set.
	if (Danda.stap || Putter.stap || Iron.stap || Sand.stap)
	if (rem_time<=0)
	{
		// Once the ball has left the terrain (xit), the timer does not arm the stop; the next
		// terrain contact in OnCollisionEnter does.
		if (xit==false)
		if (Danda.stap || Putter.stap || Iron.stap || Sand.stap)
		if (hole==false && pan==false)
		{
			GetComponent<Rigidbody>().drag=0.5f;
			GetComponent<Rigidbody>().angularDrag=5;
			
			Danda.stap=false;
			Putter.stap=false;
			Iron.stap=false;
			Sand.stap=false;
			rem_time=1;
			amb=true;
		}
	}
	else
	rem_time-=Time.deltaTime;
}

	void OnCollisionEnter (Collision collision)
	{
		if (collision.gameObject.name=="Terrain")
		{
			if (Danda.stap || Putter.stap || Iron.stap || Sand.stap)
			{
				// The terrain landing is ignored in water, and while dhlan marks bunker contact.
				// thapa starts the camera zoom-in in SmoothFollow.
				if (pan==false && dhlan==false)
				{
					GetComponent<Rigidbody>().drag=0.5f;
					GetComponent<Rigidbody>().angularDrag=5;
					
					Danda.stap=false;
					Putter.stap=false;
					Iron.stap=false;
					Sand.stap=false;
					amb=true;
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
			
			Danda.stap=false;
			Putter.stap=false;
			Iron.stap=false;
			Sand.stap=false;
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
				
				Danda.stap=false;
				Putter.stap=false;
				Iron.stap=false;
				Sand.stap=false;
				GetComponent<Rigidbody>().velocity = Vector3.zero;	
				GetComponent<Rigidbody>().angularVelocity= Vector3.zero;
			}
		}
		if (other.gameObject.name=="circle plane")
		{
			hole=true;
			Danda.stap=false;
			Putter.stap=false;
			Iron.stap=false;
			Sand.stap=false;
		}
	}

	void OnCollisionExit (Collision collision)
	{
		// Leaving any collider clears dhlan and all srait flags; only leaving the terrain sets
		// xit.
		dhlan=false;
		Controller.srait=false;
		Controller_3.srait=false;
		Controller_5.srait=false;
		
		if (collision.gameObject.name=="Terrain")
			xit=true;
	}
}
