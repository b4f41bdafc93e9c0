/*
 * Keeps one Tween instance in a static field and scales any transform over one second with
 * HOTween.
 */
using UnityEngine;
using Holoville.HOTween;
public class Tween : MonoBehaviour {
	public static Tween current;
	void Start(){
		if (current == null){
			current = this;
		}else{
			Destroy (this.gameObject);
		}
	}

	public void ScaleTo(Transform trans, Vector3 scale, EaseType type){
		
		TweenParms parm = new TweenParms();
		parm.Prop ("localScale",scale);
		parm.Ease (type);
		// Duration is fixed at one second, and only the ease type varies.
		HOTween.To (trans,1,parm);
	}

}
