using UnityEngine;

/// <summary>
/// A container that moves with a drag; a release without a drag is a press, passed to OnPressed.
/// </summary>
public abstract class MoveAndTouchContainerAbstract : Holdable {

	public abstract void OnPressed();

	protected override void OnMouseUp () {
		base.OnMouseUp ();
		if (Vector3.Distance (startPos, transform.position) < 0.1f) {
			OnPressed ();
		}
	}
}
