using UnityEngine;
using Holoville.HOTween;

/// <summary>
/// Slides in to posIn (a position in its parent) and back out to where the scene placed it.
/// </summary>
public class MoveIn : HoTweenObject {
	public Vector3 posIn;
	public float time = 0.5f;
	Vector3 posOut;

	void Awake () {
		posOut = transform.localPosition;
	}

	public void StartAnimationIn () {
		move (posIn);
	}

	public void StartAnimationOut () {
		move (posOut);
	}

	void move (Vector3 pos) {
		TweenParms parm = new TweenParms ();
		parm.Prop ("localPosition", pos);
		parm.Ease (type);
		HOTween.To (transform, time, parm);
	}
}
