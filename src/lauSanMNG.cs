/*
 * Runs the lauSan stage: choi slides in 1.5 seconds after Start. OK, called by vetbansannha when
 * erasing ends, disables hutbui's hold, slides choi out, hides gui and plays particle 0; a second
 * later it reports index 1 to phongnguMNG.
 */
using UnityEngine;

public class lauSanMNG : MonoBehaviour {
	public static lauSanMNG current;
	public hutbui chold;
	public MoveIn choi;
	public GameObject star;
	public GameObject gui;
	// Use this for initialization
	void Start () {
		if (current == null) {
						current = this;		
				} else {
						Destroy(gameObject);
				}
		Invoke ("getChoi", 1.5f);
	}

	public void getChoi()
	{
		choi.StartAnimationIn ();
	}

	public void OK()
	{
		chold.disableHold ();
		choi.StartAnimationOut ();
		gui.SetActive (false);
						GM.current.getParticle (0, transform.position);
						Invoke ("getBaby", 1.0f);
				}

	public void getBaby()
	{
		phongnguMNG.current.getBabyComplete (1);
	}
}
