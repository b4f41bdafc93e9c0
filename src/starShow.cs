/*
 * Swaps its sprite by index into the array, and show picks index 1, so the array needs at least
 * two entries.
 */
using UnityEngine;

public class starShow : MonoBehaviour {
	private SpriteRenderer render;
	public Sprite[] sprite;
	// Use this for initialization
	void Start () {
		render = GetComponent<SpriteRenderer>();
	}
	public void setSprite(int i){
		render.sprite = sprite[i];
	}
	public void show(){
		setSprite(1);
	}
}
