/*
 * Pairs an inner tween with its repeat count for LoopTween.
 */
namespace Mosaic.TweenActions {
    public class LoopTweenData  {
        public ITween Tween;
        public int Count;
    }
}
