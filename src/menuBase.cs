/*
 * Singleton menu panel that slides in through MoveIn, shows its background, then reveals star
 * objects one by one using timed Invoke calls.
 */
using UnityEngine;

public class menuBase : MonoBehaviour {
	public GameObject[] star;
	public Sprite[] sprite;
	public SpriteRenderer render;
	private MoveIn move;
	private int nstar ;
	private int currentStar;
	public GameObject bg;
	public static menuBase current;
	// Use this for initialization
	void Start () {
		move = GetComponent<MoveIn>();
		if (current == null) {
			current = this;
		} else {
			Destroy(gameObject);
		}
		getMenu();
	}
	public void getMenu(){
		bg.SetActive(true);
		// Resetting the counter makes each getMenu call restart the reveal from the first star.
		currentStar = 0;
		nstar = 3;
		move.StartAnimationIn();
		if (nstar == 0) {
			render.sprite = sprite[0];
		}
		Invoke("showStar",1);
	}
	/// <summary>
	/// Each call activates the next star and schedules itself again after half a second until nstar
	/// stars are shown. With nstar 3, stars appear 1, 1.5 and 2 seconds after getMenu, so star
	/// needs at least three entries.
	/// </summary>
	public void showStar(){
		if (currentStar < nstar) {
			star[currentStar].SetActive(true);
			currentStar++;
			Invoke("showStar",0.5f);
		}
	}
	public void animationIn(){
		move.StartAnimationIn ();
	}
	public void animationOut(){
		move.StartAnimationOut ();
	}
}
