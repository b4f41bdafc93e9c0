using UnityEngine;
using System.Collections;

/// <summary>
/// Kept across scenes. Connected tells whether the promo server answered a request to url.
/// </summary>
public class TestConnect : MonoBehaviour {
	public string url;
	public bool Connected;

	void Awake () {
		DontDestroyOnLoad (gameObject);
		StartCoroutine (check ());
	}

	IEnumerator check () {
		WWW www = new WWW (url);
		yield return www;
		Connected = www.error == null;
	}

	public bool InternetConnect () {
		return Application.internetReachability != NetworkReachability.NotReachable;
	}
}
