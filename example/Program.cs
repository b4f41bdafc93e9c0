// The start: does Unity's part for the game in src/. It builds the scenes in code (Scenes.cs),
// loads "intro", then reads commands from standard input and turns them into pointer input and
// game time:
//   tap NAME               press and release on the object named NAME
//   drag NAME POINT...     press on NAME, move through the points (a name, or x,y in world units)
//   wait SECONDS           let game time pass
//   show                   list the active objects with position and sprite (the screen)
// It prints what the game logs, each scene it loads and each URL it opens.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	static Vector3 pointer;

	public static void Main ()
	{
		Start ();
		for (string line; (line = Console.ReadLine ()) != null;) Run (line);
	}

	public static void Start ()
	{
		Scenes.Register ();
		Engine.Reset ();
		Application.LoadLevel ("intro");
		Engine.Frame ();
	}

	public static void Run (string line)
	{
		string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			switch (w.Length == 0 ? "" : w [0]) {
			case "tap":
				press (at (w [1]));
				release ();
				break;
			case "drag":
				press (at (w [1]));
				foreach (string p in w.Skip (2)) moveTo (at (p));
				release ();
				break;
			case "wait":
				for (float t = 0; t < float.Parse (w [1], CultureInfo.InvariantCulture) - 0.001f; t += Engine.step) Engine.Frame ();
				break;
			case "show":
				Engine.print (Engine.Show ());
				break;
			case "":
				break;
			default:
				Engine.print ("commands: tap NAME, drag NAME POINT..., wait SECONDS, show");
				break;
			}
		} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException) {
			Engine.print ("error: " + e.Message);
		}
	}

	static Vector3 at (string s)
	{
		GameObject g = GameObject.Find (s);
		if (g != null) return g.transform.position;
		string[] xy = s.Split (',');
		if (xy.Length != 2) throw new ArgumentException ("no object " + s);
		return new Vector3 (float.Parse (xy [0], CultureInfo.InvariantCulture), float.Parse (xy [1], CultureInfo.InvariantCulture));
	}

	static void point (bool down) { Engine.Pointer (Camera.main.WorldToScreenPoint (pointer), down); }

	static void press (Vector3 p)
	{
		pointer = p;
		point (true);
	}

	static void release () { point (false); }

	static void moveTo (Vector3 to)
	{
		Vector3 from = pointer;
		int n = (int)Math.Ceiling (Vector3.Distance (from, to) / 0.2f);
		for (int i = 1; i <= n; i++) {
			pointer = Vector3.Lerp (from, to, (float)i / n);
			point (true);
		}
	}
}
