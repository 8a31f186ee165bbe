/*
 * Asset that stores a colour change. Each GetTween call builds a new ColorTween that finds its
 * Graphic and/or SpriteRenderer on the target when it runs.
 */
using UnityEngine;

namespace Mosaic.TweenActions {
    [CreateAssetMenuAttribute(fileName = "ColorTweenAction", menuName = "Tween Actions/Color/Color")]
    public class ColorTweenAction : TweenAction {
        public Color ExactColor;
        public float Duration;
        public TweenEase Ease;
        public AnimationCurve CustomEase;

        [Space(10)]
        [Header("Apply")]
        public bool OnSpriteRenderer;
        public bool OnGraphic;

        public override ITween GetTween() {
            var data = new ColorTweenData() {
                EndColor = ExactColor,
                Duration = Duration,
                Ease = Ease,
                CustomEase = CustomEase,
            };

            // The flags are applied after SetData and replace whatever flags it set.
            return new ColorTween().SetData(data).SetOnSpriteRenderer(OnSpriteRenderer).SetOnGraphic(OnGraphic);
        }
    }
}
