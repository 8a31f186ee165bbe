/*
 * Asset for moving a target to ExactPosition, in local space when IsLocal is set. GetTween passes
 * the asset itself, so the tween reads these fields when it runs.
 */
using UnityEngine;

namespace Mosaic.TweenActions {
    [CreateAssetMenuAttribute(fileName = "ExactPositionTweenAction", menuName = "Tween Actions/Transform/Position/Exact Position")]
    public class ExactPositionTweenAction : TweenAction {
        public bool IsLocal;
        public Vector3 ExactPosition;
        public float Duration;
        public TweenEase Ease;
        public AnimationCurve CustomEase;

        public override ITween GetTween() {
            return new ExactPositionTween().SetAction(this);
        }
    }
}
