/*
 * Fluent builder that fills one RotationTweenData and hands it to a RotationTween. Do builds and
 * runs in a single call. The ease starts as Linear until a SetEase overload changes it.
 */
using UnityEngine;
namespace Mosaic.TweenActions
{
	public class RotationTweenBuilder
	{
		readonly RotationTweenData _data = new RotationTweenData();

		public RotationTweenBuilder()
		{
			_data.Ease = TweenEase.Linear;
		}

		public RotationTweenBuilder SetTarget(Transform target)
		{
			_data.Target = target;
			return this;
		}

		public RotationTweenBuilder SetIsLocal(bool isLocal)
		{
			_data.IsLocal = isLocal;
			return this;
		}

		public RotationTweenBuilder SetStartRotation(Vector3 rotation)
		{
			_data.StartRotation = rotation;
			return this;
		}

		public RotationTweenBuilder SetEndRotation(Vector3 rotation)
		{
			_data.EndRotation = rotation;
			return this;
		}

		public RotationTweenBuilder SetDuration(float duration)
		{
			_data.Duration = duration;
			return this;
		}

		public RotationTweenBuilder SetEase(TweenEase ease)
		{
			_data.Ease = ease;
			return this;
		}

		public RotationTweenBuilder SetEase(AnimationCurve ease)
		{
			// Supplying a curve switches the ease to Custom, so runners use the curve instead of
			// the enum mapping.
			_data.Ease = TweenEase.Custom;
			_data.CustomEase = ease;
			return this;
		}

		public RotationTween Build()
		{
			// The builder's own data object is passed, not a copy, so setters called afterwards
			// also change tweens that were already built.
			return new RotationTween().SetData(_data);
		}

		public Handles.ITweenHandle Do()
		{
			return Build().Do();
		}
	}
}
