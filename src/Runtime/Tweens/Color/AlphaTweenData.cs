/*
 * Plain settings for an alpha tween. StartAlpha stays null unless it is set, and AlphaTweenAction
 * never sets it.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Mosaic.TweenActions {
    public class AlphaTweenData  {
        public Graphic TargetGraphic;
        public SpriteRenderer TargetSpriteRenderer;
        public CanvasGroup TargetCanvasGroup;
        public float? StartAlpha;
        public float EndAlpha;
        public float Duration;
        public TweenEase Ease;
        public AnimationCurve CustomEase;
    }
}
