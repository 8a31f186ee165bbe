/*
 * Base asset type for tweens. Each subclass turns its serialized settings into an ITween through
 * GetTween.
 */
using UnityEngine;

namespace Mosaic.TweenActions {
    public abstract class TweenAction : ScriptableObject {
        public abstract ITween GetTween();
    }
}
