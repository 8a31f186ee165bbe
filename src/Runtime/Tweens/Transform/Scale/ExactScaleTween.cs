/*
 * Scales a GameObject from its current localScale to a fixed ExactScale. ScaleTweenData is built
 * when Do runs and passed to TweenActor's runner.
 */
using Mosaic.TweenActions.Handles;
using UnityEngine;

namespace Mosaic.TweenActions
{
    public class ExactScaleTween : ITween
    {
        public GameObject Target { get; private set; }
        public float Duration { get; private set; }
        public ExactScaleTweenAction Action { get; private set; }

        public ITween SetTarget(GameObject target)
        {
            this.Target = target;
            return this;
        }

        public ITween SetAction(ExactScaleTweenAction action)
        {
            this.Action = action;
            // Duration is copied at SetAction time, so it is available before Do.
            this.Duration = action.Duration;
            return this;
        }

        public ITweenHandle Do()
        {
            // Start is always the local scale read at Do time, so running the same action twice in
            // a row leaves the second run with nothing to change.
            var start = Target.transform.localScale;
            var end = Action.ExactScale;
            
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
