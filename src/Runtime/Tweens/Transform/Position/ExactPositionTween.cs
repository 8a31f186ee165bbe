/*
 * Moves a target's transform to the position set on an ExactPositionTweenAction. It reads the
 * start from the transform when Do runs and hands start and end to TweenActor.Runner.
 */
using Mosaic.TweenActions.Handles;
using UnityEngine;

namespace Mosaic.TweenActions {
    public class ExactPositionTween : ITween {
        public GameObject Target { get; private set; }
        public float Duration { get; private set; }
        public ExactPositionTweenAction Action { get; private set; }
        
        public ITween SetTarget(GameObject target) {
            Target = target;
            return this;
        }

        public ITween SetAction(ExactPositionTweenAction action) {
            Action = action;
            // Duration is copied now, but the action's other fields are read later, in Do.
            Duration = action.Duration;
            return this;
        }

        public ITweenHandle Do() {
            // IsLocal picks local or world space for the start: a target at world (1,0,0) heading
            // to (3,0,0) starts from (1,0,0).
            var startPosition = Action.IsLocal ? Target.transform.localPosition : Target.transform.position;
            var endPosition = Action.ExactPosition;
            
            var data = new PositionTweenData() {
                Target = Target.transform,
                IsLocal = Action.IsLocal,
                StartPosition = startPosition,
                EndPosition = endPosition,
                Duration = Action.Duration,
                Ease = Action.Ease,
                CustomEase = Action.CustomEase
            };
            
            return TweenActor.Runner.RunPositionTween(data);
        }
    }
}
