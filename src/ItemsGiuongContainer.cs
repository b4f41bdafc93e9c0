/*
 * Drop target for giuong items. A collider with this object's tag gives its sprite to the first
 * inactive slot, is deactivated and plays particle 3. It then hides giuongMNG's hints before the
 * completion check.
 */
using UnityEngine;

public class ItemsGiuongContainer : MonoBehaviour {
	public GameObject[] items_null;
	public GameObject star;
	// Use this for initialization
	void Start () {
		
	}
	
	void OnTriggerEnter2D(Collider2D coli)
	{
		if (coli.gameObject.tag == gameObject.tag) {

			giuong_return_sprite cl = coli.gameObject.GetComponent<giuong_return_sprite>();
			setSprite(cl);
			coli.gameObject.SetActive(false);
			GM.current.getParticle(3,transform.position);
			giuongMNG.current.setActiveAll(false);
			giuongMNG.current.CheckFull();
		}
	}
	
	public void setSprite(giuong_return_sprite cl)
	{
		
		for (int i = 0; i < items_null.Length; i++) {
			// Slots fill in array order; if none is free, the sprite is not placed.
			if (!items_null [i].activeSelf) {
				items_null [i].SetActive (true);
				items_null [i].GetComponent<SpriteRenderer> ().sprite = cl.getSprite ();
				break;
			}
		}
	}
}
