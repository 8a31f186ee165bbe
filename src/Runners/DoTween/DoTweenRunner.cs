/*
 * Plays tween data through DOTween. Each Run method snaps the target to its start value when one
 * is given, then creates the matching DOTween tween toward the end value over Duration. It sets
 * either the data's CustomEase or the converted preset ease, and wraps the tween in a
 * DoTweenHandle. The float tween also writes its progress back into its data.
 */
using DG.Tweening;
using Mosaic.TweenActions.Extensions;
using Mosaic.TweenActions.Handles;

namespace Mosaic.TweenActions.Runners.DoTween
{
    public class DoTweenRunner : ITweenRunner
    {
        public ITweenHandle RunPositionTween(PositionTweenData data)
        {
            // The snap makes the tween run from StartPosition rather than from the transform's
            // current spot. IsLocal picks local or world space for both the snap and the move.
            if (data.IsLocal)
                data.Target.localPosition = data.StartPosition;
            else
                data.Target.position = data.StartPosition;

            var tween = data.IsLocal
                ? data.Target.DOLocalMove(data.EndPosition, data.Duration)
                : data.Target.DOMove(data.EndPosition, data.Duration);

            if (data.Ease == TweenEase.Custom)
                tween.SetEase(data.CustomEase);
            else
                tween.SetEase(data.Ease.ToDoTweenEase());

            return new DoTweenHandle(tween);
        }

        public ITweenHandle RunRotationTween(RotationTweenData data)
        {
            if (data.IsLocal)
                data.Target.localEulerAngles = data.StartRotation;
            else
                data.Target.eulerAngles = data.StartRotation;

            var tween = data.IsLocal
                ? data.Target.DOLocalRotate(data.EndRotation, data.Duration)
                : data.Target.DORotate(data.EndRotation, data.Duration);

            if (data.Ease == TweenEase.Custom)
                tween.SetEase(data.CustomEase);
            else
                tween.SetEase(data.Ease.ToDoTweenEase());

            return new DoTweenHandle(tween);
        }

        public ITweenHandle RunScaleTween(ScaleTweenData data)
        {
            data.Target.localScale = data.StartScale;

            var tween = data.Target.DOScale(data.EndScale, data.Duration);

            if (data.Ease == TweenEase.Custom)
                tween.SetEase(data.CustomEase);
            else
                tween.SetEase(data.Ease.ToDoTweenEase());

            return new DoTweenHandle(tween);
        }

        public ITweenHandle RunColorTween(ColorTweenData data)
        {
            // With no StartColor, the tween starts from the current color. A SpriteRenderer, when
            // present, is used ahead of TargetGraphic for both the snap and the tween.
            if (data.StartColor.HasValue)
            {
                if (data.TargetSpriteRenderer)
                    data.TargetSpriteRenderer.color = data.StartColor.Value;
                else
                    data.TargetGraphic.color = data.StartColor.Value;
            }

            var tween = data.TargetSpriteRenderer
                ? data.TargetSpriteRenderer.DOColor(data.EndColor, data.Duration)
                : data.TargetGraphic.DOColor(data.EndColor, data.Duration);

            if (data.Ease == TweenEase.Custom)
                tween.SetEase(data.CustomEase);
            else
                tween.SetEase(data.Ease.ToDoTweenEase());

            return new DoTweenHandle(tween);
        }

        public ITweenHandle RunAlphaTween(AlphaTweenData data)
        {
            if (data.StartAlpha.HasValue)
            {
                // The start alpha goes to the first target present, in the order CanvasGroup,
                // SpriteRenderer, Graphic, and SetAlpha keeps the existing RGB.
                if (data.TargetCanvasGroup)
                    data.TargetCanvasGroup.alpha = data.StartAlpha.Value;
                else if (data.TargetSpriteRenderer)
                    data.TargetSpriteRenderer.color = data.TargetSpriteRenderer.color.SetAlpha(data.StartAlpha.Value);
                else if (data.TargetGraphic)
                    data.TargetGraphic.color = data.TargetGraphic.color.SetAlpha(data.StartAlpha.Value);
            }

            // The end color is read after the snap, so only alpha changes: for example, white with
            // EndAlpha 0.2 tweens toward (1,1,1,0.2).
            Tween tween = !data.TargetSpriteRenderer
                ? data.TargetGraphic?.DOColor(data.TargetGraphic.color.SetAlpha(data.EndAlpha), data.Duration)
                : data.TargetSpriteRenderer.DOColor(data.TargetSpriteRenderer.color.SetAlpha(data.EndAlpha), data.Duration);

            // When a CanvasGroup is present, its getter/setter alpha tween replaces the reference,
            // so it alone gets the ease and the handle.
            if (data.TargetCanvasGroup)
                tween = DOTween.To(() => data.TargetCanvasGroup.alpha,
                    alpha => data.TargetCanvasGroup.alpha = alpha, data.EndAlpha, data.Duration);

            if (data.Ease == TweenEase.Custom)
                tween.SetEase(data.CustomEase);
            else
                tween.SetEase(data.Ease.ToDoTweenEase());

            return new DoTweenHandle(tween);
        }

        public ITweenHandle RunFloatTween(FloatTweenData data)
        {
            // The setter stores each value in data.StartValue before calling Setter, so the data
            // holds the live value. From 0 to 10 linearly, both see 5 at the halfway point.
            var tween = DOTween.To(() => data.StartValue,
                value =>
                {
                    data.StartValue = value;
                    data.Setter?.Invoke(value);
                }, data.EndValue, data.Duration);

            if (data.Ease == TweenEase.Custom && data.CustomEase != null)
                tween.SetEase(data.CustomEase);
            else
                tween.SetEase(data.Ease.ToDoTweenEase());

            return new DoTweenHandle(tween);
        }
    }
}
