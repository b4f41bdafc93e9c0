using UnityEngine;

public class vutrac : MonoBehaviour {
	public SpriteRenderer render;

	// Use this for initialization
	void Start () {
		
	}

	/// <summary>
	/// Only swaps the sprite on render, which must be assigned in the inspector.
	/// </summary>
	public void setSprite(Sprite s)
	{
		render.sprite = s;
	}
}
