/*
 * A small working replacement for iTween's PunchPosition: it moves the object by the amount at
 * once and eases it back to where it was over the time. A punch that comes while another is under
 * way eases back to the same resting place.
 */
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 origin, amount;
	float length, elapsed;

	public static void PunchPosition(GameObject target, Vector3 amount, float time)
	{
		iTween punch = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
		if (punch.elapsed >= punch.length) punch.origin = target.transform.position;
		punch.amount = amount;
		punch.length = time;
		punch.elapsed = 0;
		target.transform.position = punch.origin + amount;
	}

	void Update()
	{
		if (elapsed >= length) return;
		elapsed += Time.deltaTime;
		float left = 1 - Mathf.Clamp01(elapsed / length);
		transform.position = origin + amount * (left * left);
	}
}
