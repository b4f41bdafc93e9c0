/*
 * Runs four sub-scenes, indexed 0 to 3 as khungtranh, donrac, banhoc and tusach. getNextStep
 * stores the next unfinished index in state and enables it. checkStep admits only that sub-scene,
 * getScene spawns it and moves the camera there, and its manager reports back through
 * getBabyComplete. Once every index is done, getOK hides the baby and then shows chuot.
 */
using UnityEngine;

public class PhonghocMNG : MonoBehaviour {
	public static PhonghocMNG current;
	public Transform khungtranh;
	public Transform donrac;
	public Transform banhoc;
	public Transform tusach;
	public GameObject o_khungtranh;
	public GameObject o_donrac;
	public GameObject o_banhoc;
	public GameObject o_tusach;
	public GameObject baby;
	public GameObject chuot;

	//hint roomitems {0 : Normal , 1 : Acrive , 2 : Completed}
	public livingroomitem[] room;
	public GameObject babycomplete;
	private int state = 0;
	public GameObject star;
	public GameObject loading;
	// Use this for initialization
	void Start () {
		if (current == null) {
						current = this;		
				} else {
						Destroy(gameObject);
				}
		Invoke ("getNextStep", 1.0f);
	}



	/// <summary>
	/// Spawned prefabs are parented here so that destroyChild can remove them; unknown names do
	/// nothing.
	/// </summary>
	public void getScene(string name)
	{
		switch (name) {
				case "khungtranh":
					GameObject new_khungtranh = (GameObject)Instantiate(o_khungtranh,khungtranh.position,Quaternion.identity);
					new_khungtranh.transform.parent = transform;
					CameraMove.current.changePos(khungtranh.position);
					room [0].getNormal();
						break;
				case "donrac":
					GameObject new_donrac = (GameObject)Instantiate(o_donrac,donrac.position,Quaternion.identity);
					new_donrac.transform.parent = transform;
					CameraMove.current.changePos(donrac.position);
					room [1].getNormal();
						break;
				case "banhoc":
					GameObject new_banhoc = (GameObject)Instantiate(o_banhoc,banhoc.position,Quaternion.identity);
					new_banhoc.transform.parent = transform;
					CameraMove.current.changePos(banhoc.position);
					room [2].getNormal();
						break;
				case "tusach":
					GameObject new_tusach = (GameObject)Instantiate(o_tusach,tusach.position,Quaternion.identity);
					new_tusach.transform.parent = transform;
					CameraMove.current.changePos(tusach.position);
					room [3].getNormal();
						break;
				case "base":
					// Children are destroyed a second later, after the step has advanced and the
					// camera has been sent back.
					Invoke("destroyChild",1.0f);
					getNextStep();
					CameraMove.current.changePos(transform.position);
					break;
				}
	}

	bool[] isOK = new bool[4] {false, false, false, false};
	/// <summary>
	/// Scans forward from state + 1, wrapping around, for the first unfinished index. Example: with
	/// all flags false and state 0, state becomes 1, so donrac comes first. With all four done,
	/// four increments return state to where it started and getOK runs.
	/// </summary>
	public void getNextStep()
	{
		bool isAll = true;
		for (int i = 0; i < isOK.Length; i++) {
			state++;
			if(state >= isOK.Length) state = 0; 
					if(isOK[state] == false)
				{	
					isAll = false;
					break;
				}
		}
		if (isAll == false) {
						itemsAliceContainer.current.getItems (state);
						room [state].getEnable ();
				} else {
			getOK();
		}

	}

	/// <summary>
	/// base is always allowed; any other sub-scene is allowed only when its index equals state.
	/// </summary>
	public bool checkStep(string scene)
	{
		Debug.Log (state);
		if (scene == "base")
						return true;
		if (state == 0 && scene == "khungtranh") {
				return true;
				} else if (state == 1 && scene == "donrac") {
				return true;
				} else if (state == 2 && scene == "banhoc") {
				return true;
				} else if (state == 3 && scene == "tusach") {
				return true;
				} 
		return false;
	}

	public void Reset()
	{
		for (int i = 0; i < isOK.Length; i++) {
						isOK [i] = false;
				}
		getNextStep ();
	}

	/// <summary>
	/// i indexes both isOK and room, so it must be 0 to 3.
	/// </summary>
	public void getBabyComplete(int i)
	{
		Vector3 camposmove = Camera.main.transform.position;
		// Centres the overlay on the camera while keeping its own depth.
		camposmove.z = babycomplete.transform.position.z;
		babycomplete.transform.position = camposmove;
		babycomplete.SetActive (true);
		isOK [i] = true;
		room [i].Completed ();
	}

	public void destroyChild()
	{
		foreach(Transform child in transform) {
			Destroy(child.gameObject);
		}
	}

	public void setState(int i)
	{
		state = i;
	}

	public int getState()
	{
		return state;
	}

	public void getStar()
	{
		Vector3 camposmove = Camera.main.transform.position;
		// The star goes on the z = 0 plane, under the camera.
		camposmove.z = 0;
		Instantiate (star, camposmove, Quaternion.identity);
	}

	public void getOK()
	{
		baby.SetActive (false);
		GM.current.getParticle (0, transform.position);

		Invoke ("getchuot", 1.0f);
	}

	public void getchuot()
	{
		chuot.SetActive (true);
	}

}
