using UnityEngine;

/// <summary>
/// A piece of clothing or a book. On the bookshelf, holding it lights the hint for its id.
/// </summary>
public class ItemHold : Holdable {
	public Sprite sprite_to_return;
	public int id;

	public override void Prepare () {
		if (sprite_to_return == null) {
			sprite_to_return = GetComponent<SpriteRenderer> ().sprite;
		}
	}

	public override void StartHold () {
		if (tusachMNG.current != null) {
			tusachMNG.current.getHint (id);
		}
	}

	public override void Holding () {
	}

	public override void FinishHold () {
		if (tusachMNG.current != null) {
			tusachMNG.current.setActiveAll (false);
		}
	}

	public void setHide () {
		gameObject.SetActive (false);
	}

	public Sprite getSprite () {
		return sprite_to_return;
	}
}
