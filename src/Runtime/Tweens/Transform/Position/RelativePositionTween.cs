/*
 * Moves a GameObject by an offset from wherever it stands when Do runs. It builds
 * PositionTweenData and passes it to the shared runner on TweenActor.
 */
using Mosaic.TweenActions.Handles;
using UnityEngine;
namespace Mosaic.TweenActions 
{
    public class RelativePositionTween : ITween
    {
        public GameObject Target { get; private set; }
        public float Duration { get; private set; }
        public RelativePositionTweenAction Action { get; private set; }

        public ITween SetTarget(GameObject target)
        {
            this.Target = target;
            return this;
        }

        public ITween SetAction(RelativePositionTweenAction action)
        {
            this.Action = action;
            // Duration is copied here so it is known before Do runs; Do itself reads the action's
            // Duration again.
            this.Duration = action.Duration;
            return this;
        }

        public ITweenHandle Do()
        {
            var start = Action.IsLocal ? Target.transform.localPosition : Target.transform.position;
            // Start is sampled at Do time. For example, a start of (1, 2, 3) with DeltaPosition
            // (0, 1, 0) ends at (1, 3, 3), and each later run builds on wherever the last one
            // stopped.
            var end = start + Action.DeltaPosition;
            
            var data = new PositionTweenData()
            {
                Target = Target.transform,
                IsLocal = Action.IsLocal,
                StartPosition = start,
                EndPosition = end,
                Duration = Action.Duration,
                Ease = Action.Ease,
                CustomEase = Action.CustomEase,
            };
            
            return TweenActor.Runner.RunPositionTween(data);
        }
    }
}
