using UnityEngine;
using Holoville.HOTween;

/// <summary>
/// Base of the objects that tween themselves with HOTween, with the ease they use.
/// </summary>
public class HoTweenObject : MonoBehaviour {
	public EaseType type = EaseType.EaseOutBack;
}
