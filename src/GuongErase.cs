/*
 * When the erasable surface reports Finish, it calls GuongMNG.current.OK.
 */
using UnityEngine;

public class GuongErase : CanEraseable{
		
	public override void Finish()
	{
		GuongMNG.current.OK (); 
		}
}
