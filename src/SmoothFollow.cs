/*
 * Keeps the camera behind the static target at a static distance, easing its yaw and height, and
 * zooms in after the ball lands.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]

public class SmoothFollow : MonoBehaviour
{
	public static Transform target;
	
	public static float distance = 10.0f;
	
	public float height = 5.0f;
	
	public float heightDamping = 2.0f;
	
	public float rotationDamping = 3.0f;
	
	private float zoom_progress;
	
	void LateUpdate ()
	{
		// Each frame zoom_progress grows by deltaTime/3, so distance goes from 150 to 50 over 3 s,
		// and is 100 after 1.5 s. Lerp clamps t, so the distance reaches exactly 50, and then the
		// zoom resets.
		if (golf_ball.thapa)
		{
			zoom_progress += ((Time.deltaTime)/3);
			distance = Mathf.Lerp(150, 50, zoom_progress);
			if (distance == 50)
			{
				zoom_progress = 0;
				golf_ball.thapa = false;
			}
		}
		if (!target)
			return;

		
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping*Time.deltaTime*2);
		
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping*Time.deltaTime*2);

		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// The camera is placed at the target, moved back along the eased yaw by distance, and then
		// its height is replaced with the eased height.
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
		
		transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
		
		transform.LookAt (target);
	}
}
