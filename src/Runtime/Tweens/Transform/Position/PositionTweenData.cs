/*
 * Plain mutable settings for one position tween, read by the runner's RunPositionTween.
 */
using UnityEngine;
namespace Mosaic.TweenActions
{
	public class PositionTweenData
	{
		public Transform Target;
		public bool IsLocal;
		public Vector3 StartPosition;
		public Vector3 EndPosition;
		public float Duration;
		public TweenEase Ease;
		public AnimationCurve CustomEase;
	}
}
