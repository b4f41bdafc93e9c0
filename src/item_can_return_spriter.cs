/*
 * Draggable item for banhocMNG. Holding it shows hint id and releasing it hides all hints.
 * getSprite returns the inspector sprite or, if that is empty, the object's own renderer sprite.
 */
using UnityEngine;

public class item_can_return_spriter : Holdable{
	[Tooltip("Can Null")]
	public Sprite sprite_to_return;
	public int id = 0;
	public override void Prepare(){
		if (sprite_to_return == null) {
			sprite_to_return = GetComponent<SpriteRenderer>().sprite;		
				}
	}

	public override void StartHold(){
		banhocMNG.current.getHint (id);
	}

	public override void Holding(){
	}

	public override void FinishHold(){
				banhocMNG.current.setActiveAll (false);
	}

	public Sprite getSprite(){
		return sprite_to_return;
	}
}
