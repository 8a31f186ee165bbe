/*
 * Fluent builder that fills one AlphaTweenData and wraps it in an AlphaTween; each setter returns
 * the builder so calls can be chained. Build passes the same data object every time, so tweens
 * built from one builder share it, along with any components their Do calls fill in.
 */
using Mosaic.TweenActions.Handles;
using UnityEngine;
using UnityEngine.UI;

namespace Mosaic.TweenActions {
    public class AlphaTweenBuilder {
        private readonly AlphaTweenData _data = new AlphaTweenData();

        /// <summary>
        /// Linear stays the ease unless a SetEase call changes it.
        /// </summary>
        public AlphaTweenBuilder() {
            _data.Ease = TweenEase.Linear;
        }

        /// <summary>
        /// The SetTarget overloads can be combined, and SetData turns on a flag for each kind that
        /// was given.
        /// </summary>
        public AlphaTweenBuilder SetTarget(CanvasGroup target) {
            _data.TargetCanvasGroup = target;
            return this;
        }
        
        public AlphaTweenBuilder SetTarget(Graphic target) {
            _data.TargetGraphic = target;
            return this;
        }

        public AlphaTweenBuilder SetTarget(SpriteRenderer target) {
            _data.TargetSpriteRenderer = target;
            return this;
        }

        /// <summary>
        /// Unless this is called, StartAlpha stays null.
        /// </summary>
        public AlphaTweenBuilder SetStartAlpha(float alpha) {
            _data.StartAlpha = alpha;
            return this;
        }
        
        public AlphaTweenBuilder SetEndAlpha(float alpha) {
            _data.EndAlpha = alpha;
            return this;
        }
        
        public AlphaTweenBuilder SetDuration(float duration) {
            _data.Duration = duration;
            return this;
        }
        
        public AlphaTweenBuilder SetEase(TweenEase ease) {
            _data.Ease = ease;
            return this;
        }

        /// <summary>
        /// Passing a curve also switches Ease to Custom, so the curve and the enum always agree.
        /// </summary>
        public AlphaTweenBuilder SetEase(AnimationCurve ease) {
            _data.Ease = TweenEase.Custom;
            _data.CustomEase = ease;
            return this;
        }

        public AlphaTween Build() {
            return new AlphaTween().SetData(_data);
        }
        
        public ITweenHandle Do() {
            return Build().Do();
        }
    }
}
