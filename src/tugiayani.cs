using UnityEngine;

/// <summary>
/// Spawns a star, shrinks to zero scale, swaps in sprite while invisible, then grows back to full
/// scale.
/// </summary>
public class tugiayani : MonoBehaviour {
	public Sprite sprite;
	public GameObject star;
	private SpriteRenderer render;
	public Holoville.HOTween.EaseType type = Holoville.HOTween.EaseType.EaseInOutBack;

	// Use this for initialization
	void Start(){
		render = GetComponent<SpriteRenderer> ();
		change ();
	}

	public void change(){
		// The star appears half a unit above this object.
		Instantiate(star,transform.position + Vector3.up * 0.5f,Quaternion.identity);
		AnimationIn ();
	}

	public void AnimationIn(){
		Holoville.HOTween.TweenParms params_ = new Holoville.HOTween.TweenParms();
		params_.Prop("localScale", Vector3.zero);
		params_.Ease(type);
		params_.OnComplete (_endAnimationIn);
		Holoville.HOTween.HOTween.To (transform, 0.5f, params_);
	}

	void _endAnimationIn()
	{
		render.sprite = sprite;
		AnimationOut ();
	}

	public void AnimationOut(){
		Holoville.HOTween.TweenParms params_ = new Holoville.HOTween.TweenParms();
		params_.Prop("localScale", Vector3.one);
		params_.Ease (type);
		params_.OnComplete (_endAnimationIn);
		Holoville.HOTween.HOTween.To (transform, 0.5f, params_);
	}

}
