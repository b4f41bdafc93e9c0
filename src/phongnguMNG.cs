/*
 * Runs the bedroom level as a cycle of four tasks indexed 0 to 3 (guong, hutbui, tuquanao,
 * giuong). The shared state index names the task currently offered: getNextStep picks the next
 * unfinished one, checkStep gates entry to it, getScene opens its sub-scene under this transform,
 * and getBabyComplete marks it done. When every task is done, getOK plays the finish sequence.
 */
using UnityEngine;

public class phongnguMNG : MonoBehaviour {

	public static phongnguMNG current;

	public Transform guong;
	public Transform hutbui;
	public Transform tuquanao;
	public Transform giuong;
	public GameObject o_guong;
	public GameObject o_hutbui;
	public GameObject o_tuquanao;
	public GameObject o_giuong;


	public GameObject baby;
	public GameObject chuot;


	public GameObject menu1;
	public GameObject menu2;
	public bool isEnd;
	TestConnect Connect;

	public livingroomitem[] room;
	public GameObject babycomplete;
	public GameObject star;
	public GameObject loading;
	int state;
	bool showEndOnce = true;


	// Use this for initialization
	void Start () {
		if(current==null){
			current=this;
		}else{
			Destroy(gameObject);
		}
		Invoke("getNextStep", 1);
	}

	//call scene to change
	public void getScene(string name){
		// Each task case spawns its prefab as a child of this object, so destroyChild can remove
		// it later, then moves the camera there; base returns the camera and advances the cycle.
		switch(name){
		case "guong":
			GameObject g= (GameObject)Instantiate(o_guong, guong.position, Quaternion.identity);
			g.transform.parent=transform;
			CameraMove.current.changePos(guong.position);
			room[0].getNormal();
			break;
		case "hutbui":
			GameObject h= (GameObject)Instantiate(o_hutbui, hutbui.position, Quaternion.identity);
			h.transform.parent=transform;
			CameraMove.current.changePos(hutbui.position);
			room[1].getNormal();
			break;
		case "tuquanao":
			GameObject t= (GameObject)Instantiate(o_tuquanao, tuquanao.position, Quaternion.identity);
			t.transform.parent=transform;
			CameraMove.current.changePos(tuquanao.position);
			room[2].getNormal();
			break;
		case "giuong":
			GameObject gi= (GameObject)Instantiate(o_giuong, giuong.position, Quaternion.identity);
			gi.transform.parent=transform;
			CameraMove.current.changePos(giuong.position);
			room[3].getNormal();
			break;
		case "base":
			Invoke("destroyChild", 1);
			getNextStep();
			CameraMove.current.changePos(transform.position);
			break;
		}
	}

	//bool [] is ok to check state
	bool[] isOK= new bool[4];
	/// <summary>
	/// Scans forward from state+1, wrapping at 4, and stops at the first unfinished task. Example:
	/// state 1 with isOK {T,F,T,F} tries 2 (done), then 3, so task 3 is enabled. Since state starts
	/// at 0, the first task offered is 1. If all four are done, state wraps back to its start and
	/// getOK runs.
	/// </summary>
	public void getNextStep(){
		bool isFull=true;
		for(int i=0;i<isOK.Length;i++){
			state++;
			if(state>=isOK.Length){
				state=0;
			}
			if(isOK[state]==false){
				isFull=false;
				break;
			}
		}
		if(isFull==false){
			itemsAliceContainer.current.getItems(state);			
			room[state].getEnable();
		}else{
			getOK();
		}
	}

	public bool checkStep(string scene){
		Debug.Log(state);
		if(scene=="base"){
			return true;
		}
		if(state==0 && scene=="guong"){
			return true;
		}
		if(state==1 && scene=="hutbui"){
			return true;
		}
		if(state==2 && scene=="tuquanao"){
			return true;
		}
		if(state==3 && scene=="giuong"){
			return true;
		}
		return false;
	}

	public void Reset(){
		for(int i=0;i<isOK.Length;i++){
			isOK[i]=false;
		}
		getNextStep();
	}

	/// <summary>
	/// Places the completion overlay at the camera's x and y, keeping its own depth.
	/// </summary>
	public void getBabyComplete(int i){
		Vector3 v= Camera.main.transform.position;
		v.z=babycomplete.transform.position.z;
		babycomplete.transform.position= v;
		babycomplete.SetActive(true);
		isOK[i]=true;
		room[i].Completed();
	}

	public void destroyChild(){
		foreach(Transform t in transform){
			Destroy(t.gameObject);
		}
	}

	public void setState(int i){
		state= i;
	}
	public int getState(){
		return state;
	}
	public void getStar(){
		Vector3 v= Camera.main.transform.position;
		v.z=0;
		Instantiate(star, v, Quaternion.identity);
	}

	public void getOK(){
		baby.SetActive(false);
		GM.current.getParticle(0, transform.position);
		Invoke("getchuot", 1);
		// showEndOnce is cleared before the connection check, so the end menus are tried once
		// only, even if offline at that moment.
		if(isEnd==true){
			if(showEndOnce==true){
				showEndOnce=false;
				Connect=GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
				if(Connect.Connected==true){
				MyAdsManager.HideBanner();
				GameObject.Find("Camera").GetComponent<FullScreen>().EnableBanner=false;
					menu1.SetActive(true);
					menu2.SetActive(true);
				}
			}
		}
	}

	public void getchuot(){
		chuot.SetActive(true);
	}
}
