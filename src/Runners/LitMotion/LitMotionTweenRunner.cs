using Mosaic.TweenActions.Handles;
using Mosaic.TweenActions.Runners;
using Mosaic.TweenActions.Extensions;

namespace Mosaic.TweenActions.Runners.LitMotion
{
    using global::LitMotion;
    using global::LitMotion.Extensions;

    public class LitMotionTweenRunner : ITweenRunner
    {
        public ITweenHandle RunPositionTween(PositionTweenData data)
        {
            var seq = LMotion
                .Create(data.StartPosition, data.EndPosition, data.Duration);

            if (data.Ease == TweenEase.Custom)
            {
                seq.WithEase(data.CustomEase);
            }
            else
            {
                seq.WithEase(data.Ease.ToLitMotionEase());
            }

            var handle = data.IsLocal
                ? seq.BindToLocalPosition(data.Target)
                : seq.BindToPosition(data.Target);

            return new LitMotionTweenHandle(handle);
        }

        public ITweenHandle RunRotationTween(RotationTweenData data)
        {
            var seq = LMotion
                .Create(data.StartRotation, data.EndRotation, data.Duration);
            
            if (data.Ease == TweenEase.Custom)
            {
                seq.WithEase(data.CustomEase);
            }
            else
            {
                seq.WithEase(data.Ease.ToLitMotionEase());
            }

            var handle = data.IsLocal
                ? seq.BindToLocalEulerAngles(data.Target)
                : seq.BindToEulerAngles(data.Target);

            return new LitMotionTweenHandle(handle);
        }

        public ITweenHandle RunScaleTween(ScaleTweenData data)
        {
            var seq = LMotion
                .Create(data.StartScale, data.EndScale, data.Duration);
                
            if (data.Ease == TweenEase.Custom)
            {
                seq.WithEase(data.CustomEase);
            }
            else
            {
                seq.WithEase(data.Ease.ToLitMotionEase());
            }

            var handle = seq.BindToLocalScale(data.Target);
            return new LitMotionTweenHandle(handle);
        }

        public ITweenHandle RunColorTween(ColorTweenData data)
        {
            var startColor = data.StartColor ?? (data.TargetGraphic ? data.TargetGraphic.color : data.TargetSpriteRenderer.color);

            var seq = LMotion
                .Create(startColor, data.EndColor, data.Duration);
            
            if (data.Ease == TweenEase.Custom)
            {
                seq.WithEase(data.CustomEase);
            }
            else
            {
                seq.WithEase(data.Ease.ToLitMotionEase());
            }

            var handle = data.TargetGraphic
                ? seq.BindToColor(data.TargetGraphic)
                : seq.BindToColor(data.TargetSpriteRenderer);

            return new LitMotionTweenHandle(handle);
        }

        public ITweenHandle RunAlphaTween(AlphaTweenData data)
        {
            MotionHandle handle;
            
            if (data.TargetCanvasGroup == false)
            {
                var startColor = data.TargetGraphic ? data.TargetGraphic.color : data.TargetSpriteRenderer.color;
                var start = startColor.SetAlpha(data.StartAlpha ?? startColor.a);
                var end = start.SetAlpha(data.EndAlpha);

                var seq = LMotion.Create(start, end, data.Duration);
                
                if (data.Ease == TweenEase.Custom)
                {
                    seq.WithEase(data.CustomEase);
                }
                else
                {
                    seq.WithEase(data.Ease.ToLitMotionEase());
                }
            
                handle = data.TargetGraphic
                    ? seq.BindToColor(data.TargetGraphic)
                    : seq.BindToColor(data.TargetSpriteRenderer);
            }
            else
            {
                var seq = LMotion.Create(data.StartAlpha ?? data.TargetCanvasGroup.alpha, data.EndAlpha, data.Duration);
                
                if (data.Ease == TweenEase.Custom)
                {
                    seq.WithEase(data.CustomEase);
                }
                else
                {
                    seq.WithEase(data.Ease.ToLitMotionEase());
                }

                handle = seq.Bind(value => data.TargetCanvasGroup.alpha = value);
            }

            return new LitMotionTweenHandle(handle);
        }

        public ITweenHandle RunFloatTween(FloatTweenData data)
        {
            var seq = LMotion
                .Create(data.StartValue, data.EndValue, data.Duration);
            
            if (data.Ease == TweenEase.Custom && data.CustomEase != null)
            {
                seq.WithEase(data.CustomEase);
            }
            else
            {
                seq.WithEase(data.Ease.ToLitMotionEase());
            }

            var handle = seq
                .Bind(value =>
                {
                    data.StartValue = value;
                    data.Setter?.Invoke(value);
                });

            return new LitMotionTweenHandle(handle);
        }
    }
}
