/*
 * Asset holding a position offset with its timing and space. GetTween hands the asset itself to
 * RelativePositionTween rather than a copy of its fields.
 */
using UnityEngine;

namespace Mosaic.TweenActions {
    [CreateAssetMenuAttribute(fileName = "RelativePositionTweenAction", menuName = "Tween Actions/Transform/Position/Relative Position")]
    public class RelativePositionTweenAction : TweenAction {
        public bool IsLocal;
        public Vector3 DeltaPosition;
        public float Duration;
        public TweenEase Ease;
        public AnimationCurve CustomEase;

        public override ITween GetTween() {
            return new RelativePositionTween().SetAction(this);
        }
    }
}
