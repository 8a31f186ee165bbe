/*
 * A tween tied to a GameObject with a duration: SetTarget returns an ITween, and Do starts it and
 * returns a handle.
 */
using Mosaic.TweenActions.Handles;
using UnityEngine;

namespace Mosaic.TweenActions
{
    public interface ITween
    {
        GameObject Target { get; }
        float Duration { get; }

        ITween SetTarget(GameObject target);
        ITweenHandle Do();
    }
}
