/*
 * Stores the settings for an alpha fade as a Unity asset. Each GetTween call turns them into a new
 * AlphaTween that holds no component references, so the tween looks up its Graphic, SpriteRenderer
 * or CanvasGroup on whatever GameObject it is later aimed at.
 */
using System;
using UnityEngine;

namespace Mosaic.TweenActions {
    [CreateAssetMenu(fileName = "AlphaTweenAction", menuName = "Tween Actions/Color/Alpha")]
    public class AlphaTweenAction : TweenAction {
        /// <summary>
        /// Range keeps the inspector slider within 0 to 1, and the value becomes the tween's
        /// EndAlpha.
        /// </summary>
        [Range(0,1)]
        public float ExactAlpha;

        public float Duration;

        public TweenEase Ease;
        public AnimationCurve CustomEase;

        [Space(10)]
        [Header("Apply")]
        public bool OnSpriteRenderer;
        public bool OnGraphic;
        public bool OnCanvasGroup;

        public override ITween GetTween() {
            var data = new AlphaTweenData() {
                EndAlpha = ExactAlpha,
                Duration = Duration,
                Ease = Ease,
                CustomEase = CustomEase
            };
            
            // SetData finds no components in this data, so the three flags passed afterwards alone
            // decide which component types Do looks up.
            return new AlphaTween().SetData(data).SetOnSpriteRenderer(OnSpriteRenderer).SetOnGraphic(OnGraphic).SetOnCanvasGroup(OnCanvasGroup);
        }
    }
}
