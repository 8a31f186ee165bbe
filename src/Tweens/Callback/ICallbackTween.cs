/*
 * Marks a tween that also serves as its own handle, adding no members.
 */
using Mosaic.TweenActions.Handles;

namespace Mosaic.TweenActions.Tweens.Callback
{
    public interface ICallbackTween : ITween, ITweenHandle
    {
    }
}
