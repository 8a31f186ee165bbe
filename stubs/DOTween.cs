// Stand-in for DOTween (DG.Tweening), which no registry serves: only what DoTweenRunner and DoTweenHandle call.
// A tween is made at once and starts on the stand-in frame loop's next frame (PlayerLoop.cs), from the value its
// target has then; the calls on a tween take a null or ended tween and do nothing. A tween keeps one complete and one kill
// callback: a later OnComplete or OnKill replaces the earlier, as DoTweenHandle sets IsCompleted again in its second one.
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    /// <summary>
    /// Unlike DOTween's Ease, this enum has no Unset, Flash, InFlash, OutFlash, InOutFlash or
    /// INTERNAL_Zero, and puts INTERNAL_Custom first, so its numeric values don't match DOTween's
    /// and only the names carry over.
    /// </summary>
    public enum Ease
    {
        INTERNAL_Custom, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic, InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo, InCirc, OutCirc, InOutCirc, InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack, InBounce, OutBounce, InOutBounce
    }

    public class Tween
    {
        internal readonly Playback Playback;

        /// <summary>
        /// Every tween of this stub starts with the Linear ease, while DOTween's default ease is
        /// OutQuad unless its settings change it.
        /// </summary>
        internal Tween(float duration, Func<Action<float>> start)
        {
            Playback = new Playback(duration, start);
        }
    }

    public static class DOTween
    {
        public static Tween To(Func<float> getter, Action<float> setter, float endValue, float duration) =>
            new Tween(duration, Playback.From(getter, setter, endValue, Playback.Lerp));
    }

    public static class TweenExtensions
    {
        public static Tween DOMove(this Transform target, Vector3 endValue, float duration) =>
            new Tween(duration, Playback.From(() => target.position, value => target.position = value, endValue, Playback.Lerp));

        public static Tween DOLocalMove(this Transform target, Vector3 endValue, float duration) =>
            new Tween(duration, Playback.From(() => target.localPosition, value => target.localPosition = value, endValue, Playback.Lerp));

        public static Tween DORotate(this Transform target, Vector3 endValue, float duration) =>
            new Tween(duration, Playback.From(() => target.eulerAngles, value => target.eulerAngles = value, endValue, Playback.Lerp));

        public static Tween DOLocalRotate(this Transform target, Vector3 endValue, float duration) =>
            new Tween(duration, Playback.From(() => target.localEulerAngles, value => target.localEulerAngles = value, endValue, Playback.Lerp));

        public static Tween DOScale(this Transform target, Vector3 endValue, float duration) =>
            new Tween(duration, Playback.From(() => target.localScale, value => target.localScale = value, endValue, Playback.Lerp));

        public static Tween DOColor(this SpriteRenderer target, Color endValue, float duration) =>
            new Tween(duration, Playback.From(() => target.color, value => target.color = value, endValue, Playback.Lerp));

        public static Tween DOColor(this Graphic target, Color endValue, float duration) =>
            new Tween(duration, Playback.From(() => target.color, value => target.color = value, endValue, Playback.Lerp));

        public static T SetEase<T>(this T tween, Ease ease) where T : Tween
        {
            if (tween != null)
            {
                tween.Playback.Ease = ease.ToString();
                tween.Playback.Curve = null;
            }
            return tween;
        }

        public static T SetEase<T>(this T tween, AnimationCurve curve) where T : Tween
        {
            if (tween != null)
                tween.Playback.Curve = curve;
            return tween;
        }

        public static T OnComplete<T>(this T tween, Action action) where T : Tween
        {
            if (tween != null)
                tween.Playback.Completed = action;
            return tween;
        }

        public static T OnKill<T>(this T tween, Action action) where T : Tween
        {
            if (tween != null)
                tween.Playback.Killed = action;
            return tween;
        }

        public static void Kill(this Tween tween, bool complete = false)
        {
            if (complete)
                tween?.Playback.Complete();
            else
                tween?.Playback.Kill();
        }

        public static void Complete(this Tween tween) => tween?.Playback.Complete();

        public static IEnumerator WaitForCompletion(this Tween tween)
        {
            while (tween != null && tween.Playback.IsActive)
                yield return null;
        }
    }
}
