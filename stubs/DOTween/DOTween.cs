// Stand-in for DOTween, the tween library behind the colour blinks: a tween reaches its end value
// at once, and killing one (even one that never started) does nothing more.
using UnityEngine;

namespace DG.Tweening {

	public class Tween {
	}

	public static class ShortcutExtensions {
		public static Tween DOColor(this SpriteRenderer target, Color endValue, float duration) {
			target.color = endValue;
			return new Tween();
		}
	}

	public static class TweenExtensions {
		public static void Kill(this Tween t, bool complete = false) {
		}
	}
}
