using UnityEngine;

public class intro : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Needs an AudioSource on the same object; the clip starts 1.5 seconds late.
		GetComponent<AudioSource>().PlayDelayed(1.5f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
