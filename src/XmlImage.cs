/*
 * Shows a promotional image taken from the LoadXmlImage component on the LoadAdsApp object, and
 * opens its store page when tapped. The isFirst flag chooses between that component's first pair
 * (mySprite, GooglePlayId) and its end pair (mySpriteEnd, GooglePlayIdEnd). Awake hides the object
 * when offline or when the chosen pair is missing.
 */
using UnityEngine;

public class XmlImage : MonoBehaviour {

	
	public SpriteRenderer myXmlImage;
	public bool isFirst;

	TestConnect Testconnect;
	LoadXmlImage loadXmlImage;
	
	private void Awake ()
	{
		if (isFirst)
		{
			loadXmlImage = GameObject.Find("LoadAdsApp").GetComponent<LoadXmlImage>();
			Testconnect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
			// SetActive(false) does not end Awake, so the Connected check below still runs; when
			// offline the object simply stays hidden.
			if (!Testconnect.InternetConnect() || !Testconnect.Connected)
				gameObject.SetActive(false);
			if(Testconnect.Connected)
			{
			if (loadXmlImage.mySprite == null || loadXmlImage.GooglePlayId == string.Empty || loadXmlImage.GooglePlayId == null)
				gameObject.SetActive(false);
			else
				myXmlImage.sprite = loadXmlImage.mySprite;
			}
		}
		else
		{
			loadXmlImage = GameObject.Find("LoadAdsApp").GetComponent<LoadXmlImage>();
			Testconnect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
			if (!Testconnect.InternetConnect() || !Testconnect.Connected)
				gameObject.SetActive(false);
			if(Testconnect.Connected)
			{
				if (loadXmlImage.mySpriteEnd == null || loadXmlImage.GooglePlayIdEnd == string.Empty || loadXmlImage.GooglePlayIdEnd == null)
					gameObject.SetActive(false);
				else
					myXmlImage.sprite = loadXmlImage.mySpriteEnd;
			}
		}
	}
	
	/// <summary>
	/// Destroys this image and opens the store details page for the chosen id.
	/// </summary>
	private void gotoLink ()
	{
		if (isFirst)
		{
			if (loadXmlImage.mySprite != null || loadXmlImage.GooglePlayId != string.Empty || loadXmlImage.GooglePlayId != null)
			{
				Destroy(gameObject);
				Application.OpenURL("market://details?id=" + loadXmlImage.GooglePlayId);
			}
		}
		else
		{
			if (loadXmlImage.mySpriteEnd != null || loadXmlImage.GooglePlayIdEnd != string.Empty || loadXmlImage.GooglePlayIdEnd != null)
			{
				Destroy(gameObject);
				Application.OpenURL("market://details?id=" + loadXmlImage.GooglePlayIdEnd);
			}
		}
	}
	
	/// <summary>
	/// Unity calls this on a click over this object's collider.
	/// </summary>
	void OnMouseDown ()
	{
		gotoLink();
	}

	private void DestroyXmlImage ()
	{
		Destroy(gameObject);
	}
	
	void Start ()
	{
	}
	
	void Update ()
	{
	}
}
