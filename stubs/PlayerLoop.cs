// Stand-in for the Unity engine's frame loop: a background thread that runs about 60 frames a second on real time,
// with no call from the game, and advances every running tween of the DOTween and LitMotion stand-ins.
// Playback is what those two share: a value driven from its start to its end over a duration, shaped by an ease.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace UnityEngine
{
    internal static class PlayerLoop
    {
        // Held through a frame and through every start, end and completion of a playback, so the game's
        // threads and the frame loop never move one value at once. Callbacks run under it and may start playbacks.
        internal static readonly object Gate = new object();
        static readonly List<Playback> Running = new List<Playback>();

        static PlayerLoop()
        {
            new Thread(Run) { IsBackground = true, Name = "Frame loop" }.Start();
        }

        internal static void Add(Playback playback)
        {
            lock (Gate)
                Running.Add(playback);
        }

        static void Run()
        {
            var clock = Stopwatch.StartNew();
            var last = clock.Elapsed;
            while (true)
            {
                Thread.Sleep(16);
                var now = clock.Elapsed;
                var deltaTime = (float)(now - last).TotalSeconds;
                last = now;
                lock (Gate)
                {
                    foreach (var playback in Running.ToArray())
                    {
                        try
                        {
                            playback.Step(deltaTime);
                        }
                        catch (Exception e)
                        {
                            Debug.LogError($"[Frame loop] A tween failed and is killed: {e.Message}");
                            playback.Kill();
                        }
                    }
                    Running.RemoveAll(playback => !playback.IsActive);
                }
            }
        }
    }

    internal sealed class Playback
    {
        readonly float _duration;
        readonly Func<Action<float>> _start;
        Action<float> _apply;
        float _elapsed;

        internal string Ease;
        internal AnimationCurve Curve;
        internal Action Completed;
        internal Action Killed;
        internal bool IsActive { get; private set; } = true;

        // start runs on the frame after this is made: it takes the start value and gives what applies an eased progress.
        internal Playback(float duration, Func<Action<float>> start, string ease = "Linear", AnimationCurve curve = null)
        {
            _duration = duration;
            _start = start;
            Ease = ease;
            Curve = curve;
            PlayerLoop.Add(this);
        }

        internal static Func<Action<float>> From<T>(Func<T> getter, Action<T> setter, T end, Func<T, T, float, T> lerp) =>
            () =>
            {
                var start = getter();
                return progress => setter(lerp(start, end, progress));
            };

        internal void Step(float deltaTime)
        {
            if (!IsActive)
                return;
            if (_apply == null)
            {
                _apply = _start();
                _apply(Evaluate(0f));
                return;
            }
            _elapsed += deltaTime;
            if (_elapsed >= _duration)
                Complete();
            else
                _apply(Evaluate(_elapsed / _duration));
        }

        internal void Complete()
        {
            lock (PlayerLoop.Gate)
            {
                if (!IsActive)
                    return;
                _apply ??= _start();
                _apply(Evaluate(1f));
                End(Completed);
            }
        }

        internal void Kill()
        {
            lock (PlayerLoop.Gate)
            {
                if (IsActive)
                    End(null);
            }
        }

        void End(Action completed)
        {
            IsActive = false;
            completed?.Invoke();
            Killed?.Invoke();
        }

        float Evaluate(float time) => Curve != null ? Curve.Evaluate(time) : time >= 1f ? 1f : Easing.Evaluate(Ease, time);

        internal static float Lerp(float from, float to, float progress) => from * (1 - progress) + to * progress;

        internal static Vector3 Lerp(Vector3 from, Vector3 to, float progress) =>
            new Vector3(Lerp(from.x, to.x, progress), Lerp(from.y, to.y, progress), Lerp(from.z, to.z, progress));

        internal static Color Lerp(Color from, Color to, float progress) =>
            new Color(Lerp(from.r, to.r, progress), Lerp(from.g, to.g, progress), Lerp(from.b, to.b, progress), Lerp(from.a, to.a, progress));
    }

    // The ease names of DOTween and LitMotion are alike: In, Out or InOut, then the curve's family.
    internal static class Easing
    {
        internal static float Evaluate(string ease, float time)
        {
            if (ease.StartsWith("InOut", StringComparison.Ordinal))
            {
                var family = ease.Substring(5);
                return time < 0.5f ? In(family, 2 * time) / 2 : 1 - In(family, 2 - 2 * time) / 2;
            }
            if (ease.StartsWith("Out", StringComparison.Ordinal))
                return 1 - In(ease.Substring(3), 1 - time);
            if (ease.StartsWith("In", StringComparison.Ordinal))
                return In(ease.Substring(2), time);
            return time;
        }

        static float In(string family, float t) => family switch
        {
            "Sine" => 1 - MathF.Cos(t * MathF.PI / 2),
            "Quad" => t * t,
            "Cubic" => t * t * t,
            "Quart" => t * t * t * t,
            "Quint" => t * t * t * t * t,
            "Expo" => t <= 0 ? 0 : MathF.Pow(2, 10 * t - 10),
            "Circ" => 1 - MathF.Sqrt(1 - t * t),
            "Back" => 2.70158f * t * t * t - 1.70158f * t * t,
            "Elastic" => t <= 0 || t >= 1 ? t : -MathF.Pow(2, 10 * t - 10) * MathF.Sin((10 * t - 10.75f) * 2 * MathF.PI / 3),
            "Bounce" => 1 - OutBounce(1 - t),
            _ => t
        };

        static float OutBounce(float t)
        {
            const float n = 7.5625f, d = 2.75f;
            if (t < 1 / d)
                return n * t * t;
            if (t < 2 / d)
                return n * (t -= 1.5f / d) * t + 0.75f;
            if (t < 2.5f / d)
                return n * (t -= 2.25f / d) * t + 0.9375f;
            return n * (t -= 2.625f / d) * t + 0.984375f;
        }
    }
}
