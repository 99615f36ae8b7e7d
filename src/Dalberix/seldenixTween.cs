/*
 * Four easing curves, each giving b at t 0 and b + c when t equals d: sine out, sine in,
 * exponential out, and a bounce built from four parabolic arcs.
 */
using System;

namespace Dalberix {
	/// <summary>
	/// Easings of the popups: t the time, b the start value, c the change, d the duration.
	/// </summary>
	public static class seldenixTween {
		public static float SineEaseOut(float t, float b, float c, float d) {
			return c * (float)Math.Sin(t / d * (Math.PI / 2)) + b;
		}

		public static float SineEaseIn(float t, float b, float c, float d) {
			return -c * (float)Math.Cos(t / d * (Math.PI / 2)) + c + b;
		}

		public static float ExpoEaseOut(float t, float b, float c, float d) {
			// Returns the exact end value at t == d, because the formula would leave it c/1024
			// short there.
			return (t == d) ? b + c : c * (-(float)Math.Pow(2, -10 * t / d) + 1) + b;
		}

		public static float BounceEaseOut(float t, float b, float c, float d) {
			if ( (t /= d) < (1 / 2.75f) ) {
				return c * (7.5625f * t * t) + b;
			}
			else if ( t < (2 / 2.75f) ) {
				return c * (7.5625f * (t -= (1.5f / 2.75f)) * t + .75f) + b;
			}
			else if ( t < (2.5f / 2.75f) ) {
				return c * (7.5625f * (t -= (2.25f / 2.75f)) * t + .9375f) + b;
			}
			return c * (7.5625f * (t -= (2.625f / 2.75f)) * t + .984375f) + b;
		}
	}
}
