/*
 * Plain mutable settings for one rotation tween, read by the runner's RunRotationTween.
 */
using UnityEngine;
namespace Mosaic.TweenActions
{
	public class RotationTweenData
	{
		public Transform Target;
		public bool IsLocal;
		public Vector3 StartRotation;
		public Vector3 EndRotation;
		public float Duration;
		public TweenEase Ease;
		public AnimationCurve CustomEase;
	}
}
