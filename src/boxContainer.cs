using UnityEngine;

/// <summary>
/// The trash area: hints at the red and green boxes, and is done once every item is put away.
/// </summary>
public class boxContainer : MonoBehaviour {
	public static boxContainer current;
	public Transform redbox;
	public Transform greenbox;
	public GameObject[] items;
	public GameObject gui;

	void Start () {
		if (current == null) {
			current = this;
		} else {
			Destroy (gameObject);
		}
	}

	public void hintRedbox () {
		HintController.current.show (redbox.position);
	}

	public void hintGreenbox () {
		HintController.current.show (greenbox.position);
	}

	public void CheckFull () {
		for (int i = 0; i < items.Length; i++) {
			if (items [i].activeSelf) {
				return;
			}
		}
		gui.SetActive (false);
		GM.current.getParticle (0, transform.position);
		Invoke ("OK", 2.0f);
	}

	public void OK () {
		PhonghocMNG.current.getBabyComplete (1);
	}
}
