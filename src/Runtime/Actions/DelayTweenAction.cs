/*
 * Asset that yields a new DelayTween, which waits Duration seconds and uses no target.
 */
using UnityEngine;

namespace Mosaic.TweenActions {
    [CreateAssetMenuAttribute(fileName = "DelayTweenAction", menuName = "Tween Actions/Delay")]
    public class DelayTweenAction : TweenAction {
        public float Duration;

        public override ITween GetTween() {
            return new DelayTween().SetDuration(Duration);
        }
    }
}
