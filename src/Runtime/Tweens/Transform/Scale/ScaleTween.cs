/*
 * Runs a prepared ScaleTweenData through TweenActor's runner. SetTarget can redirect the tween to
 * another GameObject after the data is set.
 */
using Mosaic.TweenActions.Handles;
using UnityEngine;

namespace Mosaic.TweenActions
{
    public class ScaleTween : ITween
    {
        public GameObject Target { get; private set; }
        public float Duration { get; private set; }
        public ScaleTweenData Data { get; private set; }

        public ITween SetTarget(GameObject target)
        {
            Target = target;
            return this;
        }

        public ScaleTween SetData(ScaleTweenData data)
        {
            Target = data.Target?.gameObject;
            Duration = data.Duration;
            Data = data;
            return this;
        }

        public ITweenHandle Do()
        {
            // Do writes the current Target back into the data, so a SetTarget call made after
            // SetData takes effect. Target must be set before Do.
            Data.Target = Target.transform;
            return TweenActor.Runner.RunScaleTween(Data);
        }
    }
}
