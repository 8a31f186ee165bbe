/*
 * Settings for a colour tween. StartColor is nullable, so an unset start stays distinct from every
 * real colour.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Mosaic.TweenActions {
    public class ColorTweenData  {
        public Graphic TargetGraphic;
        public SpriteRenderer TargetSpriteRenderer;
        
        public Color? StartColor;
        public Color EndColor;

        public float Duration;
        public TweenEase Ease;
        public AnimationCurve CustomEase;
    }
}
