/*
 * Gathers a target and tweens into SequenceTweenData and turns them into a
 * ConcurrentSequenceTween. Build copies the list, so each sequence built gets its own array.
 */
using Mosaic.TweenActions.Handles;
using UnityEngine;

namespace Mosaic.TweenActions {
    public class ConcurrentSequenceTweenBuilder {
        public ConcurrentSequenceTweenBuilder SetTarget(GameObject target) {
            _data.Target = target;
            return this;
        }

        public ConcurrentSequenceTweenBuilder AddTween(ITween tween) {
            _data.Tweens.Add(tween);
            return this;
        }

        public ConcurrentSequenceTween Build() {
            return new ConcurrentSequenceTween().SetData(_data);
        }

        public ITweenHandle Do() {
           return Build().Do();
        }

        private SequenceTweenData _data = new SequenceTweenData();
    }
}
