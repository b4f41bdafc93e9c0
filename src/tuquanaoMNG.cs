/*
 * Drives the wardrobe task: items are dropped into containers, every second drop slides the
 * current move panel out and the next in (up to index 2), and once no item is active it reports
 * task 2 complete after two seconds.
 */
using UnityEngine;

public class tuquanaoMNG : MonoBehaviour {

	public static tuquanaoMNG current;
	public MoveIn[] move;
	int nmoc;
	int counter;
	public GameObject[] items;
	public GameObject gui;
	// Use this for initialization
	void Start () {
		if(current==null){
			current=this;
		}else{
			Destroy(gameObject);
		}
		Invoke("init", 1);
	}

	public void init(){
		move[nmoc].StartAnimationIn();
	}

	public void MocTiepTheo(){
		counter++;
		if(counter>=2){
			counter=0;
		if(nmoc<2){
			move[nmoc].StartAnimationOut();
			nmoc++;
			move[nmoc].StartAnimationIn();
		}
		}
	}

	public bool CheckFull(){
		for(int i=0;i<items.Length;i++){
			if(items[i].activeSelf==true){
				return false;
			}
		}
		gui.SetActive(false);
		GM.current.getParticle(0, transform.position);
		Invoke("OK", 2f);
		return true;
	}

	public void OK(){
		phongnguMNG.current.getBabyComplete(2);
	}
}
