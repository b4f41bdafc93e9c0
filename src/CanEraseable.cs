using UnityEngine;

/// <summary>
/// A patch over its collider, wiped cell by cell under the pointer while clearing is allowed and
/// the pointer is down. The sprite fades as it goes, and Finish runs once when nearly all is wiped.
/// </summary>
public abstract class CanEraseable : MonoBehaviour {
	public int size = 4;
	public float finishRate = 0.9f;
	bool canClear;
	bool isFinish;
	bool[] cells;
	int nwiped;
	SpriteRenderer render;
	BoxCollider2D box;

	public abstract void Finish();

	void Start () {
		render = GetComponent<SpriteRenderer> ();
		box = GetComponent<BoxCollider2D> ();
		cells = new bool[size * size];
	}

	public void setCanClear (bool can) {
		canClear = can;
	}

	protected virtual Vector3 getPoint () {
		return Camera.main.ScreenToWorldPoint (Input.mousePosition);
	}

	void Update () {
		if (!canClear || isFinish || !Input.GetMouseButton (0)) return;
		Vector3 p = getPoint () - transform.position;
		int x = Mathf.FloorToInt ((p.x / box.size.x + 0.5f) * size);
		int y = Mathf.FloorToInt ((p.y / box.size.y + 0.5f) * size);
		if (x < 0 || y < 0 || x >= size || y >= size || cells [y * size + x]) return;
		cells [y * size + x] = true;
		nwiped++;
		Color c = render.color;
		c.a = 1 - (float)nwiped / cells.Length;
		render.color = c;
		if (nwiped >= cells.Length * finishRate) {
			isFinish = true;
			Finish ();
		}
	}
}
