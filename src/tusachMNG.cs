/*
 * Singleton for the tusach sub-scene that shows one hint at a time. When every item is inactive,
 * it hides gui, plays particle 0 here and two seconds later reports index 3 complete to
 * PhonghocMNG.
 */
using UnityEngine;

public class tusachMNG : MonoBehaviour {
	public static tusachMNG current;
	public GameObject[] hint;
	public GameObject[] items;
	public GameObject star;
	public GameObject gui;
	// Use this for initialization
	void Start () {
		if (current == null) {
						current = this;		
				} else {
						Destroy(gameObject);
				}
		setActiveAll (false);
	}
	
	public void setActiveAll(bool bo)
	{
		for (int i = 0; i < hint.Length; i++) {
						hint [i].SetActive (bo);
				}
	}
	
	public void getHint(int i)
	{
		setActiveAll (false);
		hint [i].SetActive (true);
	}
	
	public bool CheckFull()
	{
		for(int i = 0; i < items.Length; i++)
		{
			// Any active item keeps the stage open.
			if(items[i].activeSelf == true)
			{
				return false;
			}
		}
		
		//thanh cong
		gui.SetActive (false);
		GM.current.getParticle (0, transform.position);
		Invoke ("OK", 2.0f);
		return true;
	}
	
	public void OK()
	{
		PhonghocMNG.current.getBabyComplete (3);
	}
}
