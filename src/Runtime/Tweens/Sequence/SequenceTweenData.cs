/*
 * Shared input for both sequence builders: a target and a list of tweens kept in insertion order.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Mosaic.TweenActions {
    public class SequenceTweenData {
        public GameObject Target;
        public List<ITween> Tweens = new List<ITween>();
    }
}
