// Stand-in for the HOTween tween library (Holoville.HOTween), which no registry serves: HOTween.To
// really tweens the named Vector3 properties on the engine's clock, then calls OnComplete. One
// smooth curve stands for every ease.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween
{
	public enum EaseType { Linear, EaseOutBack, EaseInOutBack }

	public class TweenParms
	{
		internal Dictionary<string, Vector3> props = new Dictionary<string, Vector3> ();
		internal Action onComplete;

		public TweenParms Prop (string property, object endValue) { props [property] = (Vector3)endValue; return this; }
		public TweenParms Ease (EaseType easeType) { return this; }
		public TweenParms OnComplete (Action function) { onComplete = function; return this; }
	}

	public static class HOTween
	{
		static Updater updater;

		public static void To (object target, float duration, TweenParms parms)
		{
			if (updater == null) {
				var g = new GameObject ("HOTween");
				UnityEngine.Object.DontDestroyOnLoad (g);
				updater = g.AddComponent<Updater> ();
			}
			var props = parms.props.Select (p => target.GetType ().GetProperty (p.Key)).ToList ();
			updater.tweens.Add (new Tween { target = target, duration = duration, props = props, from = props.Select (p => (Vector3)p.GetValue (target)).ToList (), to = parms.props.Values.ToList (), onComplete = parms.onComplete });
		}

		class Tween
		{
			public object target;
			public float duration, elapsed;
			public List<PropertyInfo> props;
			public List<Vector3> from, to;
			public Action onComplete;
		}

		class Updater : MonoBehaviour
		{
			public List<Tween> tweens = new List<Tween> ();

			void Update ()
			{
				foreach (Tween t in tweens.ToList ()) {
					if (t.target is UnityEngine.Object o && o == null) {
						tweens.Remove (t);
						continue;
					}
					t.elapsed += Time.deltaTime;
					float k = Math.Min (1, t.elapsed / t.duration);
					for (int i = 0; i < t.props.Count; i++) t.props [i].SetValue (t.target, Vector3.Lerp (t.from [i], t.to [i], k * k * (3 - 2 * k)));
					if (k < 1) continue;
					tweens.Remove (t);
					t.onComplete?.Invoke ();
				}
			}
		}
	}
}
