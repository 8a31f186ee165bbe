/*
 * Asset holding a rotation offset with its timing and space. RelativeRotationTween receives the
 * asset itself rather than copies of these fields.
 */
using UnityEngine;

namespace Mosaic.TweenActions {
    [CreateAssetMenuAttribute(fileName = "RelativeRotationTweenAction", menuName = "Tween Actions/Transform/Rotation/Relative Rotation")]
    public class RelativeRotationTweenAction : TweenAction {
        public bool IsLocal;
        public Vector3 DeltaRotation;
        public float Duration;
        public TweenEase Ease;
        public AnimationCurve CustomEase;

        public override ITween GetTween() {
            return new RelativeRotationTween().SetAction(this);
        }
    }
}
