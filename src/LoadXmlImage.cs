using UnityEngine;
using System;
using System.Collections;
using System.Xml;

/// <summary>
/// Loads the promo list at url, &lt;app id="..." image="..."/&gt; entries, and their images: the
/// first entry is the first promo, the second the end promo.
/// </summary>
public class LoadXmlImage : MonoBehaviour {
	public string url;
	public Sprite mySprite;
	public string GooglePlayId;
	public Sprite mySpriteEnd;
	public string GooglePlayIdEnd;

	void Awake () {
		StartCoroutine (load ());
	}

	IEnumerator load () {
		WWW www = new WWW (url);
		yield return www;
		if (www.error != null) yield break;
		XmlDocument doc = new XmlDocument ();
		doc.LoadXml (www.text);
		XmlNodeList apps = doc.GetElementsByTagName ("app");
		for (int i = 0; i < apps.Count && i < 2; i++) {
			string image = apps [i].Attributes ["image"]?.Value;
			Sprite sprite = null;
			if (!string.IsNullOrEmpty (image)) {
				WWW img = new WWW (new Uri (new Uri (url), image).ToString ());
				yield return img;
				if (img.error == null) {
					Texture2D tex = img.texture;
					sprite = Sprite.Create (tex, new Rect (0, 0, tex.width, tex.height), new Vector2 (0.5f, 0.5f));
					sprite.name = image;
				}
			}
			if (i == 0) {
				GooglePlayId = apps [i].Attributes ["id"]?.Value;
				mySprite = sprite;
			} else {
				GooglePlayIdEnd = apps [i].Attributes ["id"]?.Value;
				mySpriteEnd = sprite;
			}
		}
	}
}
