using UnityEngine;

/// <summary>
/// An item in a MoveAndTouchContainerAbstract: a press on it reaches its own object as a tap.
/// </summary>
public class itemPress : MonoBehaviour {

	public Vector3 getPos () {
		return transform.position;
	}

	public void OnPressed () {
		gameObject.SendMessage ("OnMouseDown");
	}
}
