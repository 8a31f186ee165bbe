/*
 * Settings for a float tween, with no target object; Setter is the only output it carries.
 */
using System;
using UnityEngine;

namespace Mosaic.TweenActions {
    public class FloatTweenData {
        public float StartValue;
        public float EndValue;
        public float Duration;
        public TweenEase Ease;
        public AnimationCurve CustomEase;
        public Action<float> Setter;
    }
}
