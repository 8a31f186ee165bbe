/*
 * Makes a loop tween both an ITween and an ITweenHandle, adding no members of its own.
 */
using Mosaic.TweenActions.Handles;

namespace Mosaic.TweenActions {
    public interface ILoopTween : ITween, ITweenHandle {
    }
}
