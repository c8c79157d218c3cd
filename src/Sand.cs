/*
 * Bunker club that always strikes when a controller shot flag is set, even while srait is set,
 * because it clears srait itself. It gives a fixed lift of 1200 plus a horizontal push of 350
 * times power, then clears the bunker flag that golf_ball raised on entering the bunker.
 */
using UnityEngine;

[System.Serializable]
public class Sand: MonoBehaviour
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
			if (PlayerPrefs.GetInt("sound") == 0)
			GetComponent<AudioSource>().PlayOneShot(hit);
			
			Controller.srait=false;
			Controller_3.srait=false;
			Controller_5.srait=false;
			
			
			Controller.shot=false;
			Controller_3.shot=false;
			Controller_5.shot=false;
			
			dir=Camera.main.transform.forward;
			ball=GameObject.Find("Ball(Clone)");
			ball.GetComponent<Rigidbody>().drag=0;
			ball.GetComponent<Rigidbody>().angularDrag=0.05f;
			ball.GetComponent<Rigidbody>().useGravity=true;
			
				// The same round-to-controller mapping as the other clubs. Example: power 4 and
				// dir.z 0.5 give a z force of 0.5*350*4 = 700, with the upward 1200 unchanged.
				if (Global.round == 1 || Global.round == 2 || Global.round == 7)
				power=Mathf.Clamp(Controller.variable, 1f, 5f); 
					
				else if (Global.round == 3 || Global.round == 4 || Global.round == 9)
				power=Mathf.Clamp(Controller_3.variable, 1f, 5f);
					
				else if (Global.round == 5 || Global.round == 6 || Global.round == 8 || Global.round == 10)
				power=Mathf.Clamp(Controller_5.variable, 1f, 5f);
				
			ball.GetComponent<Rigidbody>().AddForce(dir.x*350*power,1200,dir.z*power*350);
			
			// The flags are cleared only after the force is applied, so the shot leaves the bunker
			// before any trigger can see the bunker state change.
			Controller.bunker=false;
			Controller_3.bunker=false;
			Controller_5.bunker=false;
			
			Debug.Log(power);
			SmoothLookAt.target=ball.transform;
			struck=true;
		}
	}
}
