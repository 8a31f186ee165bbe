/*
 * Plain mutable settings for one scale tween, read by RunScaleTween.
 */
using UnityEngine;
namespace Mosaic.TweenActions
{
	public class ScaleTweenData
	{
		public Transform Target;
		public Vector3 StartScale;
		public Vector3 EndScale;
		public float Duration;
		public TweenEase Ease;
		public AnimationCurve CustomEase;
	}
}
