/*
 * Asset for scaling a target to ExactScale, with no local/world choice. GetTween passes the asset
 * itself to ExactScaleTween.
 */
using UnityEngine;

namespace Mosaic.TweenActions {
    [CreateAssetMenu(fileName = "ExactScaleTweenAction", menuName = "Tween Actions/Transform/Scale/Exact Scale")]
    public class ExactScaleTweenAction : TweenAction {
        public Vector3 ExactScale;
        public float Duration;
        public TweenEase Ease;
        public AnimationCurve CustomEase;

        public override ITween GetTween() {
            return new ExactScaleTween().SetAction(this);
        }
    }
}
