/*
 * Turns the camera toward the static target each late update, slerping by damping*deltaTime, or
 * snapping when smooth is off. The clubs set the target to the ball.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]

public 
class SmoothLookAt : MonoBehaviour {

public static Transform target;
public float damping = 6.0f;
public bool smooth = true;


void LateUpdate () 
{
	if (target)
	{
		if (smooth)
		{
			// Look at and dampen the rotation
			Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
		}
		else
		{	
			// Just lookat
			transform.LookAt(target);
		}
	}
}


/// <summary>
/// Freezing rotation stops physics from turning an attached rigidbody against this aim.
/// </summary>
void Start () {
	// Make the rigid body not change rotation
   	if (GetComponent<Rigidbody>())
		GetComponent<Rigidbody>().freezeRotation = true;
}
}
