using UnityEngine;

/// <summary>
/// The spray on the mirror: it lands at the pointer plus the adjust offset, the held bottle's
/// nozzle. Once sprayed, the cloth comes in.
/// </summary>
public class phutphut : CanEraseable {
	Vector3 adjust;

	public void setAdjust (Vector3 v) {
		adjust = v;
	}

	protected override Vector3 getPoint () {
		return base.getPoint () + adjust;
	}

	public override void Finish () {
		GuongMNG.current.getChoi ();
	}
}
