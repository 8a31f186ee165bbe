/*
 * Translates the library's own TweenEase enum into LitMotion's Ease enum, so runners can hand ease
 * settings straight to LitMotion builders. Each named curve maps to the LitMotion ease of the same
 * name. Custom maps to LitMotion's CustomAnimationCurve value.
 */
using System;

namespace Mosaic.TweenActions.Runners.LitMotion
{
    public static class LitMotionEaseConvertExtensions
    {
        /// <summary>
        /// The runner calls this whenever Ease is not Custom. For float tweens it also calls it
        /// when Custom is set but no curve was supplied.
        /// </summary>
        public static global::LitMotion.Ease ToLitMotionEase(this TweenEase ease)
        {
            // A value outside the listed members, such as an integer cast to TweenEase that names
            // no member, reaches the discard arm and throws ArgumentOutOfRangeException carrying
            // that value. Adding a member to TweenEase without an arm here makes every runner call
            // that uses it throw.
            return ease switch
            {
                TweenEase.Linear => global::LitMotion.Ease.Linear,
                TweenEase.InSine => global::LitMotion.Ease.InSine,
                TweenEase.OutSine => global::LitMotion.Ease.OutSine,
                TweenEase.InOutSine => global::LitMotion.Ease.InOutSine,
                TweenEase.InQuad => global::LitMotion.Ease.InQuad,
                TweenEase.OutQuad => global::LitMotion.Ease.OutQuad,
                TweenEase.InOutQuad => global::LitMotion.Ease.InOutQuad,
                TweenEase.InCubic => global::LitMotion.Ease.InCubic,
                TweenEase.OutCubic => global::LitMotion.Ease.OutCubic,
                TweenEase.InOutCubic => global::LitMotion.Ease.InOutCubic,
                TweenEase.InQuart => global::LitMotion.Ease.InQuart,
                TweenEase.OutQuart => global::LitMotion.Ease.OutQuart,
                TweenEase.InOutQuart => global::LitMotion.Ease.InOutQuart,
                TweenEase.InQuint => global::LitMotion.Ease.InQuint,
                TweenEase.OutQuint => global::LitMotion.Ease.OutQuint,
                TweenEase.InOutQuint => global::LitMotion.Ease.InOutQuint,
                TweenEase.InExpo => global::LitMotion.Ease.InExpo,
                TweenEase.OutExpo => global::LitMotion.Ease.OutExpo,
                TweenEase.InOutExpo => global::LitMotion.Ease.InOutExpo,
                TweenEase.InCirc => global::LitMotion.Ease.InCirc,
                TweenEase.OutCirc => global::LitMotion.Ease.OutCirc,
                TweenEase.InOutCirc => global::LitMotion.Ease.InOutCirc,
                TweenEase.InElastic => global::LitMotion.Ease.InElastic,
                TweenEase.OutElastic => global::LitMotion.Ease.OutElastic,
                TweenEase.InOutElastic => global::LitMotion.Ease.InOutElastic,
                TweenEase.InBack => global::LitMotion.Ease.InBack,
                TweenEase.OutBack => global::LitMotion.Ease.OutBack,
                TweenEase.InOutBack => global::LitMotion.Ease.InOutBack,
                TweenEase.InBounce => global::LitMotion.Ease.InBounce,
                TweenEase.OutBounce => global::LitMotion.Ease.OutBounce,
                TweenEase.InOutBounce => global::LitMotion.Ease.InOutBounce,
                TweenEase.Custom => global::LitMotion.Ease.CustomAnimationCurve,
                _ => throw new ArgumentOutOfRangeException(nameof(ease), ease, null)
            };
        }
    }
}
