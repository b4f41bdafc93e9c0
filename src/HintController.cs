using UnityEngine;

/// <summary>
/// The hint over a box: hidden at start, shown at a box while an item for it is held.
/// </summary>
public class HintController : MonoBehaviour {
	public static HintController current;

	void Start () {
		if (current == null) {
			current = this;
		} else {
			Destroy (gameObject);
		}
		hide ();
	}

	public void show (Vector3 pos) {
		pos.z = transform.position.z;
		transform.position = pos;
		gameObject.SetActive (true);
	}

	public void hide () {
		gameObject.SetActive (false);
	}
}
