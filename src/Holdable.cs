using UnityEngine;

/// <summary>
/// An object the player holds: pressed, it follows the pointer (keeping its z) until released.
/// disableHold ends a hold and refuses later ones.
/// </summary>
public abstract class Holdable : MonoBehaviour {
	protected Vector3 startPos;
	Vector3 offset;
	bool isHold;
	bool canHold = true;

	public abstract void Prepare();
	public abstract void StartHold();
	public abstract void Holding();
	public abstract void FinishHold();

	void Start () {
		Prepare ();
	}

	void OnMouseDown () {
		if (!canHold) return;
		isHold = true;
		startPos = transform.position;
		offset = startPos - getMousePos ();
		StartHold ();
	}

	void OnMouseDrag () {
		if (!isHold) return;
		Vector3 pos = getMousePos () + offset;
		pos.z = startPos.z;
		transform.position = pos;
		Holding ();
	}

	protected virtual void OnMouseUp () {
		release ();
	}

	void release () {
		if (!isHold) return;
		isHold = false;
		FinishHold ();
	}

	public void disableHold () {
		release ();
		canHold = false;
	}

	public Vector3 getMousePos () {
		return Camera.main.ScreenToWorldPoint (Input.mousePosition);
	}
}
