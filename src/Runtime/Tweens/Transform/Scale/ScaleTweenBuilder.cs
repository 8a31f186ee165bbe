/*
 * Fluent builder that fills one ScaleTweenData and hands it to a ScaleTween. Do builds and runs in
 * a single call. The ease starts as Linear until a SetEase overload changes it.
 */
using UnityEngine;
namespace Mosaic.TweenActions
{
	public class ScaleTweenBuilder
	{
		readonly ScaleTweenData _data = new ScaleTweenData();

		public ScaleTweenBuilder()
		{
			_data.Ease = TweenEase.Linear;
		}

		public ScaleTweenBuilder SetTarget(Transform target)
		{
			_data.Target = target;
			return this;
		}

		public ScaleTweenBuilder SetStartScale(Vector3 scale)
		{
			_data.StartScale = scale;
			return this;
		}

		public ScaleTweenBuilder SetEndScale(Vector3 scale)
		{
			_data.EndScale = scale;
			return this;
		}

		public ScaleTweenBuilder SetDuration(float duration)
		{
			_data.Duration = duration;
			return this;
		}

		public ScaleTweenBuilder SetEase(TweenEase ease)
		{
			_data.Ease = ease;
			return this;
		}

		public ScaleTweenBuilder SetEase(AnimationCurve ease)
		{
			// Supplying a curve switches the ease to Custom, so runners use the curve instead of
			// the enum mapping.
			_data.Ease = TweenEase.Custom;
			_data.CustomEase = ease;
			return this;
		}

		public ScaleTween Build()
		{
			// The builder's own data object is passed, not a copy, so later setter calls also
			// change tweens that were already built.
			return new ScaleTween().SetData(_data);
		}

		public Handles.ITweenHandle Do()
		{
			return Build().Do();
		}
	}
}
