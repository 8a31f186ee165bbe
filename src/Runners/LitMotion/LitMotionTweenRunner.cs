/*
 * Turns the library's tween data objects into running LitMotion motions and wraps each
 * MotionHandle in a LitMotionTweenHandle. Every method follows one pattern: create a builder from
 * start to end over Duration, pick the ease, bind the builder to a target property, then wrap the
 * resulting handle. A Custom ease uses the data's AnimationCurve; any other value goes through
 * ToLitMotionEase.
 */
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
            var builder = LMotion
                .Create(data.StartPosition, data.EndPosition, data.Duration);

            if (data.Ease == TweenEase.Custom)
            {
                builder.WithEase(data.CustomEase);
            }
            else
            {
                builder.WithEase(data.Ease.ToLitMotionEase());
            }

            // IsLocal chooses between localPosition and world position, and the start and end
            // values are read in that same space.
            var handle = data.IsLocal
                ? builder.BindToLocalPosition(data.Target)
                : builder.BindToPosition(data.Target);

            return new LitMotionTweenHandle(handle);
        }

        public ITweenHandle RunRotationTween(RotationTweenData data)
        {
            var builder = LMotion
                .Create(data.StartRotation, data.EndRotation, data.Duration);
            
            if (data.Ease == TweenEase.Custom)
            {
                builder.WithEase(data.CustomEase);
            }
            else
            {
                builder.WithEase(data.Ease.ToLitMotionEase());
            }

            // Rotations are bound as Euler angle vectors, so start and end are interpolated per
            // component in degrees.
            var handle = data.IsLocal
                ? builder.BindToLocalEulerAngles(data.Target)
                : builder.BindToEulerAngles(data.Target);

            return new LitMotionTweenHandle(handle);
        }

        public ITweenHandle RunScaleTween(ScaleTweenData data)
        {
            var builder = LMotion
                .Create(data.StartScale, data.EndScale, data.Duration);
                
            if (data.Ease == TweenEase.Custom)
            {
                builder.WithEase(data.CustomEase);
            }
            else
            {
                builder.WithEase(data.Ease.ToLitMotionEase());
            }

            // Scale offers no IsLocal choice; it always drives localScale.
            var handle = builder.BindToLocalScale(data.Target);
            return new LitMotionTweenHandle(handle);
        }

        public ITweenHandle RunColorTween(ColorTweenData data)
        {
            // A null StartColor means the tween starts from the target's current color. That color
            // comes from the Graphic when one is assigned, otherwise from the SpriteRenderer.
            // Unity's object truth test treats a destroyed Graphic as absent.
            var startColor = data.StartColor ?? (data.TargetGraphic ? data.TargetGraphic.color : data.TargetSpriteRenderer.color);

            var builder = LMotion
                .Create(startColor, data.EndColor, data.Duration);
            
            if (data.Ease == TweenEase.Custom)
            {
                builder.WithEase(data.CustomEase);
            }
            else
            {
                builder.WithEase(data.Ease.ToLitMotionEase());
            }

            var handle = data.TargetGraphic
                ? builder.BindToColor(data.TargetGraphic)
                : builder.BindToColor(data.TargetSpriteRenderer);

            return new LitMotionTweenHandle(handle);
        }

        public ITweenHandle RunAlphaTween(AlphaTweenData data)
        {
            MotionHandle handle;
            
            // Without a CanvasGroup, alpha is tweened through the full color of the Graphic or
            // SpriteRenderer. With one, the group's alpha float is tweened directly.
            if (data.TargetCanvasGroup == false)
            {
                var startColor = data.TargetGraphic ? data.TargetGraphic.color : data.TargetSpriteRenderer.color;
                var start = startColor.SetAlpha(data.StartAlpha ?? startColor.a);
                // The end color is built from start, so the RGB channels stay at the start color
                // and only alpha moves. For example, a start of (1, 0, 0, 0.5) with EndAlpha 0
                // tweens to (1, 0, 0, 0).
                var end = start.SetAlpha(data.EndAlpha);

                var builder = LMotion.Create(start, end, data.Duration);
                
                if (data.Ease == TweenEase.Custom)
                {
                    builder.WithEase(data.CustomEase);
                }
                else
                {
                    builder.WithEase(data.Ease.ToLitMotionEase());
                }
            
                handle = data.TargetGraphic
                    ? builder.BindToColor(data.TargetGraphic)
                    : builder.BindToColor(data.TargetSpriteRenderer);
            }
            else
            {
                // A null StartAlpha starts from the group's current alpha.
                var builder = LMotion.Create(data.StartAlpha ?? data.TargetCanvasGroup.alpha, data.EndAlpha, data.Duration);
                
                if (data.Ease == TweenEase.Custom)
                {
                    builder.WithEase(data.CustomEase);
                }
                else
                {
                    builder.WithEase(data.Ease.ToLitMotionEase());
                }

                handle = builder.Bind(value => data.TargetCanvasGroup.alpha = value);
            }

            return new LitMotionTweenHandle(handle);
        }

        public ITweenHandle RunFloatTween(FloatTweenData data)
        {
            var builder = LMotion
                .Create(data.StartValue, data.EndValue, data.Duration);
            
            // Here Custom takes the curve path only when a curve is set. Otherwise ToLitMotionEase
            // maps Custom to CustomAnimationCurve.
            if (data.Ease == TweenEase.Custom && data.CustomEase != null)
            {
                builder.WithEase(data.CustomEase);
            }
            else
            {
                builder.WithEase(data.Ease.ToLitMotionEase());
            }

            var handle = builder
                .Bind(value =>
                {
                    // Each update writes the current value back into StartValue, so the data
                    // object follows the live value, and running the same data again starts where
                    // the motion last stood. Setter, when present, then receives the same value.
                    data.StartValue = value;
                    data.Setter?.Invoke(value);
                });

            return new LitMotionTweenHandle(handle);
        }
    }
}
