/*
 * Appends tweens in run order to SequenceTweenData and builds an OrderedSequenceTween. The
 * sequence copies that list and gives the target to each child that has none.
 */
using Mosaic.TweenActions.Handles;
using UnityEngine;

namespace Mosaic.TweenActions {
    public class OrderedSequenceTweenBuilder {
        public OrderedSequenceTweenBuilder SetTarget(GameObject target) {
            _data.Target = target;
            return this;
        }

        public OrderedSequenceTweenBuilder AppendTween(ITween tween) {
            _data.Tweens.Add(tween);
            return this;
        }

        public OrderedSequenceTween Build() {
            return new OrderedSequenceTween().SetData(_data);
        }

        public ITweenHandle Do() {
           return Build().Do();
        }

        private readonly SequenceTweenData _data = new SequenceTweenData();
    }
}
