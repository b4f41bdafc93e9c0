using UnityEngine;

/// <summary>
/// The overlay shown when an area is done: a tap hides it and takes the room back to its base.
/// </summary>
public class babycomplete : MonoBehaviour {

	void OnMouseDown () {
		gameObject.SetActive (false);
		if (PhonghocMNG.current != null) {
			PhonghocMNG.current.getScene ("base");
		} else {
			phongnguMNG.current.getScene ("base");
		}
	}
}
