using UnityEngine;

public class GM : MonoBehaviour {
	public static GM current;
	public GameObject[] particle;

	void Start () {
		if (current == null) {
			current = this;
		} else {
			Destroy (gameObject);
		}
	}

	public void getParticle (int i, Vector3 pos) {
		if (paraGlobal.EnableParticle) {
			Instantiate (particle [i], pos, Quaternion.identity);
		}
	}
}
