using UnityEngine;

public class itemsAliceContainer : MonoBehaviour {
	public static itemsAliceContainer current;
	public GameObject[] items;

	void Start () {
		if (current == null) {
			current = this;
		} else {
			Destroy (gameObject);
		}
	}

	/// <summary>
	/// Shows the group of items of the area offered, and hides the others.
	/// </summary>
	public void getItems (int state) {
		for (int i = 0; i < items.Length; i++) {
			items [i].SetActive (i == state);
		}
	}
}
