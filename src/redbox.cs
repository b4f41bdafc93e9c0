/*
 * Trigger zone for items carrying itemTag. It hides the hint, deactivates the item, asks the
 * container to check fullness, spawns a rac copy showing the item's sprite, and spawns particles
 * 0.7 seconds later.
 */
using UnityEngine;

public class redbox : MonoBehaviour {
	public GameObject star;
	public GameObject rac;
	public string itemTag = "reditem";
	void OnTriggerEnter2D(Collider2D colli){
		// Only objects tagged itemTag are taken; anything else passes through.
		if (colli.gameObject.tag == itemTag) {
			HintController.current.hide();
			colli.gameObject.SetActive(false);
			boxContainer.current.CheckFull();
			GameObject clone = (GameObject)Instantiate(rac,transform.position,Quaternion.identity);
			reditem item = colli.gameObject.GetComponent<reditem>();
			vutrac v = clone.GetComponent<vutrac>();
			// The reditem sprite is used when that component exists, otherwise the greenitem
			// sprite is used.
			v.setSprite(item != null ? item.getSprite() : colli.gameObject.GetComponent<greenitem>().getSprite());
			Invoke("getRac",0.7f);
		}
	}
	public void getRac(){
		GM.current.getParticle(5,transform.position);
	}


}
