/*
 * Draggable item that shows hint id on giuongMNG while held and hides every hint on release. It
 * hands over its sprite, taken from its own renderer when none is set.
 */
using UnityEngine;

public class giuong_return_sprite : Holdable{
	public Sprite sprite_to_return;
	public int id;
	public override void Prepare(){
		if (sprite_to_return == null) {
			sprite_to_return = GetComponent<SpriteRenderer>().sprite;		
				}
	}

	public override void StartHold(){
		giuongMNG.current.getHint (id);
	}

	public override void Holding(){
		
	}

	public override void FinishHold(){
		giuongMNG.current.setActiveAll (false);
	}

	public Sprite getSprite(){
		return sprite_to_return;
	}
}
