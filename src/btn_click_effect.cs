/*
 * Scales a clicked object up to 1.2 and back to 1, each half taking timeEffect/2, then calls the
 * subclass's OnClicked.
 */
using UnityEngine;
using Holoville.HOTween;

public abstract class btn_click_effect : HoTweenObject {

	private bool isClick;
	
	public float timeEffect = 0.5f;
	
	public abstract void OnClicked();
	
	void OnMouseDown(){
		
		// Presses during the animation are ignored until _EndAnimation clears the flag.
		if(!isClick)
		{
			isClick = true;
			AnimationOut();
		}
	}
	
	public void AnimationOut(){
		TweenParms p = new TweenParms();
		p.Prop("localScale",new Vector3(1.2f,1.2f,1));
		p.Ease(type);
		p.OnComplete(_endAnimationOut);
		HOTween.To(transform,timeEffect/2,p);
	}
	
	void _endAnimationOut(){
		TweenParms p = new TweenParms();
		p.Prop("localScale",new Vector3(1f,1f,1));
		p.Ease(type);
		p.OnComplete(_EndAnimation);
		HOTween.To(transform,timeEffect/2,p);
	}
	
	void _EndAnimation(){
		isClick = false;
		OnClicked();
	}
}
