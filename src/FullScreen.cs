using UnityEngine;

/// <summary>
/// On the camera: while EnableBanner is on, its scene shows the banner.
/// </summary>
public class FullScreen : MonoBehaviour {
	public bool EnableBanner = true;

	void Start () {
		if (EnableBanner) {
			MyAdsManager.ShowBanner ();
		}
	}
}
