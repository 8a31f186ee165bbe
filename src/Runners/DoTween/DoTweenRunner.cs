using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using Mosaic.TweenActions.Extensions;
using Mosaic.TweenActions.Handles;

namespace Mosaic.TweenActions.Runners.DoTween
{
    public class DoTweenRunner : ITweenRunner
    {
        public ITweenHandle RunPositionTween(PositionTweenData data)
        {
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
            var tween = data.Target.DOScale(data.EndScale, data.Duration);

            if (data.Ease == TweenEase.Custom)
                tween.SetEase(data.CustomEase);
            else
                tween.SetEase(data.Ease.ToDoTweenEase());

            return new DoTweenHandle(tween);
        }

        public ITweenHandle RunColorTween(ColorTweenData data)
        {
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
            Tween tween = !data.TargetSpriteRenderer
                ? data.TargetGraphic?.DOColor(data.TargetGraphic.color.SetAlpha(data.EndAlpha), data.Duration)
                : data.TargetSpriteRenderer.DOColor(data.TargetSpriteRenderer.color.SetAlpha(data.EndAlpha), data.Duration);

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
