/*
 * Scales a GameObject relative to its localScale at the moment Do runs. It combines that scale
 * with the action's ScaleMultiplier through the Multiply extension and passes the resulting
 * ScaleTweenData to TweenActor's runner.
 */
using Mosaic.TweenActions.Handles;
using UnityEngine;
using Mosaic.TweenActions.Extensions;

namespace Mosaic.TweenActions
{
    public class RelativeScaleTween : ITween
    {
        public GameObject Target { get; private set; }
        public float Duration { get; private set; }
        public RelativeScaleTweenAction Action { get; private set; }

        public ITween SetTarget(GameObject target)
        {
            this.Target = target;
            return this;
        }

        public ITween SetAction(RelativeScaleTweenAction action)
        {
            this.Action = action;
            // Duration is copied at SetAction time, so it is available before Do.
            this.Duration = action.Duration;
            return this;
        }

        public ITweenHandle Do()
        {
            var start = Target.transform.localScale;
            // Start is sampled on each Do, so each run builds on whatever scale the previous run
            // left.
            var end = start.Multiply(Action.ScaleMultiplier);
            
            var data = new ScaleTweenData()
            {
                Target = Target.transform,
                StartScale = start,
                EndScale = end,
                Duration = Action.Duration,
                Ease = Action.Ease,
                CustomEase = Action.CustomEase,
            };
            
            return TweenActor.Runner.RunScaleTween(data);
        }
    }
}
