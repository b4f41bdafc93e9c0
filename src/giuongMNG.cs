/*
 * Singleton for the giuong sub-scene that shows one hint at a time. Once every entry in items is
 * inactive, it hides gui, spawns a star through phongnguMNG and two seconds later reports index 3
 * complete.
 */
using UnityEngine;

public class giuongMNG : MonoBehaviour {
	public static giuongMNG current;
	public GameObject[] hint;
	public GameObject[] items;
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
			// An active item means something is still left.
			if(items[i].activeSelf == true)
			{
					return false;
			}
		}

		//thanh cong
		gui.SetActive (false);
		phongnguMNG.current.getStar ();
		Invoke ("OK", 2.0f);
		return true;
	}

	public void OK()
	{
		phongnguMNG.current.getBabyComplete (3);
	}
}
