/*
 * On Start, spawns a star half a unit above itself. It then uses HOTween to shrink its scale to
 * zero over half a second, swaps in sprite when the shrink completes, and tweens the scale back to
 * one.
 */
using UnityEngine;
using Holoville.HOTween;

public class tugiayani : MonoBehaviour {
	public Sprite sprite;
	public GameObject star;
	private SpriteRenderer render;
	/// <summary>
	/// Ease used by both tweens.
	/// </summary>
	public EaseType type = EaseType.EaseInOutBack;

	// Use this for initialization
	void Start(){
		render = GetComponent<SpriteRenderer> ();
		change ();
	}

	public void change(){
		Instantiate(star,transform.position + Vector3.up * 0.5f,Quaternion.identity);
		AnimationIn ();
	}

	public void AnimationIn(){
		TweenParms parm = new TweenParms();
		parm.Prop("localScale", Vector3.zero);
		parm.Ease(type);
		parm.OnComplete (_endAnimationIn);
		HOTween.To (transform, 0.5f, parm);
	}

	void _endAnimationIn()
	{
		render.sprite = sprite;
		AnimationOut ();
	}

	public void AnimationOut(){
		TweenParms parm = new TweenParms();
		parm.Prop("localScale", Vector3.one);
		parm.Ease (type);
		parm.OnComplete (_endAnimationIn);
		HOTween.To (transform, 0.5f, parm);
	}

}
