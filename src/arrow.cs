/*
 * Bobs this object with a 30-unit iTween punch once every second.
 */
using UnityEngine;

[System.Serializable]
public class arrow : MonoBehaviour
{
		
		void Start ()
		{
			InvokeRepeating("umar", 0, 1);
		
		}
		
		void umar ()
		{
			iTween.PunchPosition(transform.gameObject, new Vector3(0, 30, 0), 1);
		}
}
