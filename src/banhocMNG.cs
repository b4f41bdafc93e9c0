/*
 * Singleton that shows at most one hint at a time and watches items. Once every item is active, it
 * hides gui, spawns a star through PhonghocMNG and two seconds later reports sub-scene 2 complete.
 */
using UnityEngine;

public class banhocMNG : MonoBehaviour {
	public static banhocMNG current;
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

	/// <summary>
	/// Hides all hints first so that only hint i shows.
	/// </summary>
	public void getHint(int i)
	{
		setActiveAll (false);
		hint [i].SetActive (true);
	}

	public bool CheckFull()
	{
		for(int i = 0; i < items.Length; i++)
		{
			if(items[i].activeSelf == false)
			{
				return false;
			}
		}

		//thanh cong
		gui.SetActive (false);
		PhonghocMNG.current.getStar ();
		Invoke ("OK", 2.0f);
		return true;
	}

	public void OK()
	{
		PhonghocMNG.current.getBabyComplete (2);
	}
}
