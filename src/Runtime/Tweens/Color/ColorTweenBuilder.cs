/*
 * Fluent builder for ColorTweenData that defaults to linear ease. Build wraps the same data object
 * in a new ColorTween on each call, and Do builds and starts one at once.
 */
using Mosaic.TweenActions.Handles;
using UnityEngine;
using UnityEngine.UI;

namespace Mosaic.TweenActions {
    public class ColorTweenBuilder {
        private readonly ColorTweenData _data = new ColorTweenData();

        public ColorTweenBuilder() {
            _data.Ease = TweenEase.Linear;
        }

        /// <summary>
        /// Both SetTarget overloads can be used together; SetData then turns on both kinds.
        /// </summary>
        public ColorTweenBuilder SetTarget(Graphic target) {
            _data.TargetGraphic = target;
            return this;
        }

        public ColorTweenBuilder SetTarget(SpriteRenderer target) {
            _data.TargetSpriteRenderer = target;
            return this;
        }

        /// <summary>
        /// Without this call, StartColor stays null.
        /// </summary>
        public ColorTweenBuilder SetStartColor(Color color) {
            _data.StartColor = color;
            return this;
        }
        
        public ColorTweenBuilder SetEndColor(Color color) {
            _data.EndColor = color;
            return this;
        }
        
        public ColorTweenBuilder SetDuration(float duration) {
            _data.Duration = duration;
            return this;
        }
        
        public ColorTweenBuilder SetEase(TweenEase ease) {
            _data.Ease = ease;
            return this;
        }

        /// <summary>
        /// Passing a curve forces Ease to Custom alongside it.
        /// </summary>
        public ColorTweenBuilder SetEase(AnimationCurve ease) {
            _data.Ease = TweenEase.Custom;
            _data.CustomEase = ease;
            return this;
        }

        public ColorTween Build() {
            return new ColorTween().SetData(_data);
        }
        
        public ITweenHandle Do() {
            return Build().Do();
        }
    }
}
