/*
 * Fluent builder that fills one PositionTweenData and hands it to a PositionTween. Do builds and
 * runs in a single call. The ease starts as Linear until a SetEase overload changes it.
 */
using UnityEngine;
namespace Mosaic.TweenActions
{
	public class PositionTweenBuilder
	{
		readonly PositionTweenData _data = new PositionTweenData();

		public PositionTweenBuilder()
		{
			_data.Ease = TweenEase.Linear;
		}

		public PositionTweenBuilder SetTarget(Transform target)
		{
			_data.Target = target;
			return this;
		}

		public PositionTweenBuilder SetIsLocal(bool isLocal)
		{
			_data.IsLocal = isLocal;
			return this;
		}

		public PositionTweenBuilder SetStartPosition(Vector3 position)
		{
			_data.StartPosition = position;
			return this;
		}

		public PositionTweenBuilder SetEndPosition(Vector3 position)
		{
			_data.EndPosition = position;
			return this;
		}

		public PositionTweenBuilder SetDuration(float duration)
		{
			_data.Duration = duration;
			return this;
		}

		public PositionTweenBuilder SetEase(TweenEase ease)
		{
			_data.Ease = ease;
			return this;
		}

		public PositionTweenBuilder SetEase(AnimationCurve ease)
		{
			// Supplying a curve switches the ease to Custom, so runners use the curve instead of
			// the enum mapping.
			_data.Ease = TweenEase.Custom;
			_data.CustomEase = ease;
			return this;
		}

		public PositionTween Build()
		{
			// Build passes the builder's own data object rather than a copy, so setter calls made
			// afterwards also change tweens that were already built.
			return new PositionTween().SetData(_data);
		}

		public Handles.ITweenHandle Do()
		{
			return Build().Do();
		}
	}
}
