/*
 * Keeps a target object and position data, then hands the data to the shared runner, copying the
 * chosen target's transform into it at start.
 */
using Mosaic.TweenActions.Handles;
using UnityEngine;

namespace Mosaic.TweenActions {
    public class PositionTween : ITween {
        public GameObject Target { get; private set; }
        public float Duration { get; private set; }
        public PositionTweenData Data { get; private set; }

        public ITween SetTarget(GameObject target) {
            Target = target;
            return this;
        }

        /// <summary>
        /// Replaces any earlier target with the data's own, so call SetTarget afterwards to
        /// retarget.
        /// </summary>
        public PositionTween SetData(PositionTweenData data) {
            Target = data.Target?.gameObject;
            Duration = data.Duration;
            Data = data;
            return this;
        }

        public ITweenHandle Do() {
            // Needs SetData first, and a non-null Target.
            Data.Target = Target.transform;
            return TweenActor.Runner.RunPositionTween(Data);
        }
    }
}
