/*
 * When erasing finishes, Finish calls lauSanMNG.current.OK.
 */
using UnityEngine;

public class vetbansannha : CanEraseable {

	public override void Finish()
	{
		lauSanMNG.current.OK (); 
	}

}
