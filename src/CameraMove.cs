using UnityEngine;
using Holoville.HOTween;

public class CameraMove : MonoBehaviour {
	public static CameraMove current;
	public float time = 0.5f;

	void Start () {
		if (current == null) {
			current = this;
		} else {
			Destroy (gameObject);
		}
	}

	/// <summary>
	/// Moves the main camera to pos's x and y, keeping its z.
	/// </summary>
	public void changePos (Vector3 pos) {
		Transform cam = Camera.main.transform;
		pos.z = cam.position.z;
		HOTween.To (cam, time, new TweenParms ().Prop ("position", pos));
	}
}
