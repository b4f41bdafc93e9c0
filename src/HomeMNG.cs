/*
 * Unity component whose Start hook is empty, so it adds no behaviour.
 */
using UnityEngine;

public class HomeMNG : MonoBehaviour {

	void Start () {
	
	}
	

}
