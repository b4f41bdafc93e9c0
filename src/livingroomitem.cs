using UnityEngine;

/// <summary>
/// An area's marker in the room, one sprite a state {0 : Normal , 1 : Active , 2 : Completed}. A
/// tap asks the room's manager to open the area, which it does only when the area is offered.
/// </summary>
public class livingroomitem : MonoBehaviour {
	public string scene;
	public Sprite[] sprite;
	SpriteRenderer render;

	void Awake () {
		render = GetComponent<SpriteRenderer> ();
	}

	public void getNormal () {
		render.sprite = sprite [0];
	}

	public void getEnable () {
		render.sprite = sprite [1];
	}

	public void Completed () {
		render.sprite = sprite [2];
	}

	void OnMouseDown () {
		if (PhonghocMNG.current != null) {
			if (PhonghocMNG.current.checkStep (scene)) PhonghocMNG.current.getScene (scene);
		} else if (phongnguMNG.current.checkStep (scene)) {
			phongnguMNG.current.getScene (scene);
		}
	}
}
