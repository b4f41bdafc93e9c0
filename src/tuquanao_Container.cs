/*
 * Accepts dragged items whose tag matches this container: the item is hidden, its sprite is copied
 * into the first inactive placeholder, and the wardrobe manager checks completion and advances.
 */
using UnityEngine;

public class tuquanao_Container : MonoBehaviour {

	public GameObject[] items_null;//itemnull
	public GameObject star;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter2D(Collider2D coli){
		if(coli.gameObject.tag==gameObject.tag){
			ItemHold i=coli.gameObject.GetComponent<ItemHold>();
			i.setHide();
			setSprite(i);
			coli.gameObject.SetActive(false);
			GM.current.getParticle(3, transform.position);
			tuquanaoMNG.current.CheckFull();
			tuquanaoMNG.current.MocTiepTheo();
		}
	}

	/// <summary>
	/// If every placeholder is already active, the sprite is dropped.
	/// </summary>
	public void setSprite(ItemHold cl){
		for(int i=0;i<items_null.Length;i++){
			if(items_null[i].activeSelf==false){
				items_null[i].SetActive(true);
				items_null[i].GetComponent<SpriteRenderer>().sprite=cl.getSprite();
				break;
			}
		}
	}
}
