// Stand-in for LitMotion, which no registry serves: only what LitMotionTweenRunner, LitMotionTweenHandle and
// LitMotionEaseConvertExtensions call. A motion runs from its start value to its end value once it is bound,
// starting on the stand-in frame loop's next frame (PlayerLoop.cs).
using System;
using System.Collections;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;

namespace LitMotion
{
    public enum Ease
    {
        Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic, InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo, InCirc, OutCirc, InOutCirc, InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack, InBounce, OutBounce, InOutBounce, CustomAnimationCurve
    }

    public static class LMotion
    {
        public static MotionBuilder<Vector3> Create(Vector3 from, Vector3 to, float duration) => new MotionBuilder<Vector3>(from, to, duration, Playback.Lerp);

        public static MotionBuilder<Color> Create(Color from, Color to, float duration) => new MotionBuilder<Color>(from, to, duration, Playback.Lerp);

        public static MotionBuilder<float> Create(float from, float to, float duration) => new MotionBuilder<float>(from, to, duration, Playback.Lerp);
    }

    public sealed class MotionBuilder<T>
    {
        readonly T _from;
        readonly T _to;
        readonly float _duration;
        readonly Func<T, T, float, T> _lerp;
        string _ease = "Linear";
        AnimationCurve _curve;

        internal MotionBuilder(T from, T to, float duration, Func<T, T, float, T> lerp)
        {
            _from = from;
            _to = to;
            _duration = duration;
            _lerp = lerp;
        }

        public MotionBuilder<T> WithEase(Ease ease)
        {
            _ease = ease.ToString();
            _curve = null;
            return this;
        }

        public MotionBuilder<T> WithEase(AnimationCurve curve)
        {
            _curve = curve;
            return this;
        }

        public MotionHandle Bind(Action<T> setter) =>
            new MotionHandle(new Playback(_duration, Playback.From(() => _from, setter, _to, _lerp), _ease, _curve));
    }

    /// <summary>
    /// A class in this stub, while LitMotion's MotionHandle is a struct, so here copies of a handle
    /// share one object and a handle can be null.
    /// </summary>
    public sealed class MotionHandle
    {
        readonly Playback _playback;
        readonly TaskCompletionSource<bool> _ended = new TaskCompletionSource<bool>();

        internal MotionHandle(Playback playback)
        {
            _playback = playback;
            playback.Completed += () => _ended.TrySetResult(true);
            playback.Killed += () => _ended.TrySetCanceled();
        }

        public bool IsActive() => _playback.IsActive;

        public void Cancel() => _playback.Kill();

        public void Complete() => _playback.Complete();

        public Task ToAwaitable() => _ended.Task;

        public IEnumerator ToYieldInstruction()
        {
            while (IsActive())
                yield return null;
        }
    }
}

namespace LitMotion.Extensions
{
    public static class MotionBuilderExtensions
    {
        public static MotionHandle BindToPosition(this MotionBuilder<Vector3> builder, Transform transform) => builder.Bind(value => transform.position = value);

        public static MotionHandle BindToLocalPosition(this MotionBuilder<Vector3> builder, Transform transform) => builder.Bind(value => transform.localPosition = value);

        public static MotionHandle BindToEulerAngles(this MotionBuilder<Vector3> builder, Transform transform) => builder.Bind(value => transform.eulerAngles = value);

        public static MotionHandle BindToLocalEulerAngles(this MotionBuilder<Vector3> builder, Transform transform) => builder.Bind(value => transform.localEulerAngles = value);

        public static MotionHandle BindToLocalScale(this MotionBuilder<Vector3> builder, Transform transform) => builder.Bind(value => transform.localScale = value);

        public static MotionHandle BindToColor(this MotionBuilder<Color> builder, SpriteRenderer renderer) => builder.Bind(value => renderer.color = value);

        public static MotionHandle BindToColor(this MotionBuilder<Color> builder, Graphic graphic) => builder.Bind(value => graphic.color = value);
    }
}
