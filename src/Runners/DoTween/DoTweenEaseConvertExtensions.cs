/*
 * Converts the library's TweenEase into DOTween's Ease so the DOTween runner can pass preset eases
 * to SetEase. Each member maps to the DOTween ease of the same name, and Custom maps to DOTween's
 * internal custom marker.
 */
using System;
using DG.Tweening;

namespace Mosaic.TweenActions.Runners.DoTween
{
    public static class DoTweenEaseConvertExtensions
    {
        /// <summary>
        /// Matches by member, not by number, because TweenEase uses its own values (-1, 10, 20 and
        /// so on). A value outside the enum, such as (TweenEase)15, reaches the discard arm and
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public static Ease ToDoTweenEase(this TweenEase ease)
        {
            // DoTweenRunner sends Custom here only from RunFloatTween when CustomEase is null. The
            // other Run methods apply CustomEase directly when the ease is Custom.
            return ease switch
            {
                TweenEase.Custom => Ease.INTERNAL_Custom,
                TweenEase.Linear => Ease.Linear,
                TweenEase.InSine => Ease.InSine,
                TweenEase.OutSine => Ease.OutSine,
                TweenEase.InOutSine => Ease.InOutSine,
                TweenEase.InQuad => Ease.InQuad,
                TweenEase.OutQuad => Ease.OutQuad,
                TweenEase.InOutQuad => Ease.InOutQuad,
                TweenEase.InCubic => Ease.InCubic,
                TweenEase.OutCubic => Ease.OutCubic,
                TweenEase.InOutCubic => Ease.InOutCubic,
                TweenEase.InQuart => Ease.InQuart,
                TweenEase.OutQuart => Ease.OutQuart,
                TweenEase.InOutQuart => Ease.InOutQuart,
                TweenEase.InQuint => Ease.InQuint,
                TweenEase.OutQuint => Ease.OutQuint,
                TweenEase.InOutQuint => Ease.InOutQuint,
                TweenEase.InExpo => Ease.InExpo,
                TweenEase.OutExpo => Ease.OutExpo,
                TweenEase.InOutExpo => Ease.InOutExpo,
                TweenEase.InCirc => Ease.InCirc,
                TweenEase.OutCirc => Ease.OutCirc,
                TweenEase.InOutCirc => Ease.InOutCirc,
                TweenEase.InElastic => Ease.InElastic,
                TweenEase.OutElastic => Ease.OutElastic,
                TweenEase.InOutElastic => Ease.InOutElastic,
                TweenEase.InBack => Ease.InBack,
                TweenEase.OutBack => Ease.OutBack,
                TweenEase.InOutBack => Ease.InOutBack,
                TweenEase.InBounce => Ease.InBounce,
                TweenEase.OutBounce => Ease.OutBounce,
                TweenEase.InOutBounce => Ease.InOutBounce,
                _ => throw new ArgumentOutOfRangeException(nameof(ease), ease, null)
            };
        }
    }
}
