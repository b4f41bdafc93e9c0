/*
 * Frame slot that accepts a dropped object only on its turn. When the object's tag matches this
 * tag field and the container's state equals id, it swaps in sprite, plays particle 4, destroys
 * the object and advances the state to id + 1.
 */
using UnityEngine;

public class khungtranh : MonoBehaviour {
	private SpriteRenderer render;
	public Sprite sprite;
	public int id = 0;
	public GameObject starsmall;
	public string tag = string.Empty;

	// Use this for initialization
	void Start () {
		render = GetComponent<SpriteRenderer> ();
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag == tag && khungtranh_container.current.getState () == id) {
			render.sprite = sprite;
			GM.current.getParticle(4,transform.position);
			Destroy(col.gameObject);
			khungtranh_container.current.setState(id + 1);
		}


	}
}
