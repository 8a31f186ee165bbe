/*
 * Asset holding a per-axis ScaleMultiplier with its timing. GetTween passes the asset itself to
 * RelativeScaleTween.
 */
using UnityEngine;

namespace Mosaic.TweenActions {
    [CreateAssetMenu(fileName = "RelativeScaleTweenAction", menuName = "Tween Actions/Transform/Scale/Relative Scale")]
    public class RelativeScaleTweenAction : TweenAction {
        public Vector3 ScaleMultiplier;
        public float Duration;
        public TweenEase Ease;
        public AnimationCurve CustomEase;

        public override ITween GetTween() {
            return new RelativeScaleTween().SetAction(this);
        }
    }
}
