/*
 * Tool that lets choi be erased only while it is held.
 */
using UnityEngine;

public class giaylau : Holdable {
	public GuongErase choi;

	public override void Prepare()
	{
	}
	
	public override void StartHold()
	{
		choi.setCanClear (true);
	}
	
	public override void Holding()
	{
	}
	
	public override void FinishHold()
	{
		choi.setCanClear (false);
	}

	}
