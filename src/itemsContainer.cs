/*
 * Forwards a press to the first itemPress, in array order, whose position lies within drange of
 * the pointer on both axes.
 */
using UnityEngine;

public class itemsContainer : MoveAndTouchContainerAbstract {
	public itemPress[] items;
	float drange = 1;
	// Use this for initialization
	public override void Prepare()
	{
	}
	
	public override void StartHold()
	{
	}
	
	public override void Holding()
	{
	}
	
	public override void FinishHold()
	{
	}
	
	public override void OnPressed()
	{
		Vector3 mouse = getMousePos ();

				for (int i = 0; i < items.Length; i++) {
						if (check (mouse, items [i].getPos ())) {
								items [i].OnPressed ();
								break;
						}
				}
	}


	/// <summary>
	/// Bounds are strict. With drange 1 and target (2, 3), the point (2.5, 3.9) hits but (3, 3)
	/// misses.
	/// </summary>
	public bool check(Vector3 mouse,Vector3 target)
	{
		Debug.Log (mouse);
				if (mouse.x < target.x + drange
						&& mouse.x > target.x - drange
						&& mouse.y < target.y + drange
						&& mouse.y > target.y - drange
						) {
						return true;
				}
				return false;
		}
}
