/*
 * Tool whose audio plays, and whose target choi can be cleared, only while it is held. Prepare
 * must run first, because audio is fetched only there.
 */
using UnityEngine;

public class hutbui : Holdable {
	public vetbansannha choi;
	private AudioSource audio;
	// Use this for initialization
	public override void Prepare()
	{
		audio = GetComponent<AudioSource> ();
		audio.enabled = false;
	}

	public override void StartHold()
	{
		audio.enabled = true;
		choi.setCanClear (true);
	}
	
	public override void Holding()
	{
	}
	
	public override void FinishHold()
	{
		choi.setCanClear (false);
		audio.enabled = false;
	}
}
