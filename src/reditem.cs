/*
 * Holdable item that shows the red-box hint while held, hides the hint on release, and reports its
 * sprite.
 */
using UnityEngine;

public class reditem : Holdable {
	public Sprite sprite_to_return;

	public override void Prepare()
	{
		// An assigned sprite is kept, and the renderer's current sprite is used only when none was
		// set.
		if (sprite_to_return == null){
			sprite_to_return = GetComponent<SpriteRenderer>().sprite;
		}
	}
	
	public override void StartHold ()
	{
		boxContainer.current.hintRedbox ();
	}
	
	public override void  Holding ()
	{
		
	}
	
	public override void FinishHold ()
	{
		HintController.current.hide();
	}
	public Sprite getSprite(){
		return sprite_to_return;
	}
}
