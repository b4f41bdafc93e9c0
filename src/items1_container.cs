/*
 * Drop target for banhoc items. A collider with the same tag gives its sprite to the first
 * inactive slot, is hidden, plays particle 3 and clears the hints.
 */
using UnityEngine;

public class items1_container : MonoBehaviour {
	public GameObject[] items_null;
	public GameObject star;
	// Use this for initialization
	void Start () {

	}

	void OnTriggerEnter2D(Collider2D coli)
	{
		if (coli.gameObject.tag == gameObject.tag) {

			item_can_return_spriter cl = coli.gameObject.GetComponent<item_can_return_spriter>();
			setSprite(cl);
			coli.gameObject.SetActive(false);
			GM.current.getParticle(3,transform.position);
			banhocMNG.current.setActiveAll(false);
				}
	}

	public void setSprite(item_can_return_spriter cl)
	{

		for (int i = 0; i < items_null.Length; i++) {
						if (!items_null [i].activeSelf) {
								items_null [i].SetActive (true);
								items_null [i].GetComponent<SpriteRenderer> ().sprite = cl.getSprite ();
			// Completion is checked only when a slot was filled, and before the dropped object is
			// hidden.
			banhocMNG.current.CheckFull();
								break;
						}
				}
	}
}
