/*
 * Static state kept across scene loads: mode, current round and per-round arrays sized for ten
 * entries.
 */
using UnityEngine;

[System.Serializable]
public class Global : MonoBehaviour
{
	public static int mode = 1;
	public static int round = 1;
	public static int sotti = 1;
	public static int[] strokes = new int[10];
	public static int[] hole = new int[10];
	public static int[] score = new int[10];
	public static Vector3[] ball_posv = new Vector3[10];

}
