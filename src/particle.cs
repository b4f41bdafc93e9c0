/*
 * Applies the chosen sorting layer and order to this particle renderer at Start.
 */
using UnityEngine;

public class particle : MonoBehaviour {
	public int order;
	public string layer =string.Empty;
	// Use this for initialization
	void Start () {
		particleSystem.renderer.sortingLayerName = layer;
		particleSystem.renderer.sortingOrder = order;
	}
}
