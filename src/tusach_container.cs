/*
 * Drop target for tusach items. A same-tagged ItemHold is told to setHide, its sprite fills the
 * first inactive slot, and the object is deactivated. Particle 3 then plays, the hints clear and
 * tusachMNG checks for completion.
 */
using UnityEngine;

public class tusach_container : MonoBehaviour {
	public GameObject[] items_null;
	public GameObject star;
	// Use this for initialization
	void Start () {
		
	}
	
	void OnTriggerEnter2D(Collider2D coli)
	{
		if (coli.gameObject.tag == gameObject.tag) {

			ItemHold cl = coli.gameObject.GetComponent<ItemHold>();
			cl.setHide();
			setSprite(cl);
			coli.gameObject.SetActive(false);
			GM.current.getParticle(3,transform.position);
			tusachMNG.current.setActiveAll(false);
			tusachMNG.current.CheckFull();
		}
	}
	
	public void setSprite(ItemHold cl)
	{
		
		for (int i = 0; i < items_null.Length; i++) {
			// With no free slot, nothing is placed.
			if (!items_null [i].activeSelf) {
				items_null [i].SetActive (true);
				items_null [i].GetComponent<SpriteRenderer> ().sprite = cl.getSprite ();
				break;
			}
		}
	}
}
