/*
 * Game-wide settings held as static fields, so any code reads them without an instance.
 */
using UnityEngine;

public class paraGlobal : MonoBehaviour {
	public static bool sound = true;
	public static bool enablePress = true;
	public static bool EnableParticle = true;
	public static int w = 480;
	public static int h = 800;
	public static int NADMOB;

}
