using UnityEngine;

/// <summary>
/// The picture frames: state is how many pictures hang. Area 0 is done once all nkhung frames are
/// filled.
/// </summary>
public class khungtranh_container : MonoBehaviour {
	public static khungtranh_container current;
	public int nkhung = 3;
	public GameObject gui;
	int state;

	void Start () {
		if (current == null) {
			current = this;
		} else {
			Destroy (gameObject);
		}
	}

	public int getState () {
		return state;
	}

	public void setState (int i) {
		state = i;
		if (state >= nkhung) {
			gui.SetActive (false);
			GM.current.getParticle (0, transform.position);
			Invoke ("OK", 2.0f);
		}
	}

	public void OK () {
		PhonghocMNG.current.getBabyComplete (0);
	}
}
