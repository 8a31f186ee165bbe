/*
 * Rotates a GameObject from its current orientation to a fixed Euler rotation. RotationTweenData
 * is built when Do runs and handed to TweenActor's runner.
 */
using Mosaic.TweenActions.Handles;
using UnityEngine;

namespace Mosaic.TweenActions
{
    public class ExactRotationTween : ITween
    {
        public GameObject Target { get; private set; }
        public float Duration { get; private set; }
        public ExactRotationTweenAction Action { get; private set; }

        public ITween SetTarget(GameObject target)
        {
            this.Target = target;
            return this;
        }

        public ITween SetAction(ExactRotationTweenAction action)
        {
            this.Action = action;
            // Duration is copied at SetAction time, so it is available before Do.
            this.Duration = action.Duration;
            return this;
        }

        public ITweenHandle Do()
        {
            // The start comes from the quaternion's eulerAngles, which Unity reports in the 0 to
            // 360 degree range per axis, taken in local or world space as IsLocal chooses. The
            // runner then moves these numbers toward ExactRotation component by component.
            var start = Action.IsLocal ? Target.transform.localRotation.eulerAngles : Target.transform.rotation.eulerAngles;
            var end = Action.ExactRotation;
            
            var data = new RotationTweenData()
            {
                Target = Target.transform,
                IsLocal = Action.IsLocal,
                StartRotation = start,
                EndRotation = end,
                Duration = Action.Duration,
                Ease = Action.Ease,
                CustomEase = Action.CustomEase,
            };
            
            return TweenActor.Runner.RunRotationTween(data);
        }
    }
}
