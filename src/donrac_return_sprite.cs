/*
 * Draggable item that carries a sprite to hand over. When none is set in the inspector, Prepare
 * uses the object's own renderer sprite.
 */
using UnityEngine;

public class donrac_return_sprite : Holdable{
	public Sprite sprite_to_return;
	public int id;
	public override void Prepare(){
		if (sprite_to_return == null) {
			sprite_to_return = GetComponent<SpriteRenderer>().sprite;		
				}
	}
	
	public override void StartHold(){
	}
	
	public override void Holding(){
		
	}
	
	public override void FinishHold(){
	}

	public Sprite getSprite(){
		return sprite_to_return;
	}
}
