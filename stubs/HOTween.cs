// Replacement for the HOTween tween library: each tween is a behaviour that the frame step advances.
using UnityEngine;

namespace Holoville.HOTween {
	public enum EaseType { Linear, EaseOutBounce }

	public class TweenParms {
		internal string name;
		internal Vector3 to;
		internal EaseType ease;
		public TweenParms Prop(string name, Vector3 value) { this.name = name; to = value; return this; }
		public TweenParms Ease(EaseType type) { ease = type; return this; }
	}

	public class HOTween : MonoBehaviour {
		System.Func<bool> step;
		public static void Init() { }
		/// <summary>
		/// Unlike HOTween, whose To returns a Tweener and handles properties and many value types,
		/// this returns nothing and tweens only a public Vector3 field.
		/// </summary>
		public static void To(object target, float duration, TweenParms p) {
			float start = Time.time;
			var f = target.GetType().GetField(p.name);
			var from = (Vector3)f.GetValue(target);
			new GameObject().AddComponent<HOTween>().step = () => {
				float t = (Time.time - start) / duration;
				f.SetValue(target, t < 1 ? Vector3.Lerp(from, p.to, p.ease == EaseType.EaseOutBounce ? Bounce(t) : t) : p.to);
				return t >= 1;
			};
		}
		static float Bounce(float t) {
			float k = 7.5625f, d = 2.75f;
			return t < 1 / d ? k * t * t : t < 2 / d ? k * (t -= 1.5f / d) * t + .75f : t < 2.5f / d ? k * (t -= 2.25f / d) * t + .9375f : k * (t -= 2.625f / d) * t + .984375f;
		}
		void Update() { if (step()) Destroy(gameObject); }
	}
}
