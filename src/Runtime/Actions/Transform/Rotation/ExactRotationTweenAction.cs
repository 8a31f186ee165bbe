/*
 * Asset for turning a target to ExactRotation, local when IsLocal is set. ExactRotationTween
 * receives the asset itself and reads its fields from it.
 */
using UnityEngine;

namespace Mosaic.TweenActions {
    [CreateAssetMenuAttribute(fileName = "ExactRotationTweenAction", menuName = "Tween Actions/Transform/Rotation/Exact Rotation")]
    public class ExactRotationTweenAction : TweenAction {
        public bool IsLocal;
        public Vector3 ExactRotation;

        public float Duration;
        public TweenEase Ease;
        public AnimationCurve CustomEase;

        public override ITween GetTween() {
            return new ExactRotationTween().SetAction(this);
        }
    }
}
