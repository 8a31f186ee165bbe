/*
 * Collects settings for tweening a plain float whose output goes only to a setter callback. It
 * runs them directly through TweenActor.Runner, with no ITween or target. Build returns the data
 * object itself, not a tween.
 */
using System;
using Mosaic.TweenActions.Handles;
using UnityEngine;

namespace Mosaic.TweenActions {
    public class FloatTweenBuilder {
        private readonly FloatTweenData _data = new FloatTweenData();

        /// <summary>
        /// Ease is linear unless a SetEase call changes it.
        /// </summary>
        public FloatTweenBuilder() {
            _data.Ease = TweenEase.Linear;
        }

        public FloatTweenBuilder SetSetter(Action<float> setter) {
            _data.Setter = setter;
            return this;
        }

        /// <summary>
        /// StartValue stays 0 if this is never called.
        /// </summary>
        public FloatTweenBuilder SetStartValue(float value) {
            _data.StartValue = value;
            return this;
        }
        
        public FloatTweenBuilder SetEndValue(float value) {
            _data.EndValue = value;
            return this;
        }

        public FloatTweenBuilder SetDuration(float duration) {
            _data.Duration = duration;
            return this;
        }
        
        public FloatTweenBuilder SetEase(TweenEase ease) {
            _data.Ease = ease;
            return this;
        }

        /// <summary>
        /// Passing a curve also switches Ease to Custom.
        /// </summary>
        public FloatTweenBuilder SetEase(AnimationCurve curve) {
            _data.Ease = TweenEase.Custom;
            _data.CustomEase = curve;
            return this;
        }

        public FloatTweenData Build() {
            return _data;
        }

        /// <summary>
        /// Every Do passes the same data object to the runner.
        /// </summary>
        public ITweenHandle Do() {
            return TweenActor.Runner.RunFloatTween(_data);
        }
    }
}
