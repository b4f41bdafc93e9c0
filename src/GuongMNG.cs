/*
 * Runs the Guong stage in order: two seconds after Start, binhxit slides in. getChoi disables
 * binhxit's hold, slides it out and slides choi in. OK, called when erasing finishes, disables
 * choi's hold, slides choi out, hides gui and plays particle 0; a second later it reports index 0
 * to phongnguMNG.
 */
using UnityEngine;

public class GuongMNG : MonoBehaviour {
	public static GuongMNG current;
	public MoveIn binhxit;
	public binhxitGuonghold bxhold;
	public giaylau chold;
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
		Invoke ("getBinhxit", 2.0f);
	}

	public void getBinhxit()
	{
		binhxit.StartAnimationIn ();
	}

	public void getChoi()
	{
		bxhold.disableHold ();
		binhxit.StartAnimationOut ();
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
		phongnguMNG.current.getBabyComplete (0);
	}
}
