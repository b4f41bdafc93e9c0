/*
 * Holding this tool lets phut clear. Prepare sets phut's offset to (-0.6, 1.1), and releasing
 * stops clearing.
 */
using UnityEngine;

public class binhxitGuonghold : Holdable {
	public phutphut phut;

	public override void Prepare()
	{
		phut.setAdjust (new Vector3 (-0.6f,1.1f));
	}

	public override void StartHold()
	{
		phut.setCanClear (true);
	}

	public override void Holding()
	{
	}

	public override void FinishHold()
	{
		phut.setCanClear (false);
	}

}
